/*
 * Tests the byte-based parameter model loaded from test data. Load points the "Dtm.Dir" entry at
 * Data/CR110 under the test output and builds a ParameterDataService from it. One test edits a
 * value, takes the bytes of its span from TempData and writes them into a second service, as a
 * download and upload would. The other binds a numeric control and checks that the layout's range
 * is enforced.
 */
using System;
using System.IO;
using System.Linq;
using BelmeVio.Parameter;
using BelmeVio.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Data;
using Telnelin.Services;
using Xunit;

namespace ParameterModels.Tests
{
    public class BelmeVioParameterTests
    {
        private static ParameterDataService Load()
        {
            var storage = new DataStorage();
            // The service looks up its data directory through this storage entry.
            storage.Add("Dtm.Dir", StorageType.Transient, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CR110"));
            return new ParameterDataService(Lookups.Fixed(storage));
        }

        [Fact]
        public void ChangedParameterIsDownloadedFromItsSpanAndUploadedBack()
        {
            ParameterDataService service = Load();
            var timeout = (WordParameter)service.GetParameterById("reading.timeout");
            Assert.Equal(1000, timeout.TempValue);

            timeout.TempValue = 0x1234;
            // The span is found by the parameter's address; Single throws if no entry or more than
            // one entry matches.
            ParameterInfo span = service.ParametersInformation.Single(p => p.Address == (int)timeout.Address);
            byte[] sent = service.TempData.Data.GetRange(span.Address, span.Length).ToArray();
            // 0x1234 is stored big-endian, high byte 0x12 first, in the two bytes of the span.
            Assert.Equal(new byte[] { 0x12, 0x34 }, sent);

            ParameterDataService device = Load();
            // The bytes go to the same address in a fresh service, which must rebuild the same
            // value from them.
            device.TempData.AssignData(sent, 0, span.Address);
            Assert.Equal(0x1234, ((WordParameter)device.GetParameterById("reading.timeout")).TempValue);
        }

        [Fact]
        public void BoundControlRefusesAValueOutsideTheLayoutRange()
        {
            ParameterDataService service = Load();
            var gain = (ByteParameter)service.GetParameterById("reading.gain");
            var control = new NumericParamCtrl { Id = "reading.gain" };
            service.BindParamCtrl(control);

            control.EditCtrl.Value = 16; // maximum 0010 in the layout
            Assert.Equal(16, gain.TempValue);
            // 17 is one above the maximum, so the control throws and the bound parameter keeps 16.
            Assert.Throws<ArgumentOutOfRangeException>(() => control.EditCtrl.Value = 17);
            Assert.Equal(16, gain.TempValue);
        }
    }
}

/*
 * Tests the register-based parameter model from the PT test files. Download and Upload move one
 * register's hex string between its parameters and a string. One test edits two parameters, checks
 * the strings they produce and loads strings into a fresh service. Another checks that ReInit does
 * not keep parameters from the first load, and the last binds a numeric control and checks the
 * range.
 */
using System;
using System.IO;
using Alrotra.PT.Parameter;
using Alrotra.PT.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Data;
using Telnelin.Services;
using Xunit;

namespace ParameterModels.Tests
{
    public class PTParameterTests
    {
        private static ParameterDataService Load()
        {
            var storage = new DataStorage();
            storage.Add("Dtm.Dir", StorageType.Transient, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "PT"));
            // Unlike the other loader, this one names the .cfg and .std files to use.
            return new ParameterDataService(Lookups.Fixed(storage), "TestV0100.cfg", "TestV0100.std", null);
        }

        // As the DTMs' download handlers do: every parameter of a register adds its value to one hex string.
        private static string Download(ParameterDataService service, uint register)
        {
            // The string starts empty and is passed by ref so that each parameter of the register
            // can merge its part into it. Two bits set at positions 0 and 3 give 1 + 8 = 9.
            string value = string.Empty;
            foreach (BaseParameter parameter in service.GetParameterListByRegister(register))
                parameter.GetRegisterValue(ref value);
            return value;
        }

        // As the upload handlers do: the register's hex string goes to each of its parameters.
        private static void Upload(ParameterDataService service, uint register, string value)
        {
            // Every parameter gets the whole string and takes its own part from it.
            foreach (BaseParameter parameter in service.GetParameterListByRegister(register))
                parameter.SetRegisterValue(value);
        }

        [Fact]
        public void ChangedParameterIsDownloadedAsItsRegisterStringAndUploadedBack()
        {
            ParameterDataService service = Load();
            var delay = (WordParameter)service.GetParameterById("decode.delay");
            var enable = (BitParameter)service.GetParameterById("decode.enable");
            Assert.Equal(100, delay.TempValue);

            delay.TempValue = 500;
            enable.TempValue = true;
            // 500 is 0x1F4, written in hex without leading zeros.
            Assert.Equal("1F4", Download(service, delay.RegisterID));
            Assert.Equal("9", Download(service, enable.RegisterID)); // bit 3 (enable) and bit 0 (beep, on by default)

            ParameterDataService device = Load();
            // The hard-coded register numbers must match the RegisterID of delay and enable in the
            // test layout.
            Upload(device, 0x02, "1F4");
            // "8" sets only bit 3. The test expects beep, on by default, to read false, so an
            // upload replaces every bit of the register.
            Upload(device, 0x04, "8");
            Assert.Equal(500, ((WordParameter)device.GetParameterById("decode.delay")).TempValue);
            Assert.True(((BitParameter)device.GetParameterById("decode.enable")).TempValue);
            Assert.False(((BitParameter)device.GetParameterById("decode.beep")).TempValue);
        }

        [Fact]
        public void AfterReInitARegisterIsDownloadedFromTheNewLayoutOnly()
        {
            ParameterDataService service = Load();
            // ReInit builds the parameter list again from the chosen layout.
            service.ReInit("Test", "1.0"); // as the version choice does: TestV0100 again
            // Parameters left over from the first load would each add to the string, so a single
            // "64" (decimal 100) shows the old list was dropped.
            Assert.Equal("64", Download(service, 0x02)); // the delay's default 100, not summed twice
        }

        [Fact]
        public void BoundControlRefusesAValueOutsideTheLayoutRange()
        {
            ParameterDataService service = Load();
            var delay = (WordParameter)service.GetParameterById("decode.delay");
            var control = new NumericParamCtrl { Id = "decode.delay" };
            service.BindParamCtrl(control);

            control.EditCtrl.Value = 1000; // maximum 03E8 in the layout
            Assert.Equal(1000, delay.TempValue);
            // 1001 is one above the maximum, so the control throws and the delay keeps 1000.
            Assert.Throws<ArgumentOutOfRangeException>(() => control.EditCtrl.Value = 1001);
            Assert.Equal(1000, delay.TempValue);
        }
    }
}

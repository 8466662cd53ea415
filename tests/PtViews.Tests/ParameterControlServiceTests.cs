/*
 * Checks that the factory-default button resets both the model and the bound control. A data
 * service loaded from the PT test files is wrapped in a ParameterControlService, which binds a
 * numeric control to decode.delay with the unit "ms". Editing the control changes the model, and
 * the button must bring both back to 100.
 */
using System;
using System.IO;
using Alrotra.DCR40UI.Configuration;
using Alrotra.PT.Parameter;
using Alrotra.PT.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Data;
using Telnelin.Services;
using Xunit;

namespace PtViews.Tests
{
    public class ParameterControlServiceTests
    {
        [Fact]
        public void FactoryDefaultPutsTheModelAndTheRegisteredControlBackToTheDefaultSettings()
        {
            var storage = new DataStorage();
            storage.Add("Dtm.Dir", StorageType.Transient, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "PT"));
            var dataService = new ParameterDataService(Lookups.Fixed(storage), "TestV0100.cfg", "TestV0100.std", null);
            var controls = new ParameterControlService(Lookups.Fixed(dataService));
            var control = new NumericParamCtrl();
            controls.InitParameterControl(control, "decode.delay", "ms");

            control.EditCtrl.Value = 500;
            var delay = (WordParameter)dataService.GetParameterById("decode.delay");
            Assert.Equal(500, delay.TempValue);

            // PerformClick raises the button's Click at once, so the asserts below already see the
            // reset values.
            controls.FactorDefaultToolBarButton.PerformClick();

            Assert.Equal(100, delay.TempValue);
            Assert.Equal(100, control.EditCtrl.Value);
        }
    }
}

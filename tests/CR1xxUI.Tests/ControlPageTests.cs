using System;
using System.IO;
using System.Linq;
using BelmeVio.Parameter;
using BelmeVio.Parameter.DataModel;
using BelmeVioUI;
using BelmeVioUI.Configuration;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Data;
using Telnelin.Services;
using Xunit;

namespace CR1xxUI.Tests
{
    public class ControlPageTests
    {
        [Fact]
        public void AnEditOnTheControlPageReachesTheParameterDataService()
        {
            var storage = new DataStorage();
            storage.Add("Dtm.Dir", StorageType.Transient, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CR110"));
            var service = new ParameterDataService(Lookups.Fixed(storage));

            var page = new DecodeControlCtrl(Lookups.Fixed(service, new EventClient()));
            var timeout = (NumericParamCtrl)page.Controls.Find("reading.timeout", true).Single();
            Assert.Equal(1000, timeout.EditCtrl.Value);

            timeout.EditCtrl.Value = 2000;
            Assert.Equal(2000, ((WordParameter)service.GetParameterById("reading.timeout")).TempValue);
        }
    }
}

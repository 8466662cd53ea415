/*
 * Tests the parameter UI pieces in isolation: the unsigned range validator, a text control that
 * edits its view model, and a bit enumeration control with no enumerators.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;
using SydaRio.DtmManager.DtmUi.WinFormsControls;
using Xunit;

namespace DtmUi.Tests
{
    public class DtmUiTests
    {
        [Fact]
        public void ValidatorRefusesValueOutOfRange()
        {
            ValidatorNumericRangeUnsigned validator = new ValidatorNumericRangeUnsigned(1, 65535);

            // 70000 is above the upper bound 65535, and the message names the range as [1,65535].
            Assert.False(validator.IsValid("70000"));
            Assert.Equal("Parameter value is out of range [1,65535].", validator.ErrorMessage);
        }

        [Fact]
        public void EditingTextControlSetsValueAndState()
        {
            TextControlViewModel viewModel = new TextControlViewModel { Label = "Port" };
            viewModel.Validator = new ValidatorNumericRangeUnsigned(1, 65535);
            // 8080 lies inside [1,65535], so the state starts out Normal.
            viewModel.ApplyValueFromString("8080");
            Assert.Equal(ParameterState.Normal, viewModel.State);

            using (FdtTextControl control = new FdtTextControl())
            {
                control.AttachViewModelElement(viewModel);
                TextBox textBox = control.Controls.OfType<TextBox>().Single();

                // The user types a value and presses Enter.
                textBox.Text = "70000";
                // Assigning Text in code leaves Modified false, so it is set by hand to look like
                // typed input. OnKeyPress is protected, hence the reflective call with a carriage
                // return standing for Enter.
                textBox.Modified = true;
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(textBox, new object[] { new KeyPressEventArgs('\r') });
            }

            // Even after the control is disposed, the view model still holds the rejected value,
            // marked Invalid and carrying the validator's message.
            Assert.Equal("70000", viewModel.Value);
            Assert.Equal(ParameterState.Invalid, viewModel.State);
            Assert.Equal("Parameter value is out of range [1,65535].", viewModel.StateMessage);
        }

        [Fact]
        public void AttachingBitEnumerationWithoutEnumeratorsShowsNoBoxes()
        {
            BitEnumeratedControlViewModel viewModel = new BitEnumeratedControlViewModel { Label = "Reported events" };

            using (FdtBitEnumeratedControl control = new FdtBitEnumeratedControl())
            {
                control.AttachViewModelElement(viewModel);

                // With no enumerators, not a single check box is created.
                Assert.Empty(control.Controls.OfType<BitEnumeratedCheckBox>());
            }
        }
    }
}

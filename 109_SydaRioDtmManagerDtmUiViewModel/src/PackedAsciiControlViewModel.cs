/*
 * Text control that rejects any character outside the packed ASCII range before the text base
 * class validates and stores the value. ApplyValueFromString checks the characters in order and
 * stops at the first bad one, then copies the message into ValidatorError and the verdict into
 * Valid. Invalid text leaves Value as it was.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class PackedAsciiControlViewModel : TextControlViewModel
    {
        private string _validatePackedAsciiCharMessage = string.Empty;

        public string ValidatePackedAsciiCharMessage
        {
            get { return _validatePackedAsciiCharMessage; }
        }

        public override void ApplyValueFromString(string value)
        {
            ValidatePackedAsciiChar(value);
            if (Valid)
            {
                base.ApplyValueFromString(value);
            }
        }

        public bool ValidatePackedAsciiChar(char asciiValue)
        {
            // Space through underscore passes, so "AB_1" is accepted, while a lowercase "a" fails.
            bool valid = asciiValue >= ' ' && asciiValue <= '_';
            _validatePackedAsciiCharMessage = valid ? string.Empty : "Invalid character for packed ASCII.";
            return valid;
        }

        private void ValidatePackedAsciiChar(string text)
        {
            bool valid = true;
            if (text != null)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    valid = ValidatePackedAsciiChar(text[i]);
                    if (!valid)
                    {
                        break;
                    }
                }
            }
            ValidatorError = ValidatePackedAsciiCharMessage;
            Valid = valid;
        }
    }
}

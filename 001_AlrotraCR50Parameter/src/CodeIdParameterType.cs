/*
 * A string parameter that sends no command bytes when its value is the empty string. Any other
 * value, null included, goes to the base encoding.
 */
namespace Alrotra.CR50.Parameter
{
    using Telnelin.Services;

    public class CodeIdParameterType : StringParameterType
    {
        public CodeIdParameterType()
        {
        }

        public CodeIdParameterType(Lookup lookup, string name, ParameterRegisterInfo register) : base(lookup, name, register)
        {
        }

        /// <summary>
        /// Fixes the base constructor's two numeric arguments at 1 and 2, where
        /// ParameterTypeFactory passes 0 with 10 or 20 for plain strings.
        /// </summary>
        public CodeIdParameterType(Lookup lookup, string name, string command, string defaultString, ParameterRegisterInfo register) : base(lookup, name, command, defaultString, 1, 2, register)
        {
        }

        public override byte[] serialCommand(string stringValue)
        {
            if (stringValue == string.Empty)
            {
                return new byte[0];
            }
            return base.serialCommand(stringValue);
        }
    }
}

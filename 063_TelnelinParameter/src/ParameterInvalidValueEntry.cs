/*
 * One row describing an invalid parameter value: its name, value and GUI location as strings, set
 * once in the constructor and read-only afterwards.
 */
namespace Telnelin.Parameter
{
    public class ParameterInvalidValueEntry
    {
        public string ColParameterName { get; private set; }
        public string ColParameterValue { get; private set; }
        public string ColParameterGuiLocation { get; private set; }

        public ParameterInvalidValueEntry(string parameterName, string parameterValue, string parameterGuiLocation)
        {
            ColParameterName = parameterName;
            ColParameterValue = parameterValue;
            ColParameterGuiLocation = parameterGuiLocation;
        }
    }
}

/*
 * Associates a parameter model version with a change choice and a value template;
 * ParameterInformation keeps a list of these, and all three values are set only in the
 * constructor.
 */
using System;
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
    public class VersionParameterInformation
    {
        public Version ParameterModelVersion { get; private set; }
        public EChangeChoice ChangeChoice { get; private set; }
        public XmlValueTemplate ParameterValueTemplate { get; private set; }

        public VersionParameterInformation(Version parameterModelVersion, EChangeChoice changeChoice, XmlValueTemplate parameterValueTemplate)
        {
            ParameterModelVersion = parameterModelVersion;
            ChangeChoice = changeChoice;
            ParameterValueTemplate = parameterValueTemplate;
        }
    }
}

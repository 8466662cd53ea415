/*
 * Holds per-parameter information keyed by string: a description path, one entry per model version
 * and the GUI location parts.
 */
using System.Collections.Generic;

namespace Telnelin.Parameter
{
    public class ParameterInformationCollection
    {
        private Dictionary<string, ParameterInformation> _parameterInformationDictionary;
        public Dictionary<string, ParameterInformation> ParameterInformationDictionary
        {
            // Reading the property before a value is assigned throws, so the setter must be called
            // first; assigning null brings that state back.
            get
            {
                if (_parameterInformationDictionary == null)
                {
                    throw new System.Exception("This property has to be initialized first by setting this property!");
                }
                return _parameterInformationDictionary;
            }
            set { _parameterInformationDictionary = value; }
        }
    }

    public class ParameterInformation
    {
        public string ParameterDescriptionPath { get; private set; }
        public List<VersionParameterInformation> VersionParameterInformation { get; private set; }
        public List<string> ParameterGuiLocationParts { get; private set; }

        /// <summary>
        /// The lists are kept by reference, not copied, so any later changes the caller makes to
        /// them show through.
        /// </summary>
        public ParameterInformation(string parameterDescriptionPath, List<VersionParameterInformation> versionParameterInformation, List<string> parameterGuiLocationParts)
        {
            ParameterDescriptionPath = parameterDescriptionPath;
            VersionParameterInformation = versionParameterInformation;
            ParameterGuiLocationParts = parameterGuiLocationParts;
        }
    }
}

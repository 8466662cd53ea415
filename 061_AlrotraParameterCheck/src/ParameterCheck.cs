using System;
using System.Collections.Generic;
using System.Linq;
using Telnelin.Parameter;
using Telnelin.Parameter.Exceptions;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;
using log4net;
using Telnelin.I18N;

namespace Alrotra.Parameter.Check
{
    /// <summary>
    /// Provides method to check parameters against the data provided in a ParameterInformation object.
    /// </summary>
    public static class ParameterCheck
    {
        /// <summary>
        /// Performs a parameter check against the given data.
        /// </summary>
        /// <param name="lookup">The lookup object pointing at the container holding all paremeter data as well as the 
        /// culture switcher instance.</param>
        /// <param name="logger">Instance provided by Log4Net to log anything of interesst.</param>
        /// <param name="currentVersionString">The current version string. Can be null. In this case each parameter in parameterMustChangeList is of type EChangeChoice.MustBeChanged</param>
        /// <param name="parameterContainers">List of data container used by the client related to the plugin.</param>
        /// <param name="parameterMustChangeList">Out: Returns list of invalid parameters with change choice MustBeChanged detected.</param>
        /// <param name="parameterCanChangeList">Out: Returns list of invalid parameters with change choice CanBeChanged detected.</param>
        public static void PerformParameterCheck(Lookup lookup, ILog logger, string currentVersionString,
            List<IParameterContainer> parameterContainers,
            out List<ParameterInvalidValueEntry> parameterMustChangeList,
            out List<ParameterInvalidValueEntry> parameterCanChangeList)
        {
            // Both lists are always created, so callers get empty lists rather than null when
            // nothing is invalid.
            parameterMustChangeList = new List<ParameterInvalidValueEntry>();
            parameterCanChangeList = new List<ParameterInvalidValueEntry>();
            ParameterInformationCollection parameterInformationCollectionParameterInformationCollection = null;
            CultureSwitcher cultureSwitcher = null;

            // A null lookup leaves the information collection null, so every parameter falls back
            // to validation with its own class.
            if (lookup != null)
            {
                parameterInformationCollectionParameterInformationCollection = lookup.LookFor<ParameterInformationCollection>();
                cultureSwitcher = lookup.LookFor<CultureSwitcher>();
            }

            // A culture switcher is always needed for placeholder texts, so a default one is
            // created if the lookup has none.
            if (cultureSwitcher == null)
            {
                cultureSwitcher = new CultureSwitcher();
                logger.Warn("PerformParameterCheck - CultureSwitcher was null -> Creating new instance.");
            }

            // Null containers are skipped. A null container list throws here, and results are
            // appended in container order.
            foreach (var parameterContainer in parameterContainers.Where(parameterContainer => parameterContainer != null))
            {
                CheckSpecificParameters(lookup, logger, cultureSwitcher, currentVersionString, parameterContainer,
                    parameterInformationCollectionParameterInformationCollection, parameterMustChangeList, parameterCanChangeList);
            }
        }

        /// <summary>
        /// Checks the parameters of given parameter container for their data validity.
        /// </summary>
        /// <param name="parameterContainer">Container holding parameter to check for validity.</param>
        /// <param name="parameterInformationDictionary">Dictionary holding data with which to check the container parameters for validity.</param>
        /// <param name="parameterMustChangeList">Out - List of detected parameter entries requiring the user to change 
        /// them due to wrong data type or invalid data.</param>
        /// <param name="parameterCanChangeList">Out - List of detected parameter entries able to be changed by the user.</param>
        private static void CheckSpecificParameters(Lookup lookup, ILog logger, CultureSwitcher cultureSwitcher, string currentVersionString, IParameterContainer parameterContainer,
            ParameterInformationCollection parameterInformationDictionary,
            List<ParameterInvalidValueEntry> parameterMustChangeList,
            List<ParameterInvalidValueEntry> parameterCanChangeList)
        {
            var parameterEnumerable = parameterContainer.GetParameters();

            // A container returning null parameters contributes nothing.
            if (parameterEnumerable != null)
            {
                foreach (var specificParameter in parameterEnumerable)
                {
                    var key = specificParameter.ID.RawPath;

                    if ((parameterInformationDictionary != null) && parameterInformationDictionary.ParameterInformationDictionary.ContainsKey(key))
                    {
                        var parameterInformation = parameterInformationDictionary.ParameterInformationDictionary[key];

                        // With no version string the version-specific template is ignored and the
                        // parameter's own class validates it; any failure is always treated as
                        // must-change.
                        if (string.IsNullOrEmpty(currentVersionString))
                        {
                            ValidateParameterDataForMustBeChanged(specificParameter, logger, cultureSwitcher, parameterMustChangeList);
                            continue;
                        }

                        var versionParameterInformation = GetCorrespondingVersionInformation(currentVersionString, parameterInformation);

                        // AlwaysOk parameters are never validated and never reported.
                        if (!versionParameterInformation.ChangeChoice.Equals(EChangeChoice.AlwaysOk))
                        {
                            // Any exception from validation, including the one for a null
                            // template, counts as an invalid value. The entry goes to the
                            // must-change list only for MustBeChanged; every other non-AlwaysOk
                            // choice goes to the can-change list.
                            try
                            {
                                ValidateSpecificParameterTypeData(lookup, logger, specificParameter, versionParameterInformation.ParameterValueTemplate);
                            }
                            catch
                            {
                                // Without location parts the entry shows an empty location;
                                // otherwise the parts are joined, e.g. "A", "B" becomes "A -> B".
                                var parameterLocation = parameterInformation.ParameterGuiLocationParts != null ?
                                    string.Join(" -> ", parameterInformation.ParameterGuiLocationParts.ToArray()) : string.Empty;
                                var parameterValue = GetParameterDataStringValue(cultureSwitcher, specificParameter);

                                var parameterEntry = new ParameterInvalidValueEntry(specificParameter.Name, parameterValue, parameterLocation);

                                if (versionParameterInformation.ChangeChoice.Equals(EChangeChoice.MustBeChanged))
                                {
                                    parameterMustChangeList.Add(parameterEntry);
                                }
                                else
                                {
                                    parameterCanChangeList.Add(parameterEntry);
                                }
                            }
                        }
                        // Known parameters end here whether valid or not; only parameters missing
                        // from the information collection, or every parameter when no collection
                        // exists, reach the fallback below.
                        continue;
                    }
                    // Unknown parameters are checked with their own class and reported without a
                    // location.
                    ValidateParameterDataForMustBeChanged(specificParameter, logger, cultureSwitcher, parameterMustChangeList);
                }
            }
        }

        /// <summary>
        /// Checks the parameter data of given parameter by trying to cast the data to the data type indicated by the
        /// given xml value template object.
        /// </summary>
        /// <param name="parameter">Parameter that is to be checked for valid data. Data type has to be equal with the
        /// data type indiciated by the XMLValueTemplate object.</param>
        /// <param name="xmlValueTemplate">XML value template object that indicates the data type of the parameter for how to validate 
        /// the parameter.</param>
        private static void ValidateSpecificParameterTypeData(Lookup lookup, ILog logger, IParameter parameter, XmlValueTemplate xmlValueTemplate)
        {
            if (xmlValueTemplate == null)
            {
                // Thrown so the caller's catch records the parameter as invalid.
                var errorMessage = "Given XMLValueTemplate of parameter " + parameter.Name + " was null!";
                logger.Error(errorMessage);
                throw new Exception(errorMessage);
            }

            // Exactly one branch runs per class type; a class type matching none of them passes
            // without validation.
            if (xmlValueTemplate.ClassType.Equals(XmlParameterClassType.RangeParameterClass))
            {
                new RangeParameterClass(xmlValueTemplate).ValidateData(parameter.Data);
                return;
            }

            if (xmlValueTemplate.ClassType.Equals(XmlParameterClassType.DateTimeParameterClass))
            {
                new DateTimeParameterClass(xmlValueTemplate).ValidateData(parameter.Data);
                return;
            }

            if (xmlValueTemplate.ClassType.Equals(XmlParameterClassType.EnumParameterClass))
            {
                // Only the enum check receives the lookup.
                new EnumParameterClass(xmlValueTemplate, lookup).ValidateData(parameter.Data);
                return;
            }

            if (xmlValueTemplate.ClassType.Equals(XmlParameterClassType.MatrixParameterClass))
            {
                new MatrixParameterClass(xmlValueTemplate).ValidateData(parameter.Data);
                return;
            }

            if (xmlValueTemplate.ClassType.Equals(XmlParameterClassType.DataParameterClass))
            {
                new DataParameterClass(xmlValueTemplate).ValidateData(parameter.Data);
            }
        }

        /// <summary>
        /// Checks the parameter data of given parameter using the parameter class of the parameter itself.
        /// </summary>
        /// <param name="parameter">Parameter that is to be checked for valid data.</param>
        /// <param name="logger">Logger to log stuff using Log4Net.</param>
        /// <param name="cultureSwitcher">CultureSwitcher to provide correct culture infos for resources.</param>
        /// <param name="parameterMustChangeList">Out: Lists parameters the user has to change.</param>
        private static void ValidateParameterDataForMustBeChanged(IParameter parameter, ILog logger, CultureSwitcher cultureSwitcher, List<ParameterInvalidValueEntry> parameterMustChangeList)
        {
            try
            {
                parameter.ParameterClass.ValidateData(parameter.Data);
            }
            catch (UnsupportedDataTypeException e)
            {
                logger.Warn("Validation error of parameter with RawPath - " + parameter.ID.RawPath + "\nError: " + e.Message);
            }
            catch
            {
                var parameterValue = GetParameterDataStringValue(cultureSwitcher, parameter);
                var parameterEntry = new ParameterInvalidValueEntry(parameter.Name, parameterValue, string.Empty);
                parameterMustChangeList.Add(parameterEntry);
            }
        }

        /// <summary>
        /// Gets correspoding version information of parameter information given a version string.
        /// </summary>
        /// <param name="currentVersionString">The current version to look for.</param>
        /// <param name="parameterInfo">The parameter info to search for corresponding version information.</param>
        /// <returns>Version information corresponding to the given version string, if no corresponing version was found
        /// a default parameter info is returned that specifies the param must be changed.</returns>
        private static VersionParameterInformation GetCorrespondingVersionInformation(string currentVersionString, ParameterInformation parameterInfo)
        {
            // Throws if the version string cannot be parsed as a Version; this runs outside the
            // try block in the caller, so a malformed string aborts the whole check rather than
            // marking one parameter.
            var currentVersion = new Version(currentVersionString);
            // Fallback when the list is empty: no template and MustBeChanged, so validation throws
            // on the null template and the parameter lands in the must-change list.
            var goodVersionParameterInformation = new VersionParameterInformation(null, EChangeChoice.MustBeChanged, null);
            // Assumes the entries are ordered by ascending model version. The first entry whose
            // version equals or exceeds the current one wins. Example: entries 1.0, 2.0, 3.0 with
            // current 1.5 picks 2.0, current 2.0 picks 2.0, and current 4.0 falls through to 3.0.
            for (var index = 0; index < parameterInfo.VersionParameterInformation.Count; index++)
            {
                var versionParameterInformation = parameterInfo.VersionParameterInformation[index];
                if (currentVersion == versionParameterInformation.ParameterModelVersion)
                {
                    goodVersionParameterInformation = versionParameterInformation;
                    break;
                }

                if (currentVersion < versionParameterInformation.ParameterModelVersion)
                {
                    goodVersionParameterInformation = versionParameterInformation;
                    break;
                }

                // Only the last entry can serve a version newer than every listed one; earlier
                // entries below the current version are skipped so a later match can still apply.
                if (((index + 1) == parameterInfo.VersionParameterInformation.Count) && (currentVersion > versionParameterInformation.ParameterModelVersion))
                {
                    goodVersionParameterInformation = versionParameterInformation;
                }
            }

            return goodVersionParameterInformation;
        }

        /// <summary>
        /// Gets the parameter data string value from given parameter and returns it.
        /// </summary>
        /// <param name="cultureSwitcher">CultureSwitcher to provide correct resource infos.</param>
        /// <param name="parameter">Parameter whose data is to be returned as string.</param>
        /// <returns>Data string of given parameter, if data string is not available a stadandard message is returned.</returns>
        private static string GetParameterDataStringValue(CultureSwitcher cultureSwitcher, IParameter parameter)
        {
            try
            {
                return parameter.Data.StringValue;
            }
            catch
            {
                return Properties.Resources.ResourceManager.GetString("ParameterValueNotAvailable", cultureSwitcher.Language);
            }
        }
    }
}

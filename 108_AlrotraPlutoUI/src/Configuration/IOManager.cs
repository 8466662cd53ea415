using System;
using System.Linq;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.FieldEditor;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// The device's inputs/outputs as the configuration holds them: how many field records the
    /// device has, and whether a change of the field record input mode touches assigned signals.
    /// </summary>
    public class IOManager
    {
        private const string CModAset = "R:1[1].CModAset:1[1]";

        private readonly Lookup m_lookup;
        private readonly IModelDataService m_configService;
        private readonly ParameterAccessProfile m_parameterAccessProfile;

        public IOManager(Lookup lookup)
        {
            m_lookup = lookup;
            if (lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(lookup, "Config");
                m_parameterAccessProfile = lookup.LookFor<ParameterAccessProfile>();
                m_identityService = lookup.LookFor<Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>>();
            }
        }

        private readonly Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200> m_identityService;

        /// <summary>
        /// The hardware variant letter of the connected device ('A': 4 inputs / 8 user pins,
        /// 'B': 8 inputs / 12 user pins), the first letter of its identification's HwVariant;
        /// 'A' while the device is not identified.
        /// </summary>
        public char GetDeviceVariant()
        {
            string hwVariant = null;
            if (m_identityService != null && m_identityService.DeviceIdentData != null && m_identityService.DeviceIdentData.IdentParams != null)
            {
                hwVariant = (m_identityService.DeviceIdentData.IdentParams.HwVariant ?? string.Empty).Trim();
            }
            return string.IsNullOrEmpty(hwVariant) ? 'A' : char.ToUpperInvariant(hwVariant[0]);
        }

        /// <summary>
        /// The number of field record sets below the first protection function.
        /// </summary>
        public int GetDeviceNumberOfFieldRecords()
        {
            if (m_configService == null || m_parameterAccessProfile == null)
                return 0;
            IParameterSet cModAset = m_configService.GetParameterSetById(CModAset);
            if (cModAset == null)
                return 0;
            IParameterSet protSet = cModAset.ParameterSets.FirstOrDefault(s => s.ID.Path.Last().Scope.Equals("ProtSet"));
            if (protSet == null)
                return 0;
            return protSet.ParameterSets.Count(s => s.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR));
        }

        /// <summary>
        /// A change of the input mode is relevant when it changes the number of input pins the
        /// field record selection uses.
        /// </summary>
        public bool AcceptSignalsRelevantChange(string frInputMod, string unused1, string unused2)
        {
            if (m_configService == null)
                return true;
            IParameter current = m_configService.GetParameterById(
                PathTool.JoinPath(new string[] { CModAset, "FRInputModSet:1[1]", "FRInputMod" }));
            if (current == null || current.Data == null)
                return true;
            return IOCommonData.FRInputModToPinCount(current.Data.StringValue) == IOCommonData.FRInputModToPinCount(frInputMod);
        }
    }
}

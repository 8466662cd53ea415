using System;
using System.Text;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045.ModelDesc
{
    /// <summary>
    /// Model validator for the misc model
    /// </summary>
    public class MiscModelValidator : ModelValidatorBase
    {
        /// <summary>
        /// The service whose parameter tree is walked; may be null, in which case Validate reports
        /// a single configuration error instead of walking.
        /// </summary>
        private IModelDataService m_miscService;
        /// <summary>
        /// Supplies the culture used to look up every localized message this validator produces.
        /// </summary>
        private CultureSwitcher   m_cultureSwitcher;

        /// <summary>
        /// Constructor for the model validator
        /// </summary>
        /// <param name="miscService">The misc model to validate</param>
        /// <param name="cultureSwitcher">CultureSwitcher for localized error messages</param>
        public MiscModelValidator(IModelDataService miscService, CultureSwitcher cultureSwitcher)
        {
            m_miscService    = miscService;
            m_cultureSwitcher = cultureSwitcher;
        }

        /// <summary>
        /// Validation method for the misc model
        /// </summary>
        /// <returns>A list of failures or an empty list, if no failures found</returns>
        public string[] Validate()
        {
            // m_result is reused across calls, so it must be cleared first or failures from an
            // earlier run would be returned again.
            m_result.Clear();
            // Every link from service to root set is checked because ExploreParameterSet needs a
            // root; any missing link yields exactly one "configuration invalid" message.
            if ((null != m_miscService)
                && (null != m_miscService.ParamContainer)
                && (m_miscService.ParamContainer.HasModel())
                && (null != m_miscService.ParamContainer.GetRootParameterSet())
                )
            {
                // The base walk calls the Validate override below once for each parameter under
                // the root.
                ExploreParameterSet(m_miscService.ParamContainer.GetRootParameterSet());
            }
            else
            {
                m_result.Add(Properties.Resources.ResourceManager.GetString("MsgConfigurationInvalid",
                                                                            m_cultureSwitcher.Language)
                            );
            }

            // An empty array means no failures were found.
            return m_result.ToArray();
        }

        /// <summary>
        /// Overwritten validation method from base class; called by ExploreParameterSet for each parameter of the parameter object tree
        /// </summary>
        /// <param name="param">The parameter object to validate</param>
        /// <param name="parentSet">The parent parameter set of the parameter</param>
        protected override void Validate(IParameter param, IParameterSet parentSet)
        {
            // Only an active UDPFormat parameter set to "active" triggers the UDP checks; its
            // parent set is the UDP module set that holds the sibling parameters.
            if ((param.ID.Item == MiscDescrModel.UDPFormat)
                && (param.Active)
                && (param.Data.StringValue.Equals(MiscDescrModel.Active))
               )
            {
                // Destination and beam range are checked independently, so one configuration can
                // yield a message from each.
                CheckUDPDestination(parentSet);

                CheckIncludeBeamValue(parentSet);
            }
        }

        /// <summary>
        /// checks the entered udp destiantion
        /// </summary>
        /// <param name="udpModASet">IP_UDPModASet</param>
        private void CheckUDPDestination(IParameterSet udpModASet)
        {
            // active parameter is checked recursive during the current validation => if udp beam data is active than its safe to assume that udp destination is also active
            string internUDPDestinationPath = PathTool.JoinPath(new string[] {udpModASet.ID.RawPath,
                                                                              MiscDescrModel.UDPDestination});
            // The destination type sits beside UDPFormat in the same set, so its path is the set's
            // raw path plus the parameter name.
            IParameter intUdpDestination = m_miscService.GetParameterById(internUDPDestinationPath);
            if (   (null != intUdpDestination)
                && (intUdpDestination.Active)
               )
            {
                // Values other than "name" or "ipAdress" are not checked at all.
                if (intUdpDestination.Data.StringValue.Equals(MiscDescrModel.Name)) // name
                {
                    CheckUDPDestName(udpModASet);
                }
                else
                {
                    if (intUdpDestination.Data.StringValue.Equals(MiscDescrModel.IPAddress)) // ip adress
                    {
                        CheckUDPDestIP(udpModASet);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the destination name of the selected name set
        /// </summary>
        /// <param name="udpModASet">The selected udp set</param>
        private void CheckUDPDestName(IParameterSet udpModASet)
        {
            // active parameter is checked recursive during the current validation => if udp beam data is active than its safe to assume that udp destination is also active
            string destinationNameSetPath = PathTool.JoinPath(new string[] {PathTool.ToInstanceOnlyPath(udpModASet.ID).ToString(),
                                                                            PathSegment.BuildInstanceOnlyString(MiscDescrModel.UDPDestNameSet, 1),
                                                                            MiscDescrModel.DestinationName});
            // The name lives in instance 1 of the name set below the instance-only path of the UDP
            // set.
            IParameter destinationName = m_miscService.GetParameterById(destinationNameSetPath);
            // Only an empty name is reported; the content of a non-empty name is not checked here.
            if (   (null != destinationName)
                && (destinationName.Active)
                && (String.IsNullOrEmpty(destinationName.Data.StringValue))
               )
            {
                // Messages are prefixed with the set name, e.g. "UDP: <message>", so the user can
                // see which set failed.
                m_result.Add(String.Format("{0}: ", udpModASet.Name)
                            + String.Format(Properties.Resources.ResourceManager.GetString("MsgInvalidUDPDestName",
                                                                                            m_cultureSwitcher.Language),
                                            destinationName.Name)
                            );
            }
        }

        /// <summary>
        /// Checks the destination ip of the selected ip set
        /// </summary>
        /// <param name="udpModASet">The selected udp set</param>
        private void CheckUDPDestIP(IParameterSet udpModASet)
        {
            // active parameter is checked recursive during the current validation => if udp beam data is active than its safe to assume that udp destination is also active
            string destinationIpSetPath = PathTool.JoinPath(new string[] {PathTool.ToInstanceOnlyPath(udpModASet.ID).ToString(),
                                                                          PathSegment.BuildInstanceOnlyString(MiscDescrModel.UDPDestIpSet, 1),
                                                                          MiscDescrModel.DestinationIP});
            // The IP lives in instance 1 of the IP set below the instance-only path of the UDP
            // set.
            IParameter destinationIp = m_miscService.GetParameterById(destinationIpSetPath);
            if ((null != destinationIp)
                && (destinationIp.Active)
               )
            {
                // An empty or null result from the address check means the address passed.
                string ipCheck = IPAddressValidator.CheckAddress(destinationIp.Data.StringValue, m_cultureSwitcher.Language);
                if (!String.IsNullOrEmpty(ipCheck))
                {
                    m_result.Add(String.Format("{0}: ", udpModASet.Name) + ipCheck);
                }
            }
        }

        /// <summary>
        /// Checks "Include Beam Value" set data
        /// </summary>
        /// <param name="udpModASet">IP_UDPModASet</param>
        private void CheckIncludeBeamValue(IParameterSet udpModASet)
        {
            // active parameter is checked recursive during the current validation => if udp beam data is active than its safe to assume that udp destination is also active
            string internUDPDestinationPath = PathTool.JoinPath(new string[] {udpModASet.ID.RawPath,
                                                                              MiscDescrModel.IncludeBeamValue});
            // Beam index order only matters when beam values are included in the UDP data.
            IParameter includeBeamValue = m_miscService.GetParameterById(internUDPDestinationPath);
            if (   (null != includeBeamValue)
                && (includeBeamValue.Active)
                && (includeBeamValue.Data.StringValue.Equals(MiscDescrModel.Active))
               )
            {
                CheckBeamIndexSequenz(udpModASet);
            }
        }

        /// <summary>
        /// Checks the sequenz of the beam index parameters
        /// </summary>
        /// <param name="udpModASet">IP_UDPModASet</param>
        private void CheckBeamIndexSequenz(IParameterSet udpModASet)
        {
            string startBeamIndexPath = PathTool.JoinPath(new string[] {udpModASet.ID.RawPath,
                                                                        MiscDescrModel.StartBeamIndex});
            IParameter startBeamIndex = m_miscService.GetParameterById(startBeamIndexPath);

            string stopBeamIndexPath = PathTool.JoinPath(new string[] {udpModASet.ID.RawPath,
                                                                       MiscDescrModel.StopBeamIndex});
            IParameter stopBeamIndex = m_miscService.GetParameterById(stopBeamIndexPath);

            // Both indices must exist and be active; equal values pass, only stop below start
            // fails, e.g. start 10 and stop 5 is reported.
            if (   (null != startBeamIndex)
                && (startBeamIndex.Active)
                && (null != stopBeamIndex)
                && (stopBeamIndex.Active)
                && (stopBeamIndex.Data.GetLookup().LookFor<LongData>().Value < startBeamIndex.Data.GetLookup().LookFor<LongData>().Value)
               )
            {
                m_result.Add(String.Format("{0}: ", udpModASet.Name)
                            + String.Format(Properties.Resources.ResourceManager.GetString("MsgInvalidSequence",
                                                                                            m_cultureSwitcher.Language),
                                            startBeamIndex.Name,
                                            stopBeamIndex.Name)
                            );
            }
        }
    }
}

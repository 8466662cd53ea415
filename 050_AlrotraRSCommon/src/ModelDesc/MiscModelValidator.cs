/*
 * Checks a Misc parameter model and returns localized error messages as a string array, one
 * message per problem found. Validate clears the shared result list and confirms that the service
 * has a model with a root set before passing that root to the base class's ExploreParameterSet.
 * Without a model it returns a single configuration-invalid message. The per-parameter override
 * reacts only to an active UDPFormat parameter whose value is "active". It then finds sibling
 * parameters by joining item names onto the parent set's ID, and it checks the destination name or
 * IP and the order of the start and stop beam indexes.
 */
using System;
using System.Text;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Xml;
using Alrotra.RS.Common.Properties;

namespace Alrotra.RS.Common.ModelDesc
{
    public class MiscModelValidator : ModelValidatorBase
    {
        /// <summary>
        /// All reads go through this service: Validate reads its container, and every sibling
        /// lookup calls GetParameterById.
        /// </summary>
        private IModelDataService m_miscService;
        /// <summary>
        /// Supplies the language for every resource message, so the culture it holds at call time
        /// decides the output language.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        public MiscModelValidator(IModelDataService miscService, CultureSwitcher cultureSwitcher)
        {
            m_miscService = miscService;
            m_cultureSwitcher = cultureSwitcher;
        }

        public string[] Validate()
        {
            //Prepare
            m_result.Clear();

            // All four conditions must hold. A missing service, container, model or root set
            // yields exactly one MsgConfigurationInvalid message and no further checks.
            if (m_miscService != null && m_miscService.ParamContainer != null && m_miscService.ParamContainer.HasModel() && m_miscService.ParamContainer.GetRootParameterSet() != null)
            {
                ExploreParameterSet(m_miscService.ParamContainer.GetRootParameterSet());
            }
            else
            {
                m_result.Add(Resources.ResourceManager.GetString("MsgConfigurationInvalid", m_cultureSwitcher.Language));
            }

            return m_result.ToArray();
        }

        /// <summary>
        /// For any parameter other than the UDPFormat item, nothing is recorded. parentSet is
        /// treated as the UDP module set, and both checks run in turn, so one set can yield several
        /// messages.
        /// </summary>
        protected override void Validate(IParameter param, IParameterSet parentSet)
        {
            //Check only active UDPFormat parameters
            if (param.ID.Item == MiscDescrModel.UDPFormat && param.Active && param.Data.StringValue.Equals(MiscDescrModel.Active))
            {
                //Check UDP destination name or IP
                CheckUDPDestination(parentSet);

                //Check Beam index sequence
                CheckIncludeBeamValue(parentSet);
            }
        }

        private void CheckUDPDestination(IParameterSet udpModASet)
        {
            // The set's raw path plus the item name addresses the UDPDestination sibling. A value
            // other than "name" or "ipAdress" leads to no destination check.
            var udpDestIdRaw = PathTool.JoinPath(udpModASet.ID.RawPath, MiscDescrModel.UDPDestination);
            IParameter udpDestId = m_miscService.GetParameterById(udpDestIdRaw);

            if (udpDestId != null && udpDestId.Active)
            {
                if (udpDestId.Data.StringValue.Equals(MiscDescrModel.Name))
                {
                    CheckUDPDestName(udpModASet);
                }
                else if (udpDestId.Data.StringValue.Equals(MiscDescrModel.IPAddress))
                {
                    CheckUDPDestIP(udpModASet);
                }
            }
        }

        private void CheckUDPDestName(IParameterSet udpModASet)
        {
            // Unlike the raw-path joins, this ID is built from the set's instance-only path plus a
            // UDPDestNameSet segment fixed to instance 1, so only that subset's DestinationName is
            // read.
            var parentPath = PathTool.ToInstanceOnlyPath(udpModASet.ID).ToString();
            var setSegment = PathSegment.BuildInstanceOnlyString(MiscDescrModel.UDPDestNameSet, 1);
            var leafStrId = PathTool.JoinPath(parentPath, setSegment, MiscDescrModel.DestinationName);

            IParameter param = m_miscService.GetParameterById(leafStrId);

            // A null or empty name is the only failure here. The message is prefixed with the set
            // name and formatted with the parameter name.
            if (param != null && param.Active && string.IsNullOrEmpty(param.Data.StringValue))
            {
                //Add error - Invalid udp destination name in {0}
                m_result.Add(string.Format("{0}: ", udpModASet.Name) + string.Format(Resources.ResourceManager.GetString("MsgInvalidUDPDestName", m_cultureSwitcher.Language), param.Name));
            }
        }

        private void CheckUDPDestIP(IParameterSet udpModASet)
        {
            var parentPath = PathTool.ToInstanceOnlyPath(udpModASet.ID).ToString();
            var setSegment = PathSegment.BuildInstanceOnlyString(MiscDescrModel.UDPDestIpSet, 1);
            var leafStrId = PathTool.JoinPath(parentPath, setSegment, MiscDescrModel.DestinationIP);

            IParameter param = m_miscService.GetParameterById(leafStrId);

            // CheckAddress returns an empty string for a valid address, and any other text is the
            // message itself, which is prefixed with the set name.
            if (param != null && param.Active)
            {
                //check ipv4 address or ipv6 address
                string checkRes = IPAddressValidator.CheckAddress(param.Data.StringValue, m_cultureSwitcher.Language);
                if (!string.IsNullOrEmpty(checkRes))
                {
                    m_result.Add(string.Format("{0}: ", udpModASet.Name) + checkRes);
                }
            }
        }

        private void CheckIncludeBeamValue(IParameterSet udpModASet)
        {
            var udpDestIdRaw = PathTool.JoinPath(udpModASet.ID.RawPath, MiscDescrModel.IncludeBeamValue);
            IParameter udpDestId = m_miscService.GetParameterById(udpDestIdRaw);

            // Beam order is checked only when IncludeBeamValue exists, is active and holds
            // "active".
            if (udpDestId != null && udpDestId.Active && udpDestId.Data.StringValue.Equals(MiscDescrModel.Active))
            {
                CheckBeamIndexSequenz(udpModASet);
            }
        }

        private void CheckBeamIndexSequenz(IParameterSet udpModASet)
        {
            var startIdRaw = PathTool.JoinPath(udpModASet.ID.RawPath, MiscDescrModel.StartBeamIndex);
            IParameter startId = m_miscService.GetParameterById(startIdRaw);

            var stopIdRaw = PathTool.JoinPath(udpModASet.ID.RawPath, MiscDescrModel.StopBeamIndex);
            IParameter stopId = m_miscService.GetParameterById(stopIdRaw);

            // Both indexes must exist and be active. The error fires only when stop is strictly
            // less than start, so start 10 with stop 5 fails while start 5 with stop 5 passes.
            if (startId != null && startId.Active && stopId != null && stopId.Active && stopId.Data.GetLookup().LookFor<LongData>().Value < startId.Data.GetLookup().LookFor<LongData>().Value)
            {
                //Add error - Invalid sequence: {0} > {1} in {2}
                m_result.Add(string.Format("{0}: ", udpModASet.Name) + string.Format(Resources.ResourceManager.GetString("MsgInvalidSequence", m_cultureSwitcher.Language), startId.Name, stopId.Name));
            }
        }
    }
}

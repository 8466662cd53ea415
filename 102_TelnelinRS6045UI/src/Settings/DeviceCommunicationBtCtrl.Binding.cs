// InitializeBinding, which the constructor calls: each parameter control of this page gets its
// parameter id from the parameter names of 047's model descriptions (Telnelin.RS6045.ModelDesc),
// then is bound.
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;

namespace Telnelin.RS6045UI.Settings
{
    public partial class DeviceCommunicationBtCtrl
    {
        /// <summary>
        /// The check boxes' parameter ids (Bluetooth mode, and the inquiry visibility in its
        /// BTModASet); UpdateValues and the check handlers of this page read and write them.
        /// </summary>
        private void InitializeBinding()
        {
            m_chkBTActive.Id = PathTool.JoinPath(CommDescrModel.IdRoot, CommDescrModel.BTMod);
            m_chkInquiryActive.Id = PathTool.JoinPath(CommDescrModel.IdBTModASet, CommDescrModel.BTVisibility);
        }
    }
}

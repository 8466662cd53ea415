// InitializeBinding, which the constructor calls and the first commit lacks: written from the
// parameter controls of this page and the parameter names of 047's model descriptions
// (Telnelin.RS6045.ModelDesc); each control gets its parameter id, then is bound.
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

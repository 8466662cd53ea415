using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
namespace Telnelin.RS6045UI.Process
{
    internal class Disposer : System.ComponentModel.Component
    {
        private System.Action<bool> m_dispose;
        internal Disposer(System.Action<bool> disposeCallback)
        {
            m_dispose = disposeCallback;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            m_dispose(disposing);
        }
    }
}

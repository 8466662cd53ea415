using System;
using System.ComponentModel;


namespace Alrotra.PlutoUI.Process
{
    /// <summary>
    /// Helfer um an einfache Weise etwas bei der Disposition ausgeführt werden kann :-)
    /// </summary>
    internal class Disposer : Component
    {
        Action<bool> m_dispose;

        /// <summary>
        /// The callback receives the disposing flag and runs after the base component dispose.
        /// </summary>
        internal Disposer(Action<bool> disposeCallback)
        {
            m_dispose = disposeCallback;
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The callback runs even when disposing is false, for example from the finalizer, so
            // it must cope with that case.
            m_dispose(disposing);
        }
    }

}

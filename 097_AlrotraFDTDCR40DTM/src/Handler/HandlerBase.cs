using Telnelin.Interop.TransactionService;
using Alrotra.Com.Common;
using Alrotra.PT.Parameter;
using System.Windows.Forms;

namespace Alrotra.FDT.DCR40DTM.Handler
{
    public abstract class HandlerBase : TransactionBase, IHandler
    {
        /// <summary>
        /// Cancel the running transaction.
        /// </summary>
        /// <remarks>
        /// This will be called by user interface completely by the main thread of the application.
        /// </remarks>
        public virtual void CancelAction()
        {

        }

        /// <summary>
        /// Gets the result of the transaction.
        /// </summary>
        /// <returns>
        /// ushort
        /// </returns>
        public virtual ushort GetResult()
        {
            // Returns 0 unless a derived handler overrides it.
            return 0;
        }

        /// <summary>
        /// Run the transaction. This will called by the transaction call.
        /// </summary>
        /// <param name="function">The function.</param>
        /// <param name="outOfThread">if set to <c>true</c> [out of thread].</param>
        /// <returns>true of task is not yet finished, otherwise false</returns>
        public virtual ushort Run(ushort function, bool outOfThread)
        {
            // The function code is used directly as a key or index into m_funcList, so a code with
            // no entry there throws instead of returning a status.
            return m_funcList[function](outOfThread);
        }

        /// <summary>
        /// Validates if the serial port number of the communication is opened.
        /// </summary>
        /// <returns>
        /// Returns true if the serial port number of the communication is opened otherwise, false.
        /// </returns>
        protected bool PortValid()
        {
            // The null check comes first so IsOpen is never called on a missing port.
            return (DeviceBase.PortNumber != null && DeviceBase.PortNumber.IsOpen());                
        }

        /// <summary>
        /// Validates if the serial port number of the communication is closed.
        /// </summary>
        /// <returns>
        /// Returns true if the serial port number of the communication is closed, otherwise false.
        /// </returns>
        protected bool PortInValid()
        {
            // This is the exact negation of PortValid, so a null port counts as closed.
            return (DeviceBase.PortNumber == null || !DeviceBase.PortNumber.IsOpen());
        }

        /// <summary>
        /// Shows the error message.
        /// </summary>
        protected virtual void ShowErrorMessage()
        {
            // The message box only appears for a non-OK result and blocks the calling thread until
            // the user closes it.
            if (Result != LeStatusCodes.ER_OK)
                MessageBox.Show(this.GetLeStatusMessage(), "Connection Error");
        }
    }
}

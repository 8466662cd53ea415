using System;

namespace Alrotra.FDT.DCR40DTM.Handler
{
    /// <summary>
    /// Run returns a ushort status rather than the bool its documentation describes.
    /// </summary>
    interface IHandler
    {
        /// <summary>
        /// Occurs when Begin Transfer method in ILeIDTM15 is called.
        /// </summary>
        /// <param name="function">Executed function</param>
        /// <param name="outOfThread">if set to <c>true</c> [out of thread].</param>
        /// <returns>true of task is not yet finished, otherwise false</returns>
        ushort Run(UInt16 function, bool outOfThread);

        /// <summary>
        /// Occurs when [cancel action].
        /// </summary>
        void CancelAction();

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <returns></returns>
        ushort GetResult();
    }
}

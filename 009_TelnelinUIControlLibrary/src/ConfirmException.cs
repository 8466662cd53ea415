/*
 * Carries no data of its own; it is thrown to stop a control traversal early when an unconfirmed
 * parameter is found.
 */
using System;

namespace Telnelin.UIControlLibrary
{
    public class ConfirmException : Exception
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfirmException()
            : base()
        {
        }

        #endregion
    } // class ConfirmException
}

using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.Telegrams.RS.Base;
using System;
using System.Threading;

namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Runs a transaction and blocks the calling thread until its callback finishes or the timeout
    /// elapses.
    /// </summary>
    public static class TransactionHelper
    {
        /// <summary>
        /// Synchronous Transaction
        /// </summary>
        /// <param name="transactionService">Transaction service</param>
        /// <param name="request">Teleregram requested</param>
        /// <param name="callbackFunc">Callback function</param>
        /// <param name="lookup">Logistics lookup</param>
        /// <param name="timeout">Timeout</param>
        public static void SyncTransact(this IRS6045TransactionService transactionService, ITeleRequest request, TransactionCB callbackFunc, Lookup lookup, int timeout)
        {
            // The event is set in the callback's finally block, so the waiter wakes even when the
            // callback throws.
            var transactionLock = new ManualResetEvent(false);

            // Every call uses a new GUID as the transaction id.
            transactionService.TransactionRequest(Guid.NewGuid().ToString("D"),
                                                  request.Serialize(),
                                                  lookup,
                                                  command =>
                                                  {
                                                      try
                                                      {
                                                          // A null callbackFunc is allowed; the wait still
                                                          // ends when the reply arrives.
                                                          var cb = callbackFunc;
                                                          if (cb != null)
                                                          {
                                                              cb(command);
                                                          }
                                                      }
                                                      finally
                                                      {
                                                          transactionLock.Set();
                                                      }
                                                  },
                                                  request.Header2Type,
                                                  request.Header2Dest,
                                                  eSpecialBehavior.WaitForResponse);

            // The timeout is in milliseconds, and -1 waits forever. On timeout the callback can
            // still run later; its result is then ignored.
            if (!transactionLock.WaitOne(timeout))
            {
                throw new TimeoutException(String.Format("SynTransact: Cmd=>{0} timed out.", request.Cmd));
            }
        }

        /// <summary>
        /// Synchronous Transaction
        /// </summary>
        /// <typeparam name="T">Type to deserialize response</typeparam>
        /// <param name="transactionService">Transaction service</param>
        /// <param name="request">Teleregram requested</param>
        /// <param name="lookup">Logistics lookup</param>
        /// <param name="timeout">Timeout</param>
        public static T SyncTransact<T>(this IRS6045TransactionService transactionService, ITeleRequest request, Lookup lookup, int timeout) where T : TeleResponse, new()
        {
            // The reply is parsed inside the callback. A parse exception is stored there and
            // thrown again on the calling thread after the wait.
            var result = new T();
            Exception exception = null;

            transactionService.SyncTransact(request,
                                            command =>
                                            {
                                                try
                                                {
                                                    result.Deserialize(command.RecvData);
                                                }
                                                catch (Exception e)
                                                {
                                                    exception = e;
                                                }
                                            },
                                            lookup,
                                            timeout);

            if (exception != null)
            {
                // Throwing the stored exception again replaces its original stack trace.
                throw exception;
            }

            return result;
        }
    }
}

/*
 * Wraps a command string with a creation time and a lifetime, so a caller can drop requests that
 * were never answered and get the bytes to send. Create always makes a Command transaction. The
 * lifetime defaults to 5000 ms, and LifetimeForever (0) turns expiry off.
 */
using System;
using System.Text;

namespace Alrotra.Com.DCR40
{
    public class TransactionObject
    {
        public static readonly long LifetimeDefault = 5000;
        public static readonly long LifetimeForever = 0;

        private readonly DateTime _startTime;
        private long _lifetime;

        public TransactionType TransactionType { get; private set; }
        public String Command { get; private set; }

        public static TransactionObject Create(string command, long lifetime)
        {
            var transaction = new TransactionObject(TransactionType.Command, lifetime) {Command = command};
            return transaction;
        }

        public static TransactionObject Create(string command)
        {
            return Create(command, LifetimeDefault);
        }

        protected TransactionObject(TransactionType transactionType, long lifetime)
        {
            TransactionType = transactionType;
            _lifetime = lifetime;
            _startTime = DateTime.Now;
        }

        /// <summary>
        /// Expiry is measured with local time. A transaction created at time T with the default
        /// lifetime reports expired once the current time passes T plus 5 seconds, and a negative
        /// lifetime expires at once.
        /// </summary>
        public bool LifetimeHasExpired()
        {
            if (_lifetime == 0)
                return false;

            return _startTime.AddMilliseconds(_lifetime).Ticks < DateTime.Now.Ticks;
        }

        public Byte[] GetRequestData()
        {
            // Only Command transactions carry text to send, so other types return null.
            if (TransactionType == TransactionType.Command)
                return Encoding.UTF8.GetBytes(Command);

            return null;
        }
    }
}

/*
 * An EventWaitHandle with a public Data field, so a signaller can pass a value to a waiting
 * thread.
 */
using System.Dynamic;
using System.Threading;

namespace Telnelin.Common.Synchronisation
{
    public class DataEvent<T> : EventWaitHandle
    {
        public T Data;

        public DataEvent(bool initialState, EventResetMode mode) : base(initialState, mode)
        {
            
        }
    }
}

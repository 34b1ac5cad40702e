/*
 * Base event data for a finished REST proxy call; only subclasses can set its cancelled flag,
 * caller state, error and string result.
 */
using System;
namespace Model.EventArguments
{
    public abstract class AbstractRestProxyCompletedEventArgs : EventArgs
    {
        protected AbstractRestProxyCompletedEventArgs()
        {
        }

        public bool Cancelled { get; protected set; }

        public object UserState { get; protected set; }

        public Exception Error { get; protected set; }

        public string Result { get; protected set; }
    }
}

/*
 * Bundles a call's outcome: data, any exception and a cancel flag, each set once in the
 * constructor because the setters are private.
 */
using System;

namespace Model.LogicResponses
{
    public class WebserviceResponse<T> where T : class
    {
        public WebserviceResponse(T data, Exception ex, bool cancelled)
        {
            Data = data;
            Exception = ex;
            IsCancelled = cancelled;
        }

        public T Data { get; private set; }
        public Exception Exception { get; private set; }
        /// <summary>
        /// A cancelled call never counts as Success, even when Data is set.
        /// </summary>
        public bool IsCancelled { get; private set; }

        /// <summary>Data came and nothing failed.</summary>
        public bool Success { get { return Exception == null && !IsCancelled && Data != null; } }
    }
}

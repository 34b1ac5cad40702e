/*
 * Wraps a WebserviceResponse so it can be stored as a CachedDataLoader cache value. Dispose only
 * drops the reference, and RestResponse reads null afterwards.
 */
using Model.LogicResponses;
using System;

namespace Logic.DataLoaders
{
    public class DisposableResponseContainer<T> : IDisposable where T : class
    {
        public DisposableResponseContainer(WebserviceResponse<T> restResponse)
        {
            RestResponse = restResponse;
        }

        public WebserviceResponse<T> RestResponse { get; private set; }

        public void Dispose()
        {
            RestResponse = null;
        }
    }
}

/*
 * Offers three ways to build a WebserviceResponse: from data, from an exception, or from an
 * exception plus a token. The third base argument is false for data, true for the exception-only
 * form, and the token's IsCancellationRequested for the token form.
 */
using Model.LogicResponses;
using System;
using System.Threading;

namespace Logic.DataLoaders
{
    public class RestWebserviceResponseAdapter<T> : WebserviceResponse<T> where T : class
    {

        public RestWebserviceResponseAdapter(T restResponseData) : base(restResponseData, null, false)
        {

        }

        public RestWebserviceResponseAdapter(Exception ex) : base(null, ex, true)
        {

        }

        public RestWebserviceResponseAdapter(Exception ex, CancellationToken cancellationToken) : base(null, ex, cancellationToken.IsCancellationRequested)
        {

        }
    }
}

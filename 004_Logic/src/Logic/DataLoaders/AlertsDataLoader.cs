/*
 * Loads the alerts list from the alerts/?format=json resource through the caching base loader,
 * forwarding the cancellation token.
 */
using Model.LogicResponses;
using System;
using System.Threading.Tasks;
using System.Threading;
using Utilities;

namespace Logic.DataLoaders
{
    public class AlertsDataLoader : CachedDataLoader<AlertsResponse>
    {
        public AlertsDataLoader() : base()
        {
        }

        public async Task<WebserviceResponse<AlertsResponse>> LoadAlertsList(CancellationToken cancelToken = default(CancellationToken))
        {
            return await base.GetResource("alerts/?format=json", cancelToken);
        }
    }
}

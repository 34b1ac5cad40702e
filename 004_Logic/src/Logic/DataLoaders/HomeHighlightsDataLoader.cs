/*
 * Fetches the home page highlights from the onlinehighlights resource. It calls the uncached
 * AbstractDataLoader.GetResource, which returns the parsed response or the error inside a
 * WebserviceResponse.
 */
using global::Logic.DataLoaders;
using System.Threading.Tasks;
using Model.LogicResponses;
using System.Threading;

namespace Logic.DataLoaders
{
	public class HomeHighlightsDataLoader : AbstractDataLoader<SiteHomeHighlightsResponse>
	{
		public HomeHighlightsDataLoader () : base()
		{
			
		}

		public Task<WebserviceResponse<SiteHomeHighlightsResponse>> LoadSiteHomeHighlights(CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource("onlinehighlights/?format=json", cancelToken);
		}
	}
}

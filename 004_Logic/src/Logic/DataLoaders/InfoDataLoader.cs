/*
 * Loads the info list through CachedDataLoader. Repeated calls within the refresh window reuse the
 * one stored successful response.
 */
using global::Logic.DataLoaders;
using Model.LogicResponses;
using System.Threading.Tasks;
using System.Threading;

namespace Logic.DataLoaders
{
	public class InfoDataLoader : CachedDataLoader<InfoResponse>
	{
		public InfoDataLoader() : base()
		{

		}

		public Task<WebserviceResponse<InfoResponse>> LoadInfoList(CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource("info/?format=json", cancelToken);
		}
	}
}

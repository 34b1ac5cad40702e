/*
 * Requests category lists from the service: the whole list, the list under one category id, the
 * list for a catalog, and the bestsellers. The class derives from AbstractDataLoader directly, so
 * every call goes to the network with no caching.
 */
using System;
using global::Logic.DataLoaders;
using Model.LogicResponses;
using System.Threading.Tasks;
using System.Threading;

namespace Logic.DataLoaders
{
	public class CategoriesDataLoader : AbstractDataLoader<CategoryResponse>
	{
		public CategoriesDataLoader () : base()
		{

		}

		public Task<WebserviceResponse<CategoryResponse>> LoadCategoryList(CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource("category/?format=json", cancelToken);
		}

		public Task<WebserviceResponse<CategoryResponse>> LoadCategoryList(int categoryID, CancellationToken cancelToken = default(CancellationToken))
		{
			// For categoryID 12 the resource is category/12/?format=json.
			return this.GetResource(String.Format("category/{0}/?format=json", categoryID), cancelToken);
		}

		public Task<WebserviceResponse<CategoryResponse>> LoadCategoryListByCatalog(int catalog, CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource(String.Format("category/listByCatalog/{0}/0?format=json", catalog), cancelToken);
		}

		/// <summary>
		/// Unlike the other methods, the token has no default value, so callers must pass one.
		/// </summary>
		public Task<WebserviceResponse<CategoryResponse>> LoadBestsellers(CancellationToken cancelToken)
		{
			return this.GetResource("category/bestsellers?format=json", cancelToken);
		}

	}
}

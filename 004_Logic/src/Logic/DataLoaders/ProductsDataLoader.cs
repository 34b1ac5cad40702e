/*
 * Fetches product details by id or by EAN, and product lists by path or by category node, all
 * under the product2014 resource. The class derives from CachedDataLoader, so each distinct
 * resource string is cached on its own. A successful answer is reused while it stays in the cache.
 */
using System.Threading.Tasks;
using global::Logic.DataLoaders;
using Model.LogicResponses;
using System;
using System.Threading;

namespace Logic.DataLoaders
{
	public class ProductsDataLoader: CachedDataLoader<ProductResponse>
	{
		private const string resourceBaseAddr = "product2014";

		public ProductsDataLoader () : base()
		{
            
		}

        public Task<WebserviceResponse<ProductResponse>> LoadProductDetailbyEAN(string productEan, CancellationToken cancelToken = default(CancellationToken))
        {
            return this.GetResource(resourceBaseAddr + String.Format("/byEAN/{0}/?format=json", productEan), cancelToken);
        }
        
		public Task<WebserviceResponse<ProductResponse>> LoadProductDetail(string productId, CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource(resourceBaseAddr + String.Format("/{0}/?format=json", productId), cancelToken);
		}

		public Task<WebserviceResponse<ProductResponse>> LoadProductsByPath(string PathId, CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource(resourceBaseAddr + String.Format("/byPath/{0}/?format=json", PathId), cancelToken);
		}

		public Task<WebserviceResponse<ProductResponse>> LoadProductsByCategory(int categoryID,int skip,int take,CancellationToken cancelToken = default(CancellationToken))
		{
			// LoadProductsByCategory(7, 20, 10) gives
			// product2014/listByNode/7/?skip=20&take=10&format=json, so each skip and take pair is
			// its own cache key.
			return this.GetResource (resourceBaseAddr + String.Format("/listByNode/{0}/?skip={1}&take={2}&format=json",categoryID,skip,take), cancelToken);
		}
	}
}

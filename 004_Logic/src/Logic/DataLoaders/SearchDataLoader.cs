/*
 * Runs product searches against the search service. SearchParameters holds the query, paging,
 * sort, category and filter values. It builds the request Uri from one of three templates, chosen
 * by which constructor was used. SearchFor sends that Uri and parses the JSON into a
 * SearchResponse. GetSearchResults awaits such a task and flattens it into one list of category
 * and product results.
 */
using System;
using System.Threading.Tasks;
using Model.LogicResponses;
using System.Resources;
using System.Collections.Generic;
using Model;
using System.Threading;
using System.Net.Http;

namespace Logic.DataLoaders
{
    public sealed class SearchParameters
    {
        /// <summary>
        /// Set only by the constructors: 0 for the paging-only form, 1 when a category and sort are
        /// given, and 2 when filters are given as well. SearchUri switches on this value.
        /// </summary>
        private readonly int _QueryType;
            
        /// <summary>
        /// Category, Sort and Filters stay null here, and the type 0 template uses none of them.
        /// </summary>
        public SearchParameters(string textToSearch, int pageIdx, int pageSize, string nameConfiguration)
        {
            _QueryType = 0;

		    this.Query = textToSearch;
            this.PageIndex = pageIdx;
            this.PageSize = pageSize;
            this.NameConfiguration = nameConfiguration;
        }

        /// <summary>
        /// Filters stays null, and the type 1 template leaves out the filters part.
        /// </summary>
        public SearchParameters(string textToSearch, string category, int categoryLevel, int pageIdx, int pageSize, string sorters, string nameConfiguration)
        {
            _QueryType = 1;

            this.Query = textToSearch;
            this.Category = category;
            this.CategoryLevel = categoryLevel;
            this.PageIndex = pageIdx;
            this.PageSize = pageSize;
            this.Sort = sorters;
            this.NameConfiguration = nameConfiguration;
        }
        public SearchParameters(string textToSearch, string category, int categoryLevel, int pageIdx, int pageSize, string sorters, string filters, string nameConfiguration)
        {
            _QueryType = 2;

            this.Query = textToSearch;
            this.Category = category;
            this.CategoryLevel = categoryLevel;
            this.PageIndex = pageIdx;
            this.PageSize = pageSize;
            this.Sort = sorters;
            this.Filters = filters;
            this.NameConfiguration = nameConfiguration;
        }

        public int CategoryLevel { get; private set; }
        public int PageIndex { get; private set; }
        public int PageSize { get; private set; }
        public string Query { get; private set; }
        public string Category { get; private set; }
        public string Sort { get; private set; }
        public string Filters { get; private set; }
        public string NameConfiguration { get; private set; }
        /// <summary>
        /// Reads SearchUri, so it throws wherever building that Uri throws, for example when Query
        /// is null.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[SearchParameters: Query={0}, Category={1}, CategoryLevel={2}, PageIndex={3}, PageSize={4}, Sort={5}, Filters={6}, NameConfiguration={7}, SearchUri={8}]", 
                this.Query, this.Category, this.CategoryLevel, this.PageIndex, this.PageSize, this.Sort, this.Filters, this.NameConfiguration, this.SearchUri);
        }

        /// <summary>
        /// A new Uri is built on every read, and ToString reads it too. The search text is
        /// URL-escaped; the other parts are joined as they are.
        /// </summary>
        public Uri SearchUri { 
            get
            {
                // Query must not be null, because Uri.EscapeDataString throws
                // ArgumentNullException on null.
                string resourceToSearch = null;

                switch (_QueryType)
                {
                    // definição do esquema de pesquisa
                    case 0:
						// No separator is added between UrlSearch and the escaped query. Query "a
						// b", page 1, size 20 and configuration "x" give UrlSearch +
						// a%20b&pi=1&ps=20&nameConfiguration=x.
						resourceToSearch = string.Format("{0}{1}&pi={2}&ps={3}&nameConfiguration={4}", Utilities.Constants.UrlSearch, Uri.EscapeDataString(this.Query), this.PageIndex, this.PageSize, this.NameConfiguration);
                        break;

                    // definição do esquema de pesquisa
                    case 1:
                        // A null, empty or whitespace category leaves out the CT part. Otherwise
                        // CT is category!level, so category "12" at level 2 gives &CT=12!2.
                        if (!String.IsNullOrWhiteSpace(Category))
                        {
                            resourceToSearch = string.Format("{0}{1}&pi={2}&ps={3}&s={4}&nameConfiguration={5}&CT={6}!{7}", Utilities.Constants.UrlSearch, Uri.EscapeDataString(this.Query), this.PageIndex, this.PageSize, this.Sort, this.NameConfiguration, this.Category,this.CategoryLevel);
                        }
                        else
                        {
                            resourceToSearch = string.Format("{0}{1}&pi={2}&ps={3}&s={4}&nameConfiguration={5}", Utilities.Constants.UrlSearch, Uri.EscapeDataString(this.Query), this.PageIndex, this.PageSize, this.Sort, this.NameConfiguration);
                        }
                        break;

                    case 2:
                        // Uses the same category rule as case 1, with the filters text added at
                        // the end.
                        if (!String.IsNullOrWhiteSpace(Category))
                        {
                            resourceToSearch = string.Format("{0}{1}&pi={2}&ps={3}&s={4}&nameConfiguration={5}&CT={6}!{7}&filters={8}", Utilities.Constants.UrlSearch, Uri.EscapeDataString(this.Query), this.PageIndex, this.PageSize, this.Sort, this.NameConfiguration, this.Category, this.CategoryLevel, this.Filters);
                        }
                        else
                        {
                            resourceToSearch = string.Format("{0}{1}&pi={2}&ps={3}&s={4}&nameConfiguration={5}&filters={6}", Utilities.Constants.UrlSearch, Uri.EscapeDataString(this.Query), this.PageIndex, this.PageSize, this.Sort, this.NameConfiguration, this.Filters);
                        }
                        break;
                        
                    default :
                        resourceToSearch = String.Empty;
                        break;

                }

				// new Uri(string) needs an absolute address, so UrlSearch must make the result
				// absolute, or this line throws UriFormatException.
				return new Uri(resourceToSearch);
            }
        }

    }

    public class SearchDataLoader
    {
        public SearchDataLoader()
        {
        }

        /// <summary>
        /// A non-success status code throws an IOException that carries the code. Network errors
        /// and cancellation also come out as exceptions, unlike AbstractDataLoader, which returns
        /// them inside a response.
        /// </summary>
        public async Task<SearchResponse> SearchFor(SearchParameters sParams, CancellationToken cancelToken = default(CancellationToken))
		{

			// A new HttpClient is created for each search, separate from the loader base classes;
			// it and its response are let go when the search ends.
			using HttpClient dataLoader = new HttpClient ();

			using HttpResponseMessage response = await dataLoader.GetAsync (
														sParams.SearchUri,
														HttpCompletionOption.ResponseHeadersRead , 
														cancelToken);

			// Because the request asked for headers only, the status is checked before any of the
			// body is read.
			if (response.IsSuccessStatusCode) {
				string content = await response.Content.ReadAsStringAsync ();
				return Newtonsoft.Json.JsonConvert.DeserializeObject<SearchResponse> (content);
			}

			throw new System.IO.IOException ("Error while connecting to search tool. Code = " + response.StatusCode);
        }

        /// <summary>
        /// The task passed in must not be null. When returnOnlyRootObject is true nothing is read
        /// from the response and an empty list is returned. Otherwise the categories come first,
        /// followed by every product on the page in its order.
        /// </summary>
        public async Task<List<SearchResult>> GetSearchResults(Task<SearchResponse> searchTask, bool returnOnlyRootObject)
        {
			var searchResults = await searchTask;

            if (searchTask.IsCanceled) {
                throw new TaskCanceledException();
            }
            else if (searchTask.Exception != null) {
                throw searchTask.Exception;
            }

            List<SearchResult> resultsList = new List<SearchResult>();

			if (!returnOnlyRootObject) {
				// first, append categories results
				int count = 0;
				// Categories and PageOfResults must not be null, since foreach throws on a null
				// collection.
				foreach (Category ci in searchResults.Categories) {
					resultsList.Add (
						new SearchResult {
							Id = ci.IdFr.ToString (),
							Title = ci.Label,
							Level = ci.Level,
							Count = ci.Count,
							Type = SearchResultType.Category
						});
					// will only accept up to the 4 best-matches...
					if (count == 3) {
						// Reached only on the fourth category. After the first three categories
						// count is 0, 1 and 2, so the fourth sees 3, is added, and then this entry
						// follows and the loop stops. With three or fewer categories this entry is
						// never added. Its Count is the selector's total item count.
						resultsList.Add (
							new SearchResult { 
							Id = "0",
							Title = "todas as categorias",
							Count = searchResults.Selector.TotalItems,
							Type = SearchResultType.GoToAllCategories	
						});
						break;
					}

					count++;
				}

				foreach (PageOfResult pr in searchResults.PageOfResults) {
					// Product ids join the catalog and the id with a dash, so catalog 1 and id 42
					// give "1-42". SubTitle takes the item type.
					resultsList.Add (new SearchResult{ 
						Id= pr.Prid.Catalog + "-" + pr.Prid.Id ,
						EAN = pr.Ean,
						Title= pr.Title, 
						SubTitle= pr.ItemType, 
						Type = SearchResultType.Product
					});
				}
			}

			return resultsList;
        }
    }
}

/*
 * Base for the web service loaders; the loader is itself an HttpClient. GetResource requests
 * Constants.UrlServices followed by the relative resource and parses the JSON body into T. Every
 * outcome, including thrown exceptions and cancellation, comes back as a WebserviceResponse built
 * by RestWebserviceResponseAdapter, never as a faulted task.
 */
using System;
using Model.LogicResponses;
using System.Threading.Tasks;
using Utilities;
using System.Net.Http;
using Newtonsoft.Json;
using System.IO;
using System.Threading;

namespace Logic.DataLoaders
{
	public abstract class AbstractDataLoader<T> : HttpClient where T : class
	{
		protected AbstractDataLoader ()
		{
		}

		/// <summary>
		/// It is internal and virtual so that CachedDataLoader can put its cache in front, while
		/// subclasses keep calling this.GetResource.
		/// </summary>
		virtual internal async Task<WebserviceResponse<T>> GetResource (string resource, CancellationToken cancelToken = default(CancellationToken))
		{
			try {

				HttpResponseMessage response = await GetAsync (
														string.Format("{0}{1}", Constants.UrlServices, resource), 
                                                        HttpCompletionOption.ResponseHeadersRead, 
													cancelToken);

                if (response.IsSuccessStatusCode)
                {
                    string content = await response.Content.ReadAsStringAsync();
                    return new RestWebserviceResponseAdapter<T>(JsonConvert.DeserializeObject<T>(content));
                }
                else
                {
                    // For non-success codes the body is not read, and the response is let go. The
                    // status code goes into the exception message.
                    response.Dispose();
                    return new RestWebserviceResponseAdapter<T>(new InvalidDataException(string.Format("Problems arrised while getting JSON data. Response status code = {0}", response.StatusCode)));
                }
			} catch(Exception e) { 
				// Network errors, cancellation through cancelToken and JSON parse errors all end
				// here as a failed response.
				return new RestWebserviceResponseAdapter<T>(e); 
			}
		}
    }
}

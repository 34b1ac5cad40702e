/*
 * Reads and saves a user's preferences. It puts the user token, and for saving also the
 * preferences text, into the request path given to the base GetResource.
 */
using System.Threading.Tasks;
using Model.LogicResponses;
using Logic.DataLoaders;
using System.Threading;

namespace DataLoaders
{
	public class UserPreferencesDataLoader: AbstractDataLoader<UserPrefResponse>
	{
		public UserPreferencesDataLoader ()
		{
			
		}

		public Task<WebserviceResponse<UserPrefResponse>> GetUserPreferences(string userToken, CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource("userpref/get/" + userToken + "/?format=json", cancelToken);
		}

		public void SetUserPreferences(string userToken, string preferences, CancellationToken cancelToken = default(CancellationToken))
		{
			// The task from GetResource is not returned or awaited, so the caller neither waits
			// for the save nor sees its outcome.
			this.GetResource("userpref/save/" + userToken + "/" + preferences + "/?format=json", cancelToken);
		}

	}
}

/*
 * Fetches a user's campaign by putting the token into the usercampaign/get path and calling the
 * uncached base GetResource. That call returns the parsed UserCampaignResponse or the error inside
 * a WebserviceResponse.
 */
using Logic.DataLoaders;
using System.Threading.Tasks;
using Model.LogicResponses;
using System;
using System.Threading;

namespace Logic.DataLoaders
{
    public class UserCampaignsDataLoader : AbstractDataLoader<UserCampaignResponse>
	{
        public UserCampaignsDataLoader()
        {
        }

        public Task<WebserviceResponse<UserCampaignResponse>> LoadUserCampaignByToken(string token, CancellationToken cancelToken = default(CancellationToken))
		{
            return this.GetResource(String.Format("usercampaign/get/{0}/?format=json" , token), cancelToken);
		}
	}
}

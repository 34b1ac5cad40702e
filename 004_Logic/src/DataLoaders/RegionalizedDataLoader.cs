/*
 * Fetches region localization resources from the web service through the base loader. Each request
 * path is built from the region code under regionLocalization/, and the cancellation token is
 * passed on.
 */
using Logic.DataLoaders;
using Model;
using Model.LogicResponses;
using System.Threading;
using System.Threading.Tasks;
using Utilities;

namespace DataLoaders
{
    public class RegionalizedDataLoader : AbstractDataLoader<RegionDictionary>
    {
        public RegionalizedDataLoader()
            : base()
        {
        }

        public Task<long> IsDictionaryUpToDate(string region, CancellationToken cancelToken = new CancellationToken())
        {
            return base.GetResource("regionLocalization/" + region + "/timestamp?format=json", cancelToken)
                .ContinueWith(prevTask => Converters.GetCurrentUnixTimestampSeconds());
        }

        public Task<WebserviceResponse<RegionDictionary>> GetDictionaryByRegion(string region, CancellationToken cancelToken = new CancellationToken())
        {
            // For region "PT" the path is regionLocalization/PT/dictionary?format=json.
            return base.GetResource("regionLocalization/" + region + "/dictionary?format=json", cancelToken);
        }
    }
}

/*
 * Loads the screens for one device type through the uncached base GetResource. The device value
 * goes into the path in its string form, as screen/{device}/?format=json.
 */
using Logic.DataLoaders;
using Model;
using Model.LogicResponses;
using System.Threading.Tasks;
using System.Threading;

namespace Logic.DataLoaders
{
	public class ScreensDataLoader : AbstractDataLoader<ScreenResponse>
	{
		public ScreensDataLoader () : base()
		{

		}

		public Task<WebserviceResponse<ScreenResponse>> LoadScreens(DeviceType device, CancellationToken cancelToken = default(CancellationToken))
		{
			return this.GetResource("screen/" + device + "/?format=json", cancelToken);
		}
	}
}

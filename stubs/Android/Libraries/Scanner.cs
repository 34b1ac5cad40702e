// Stand-in for the ZXing.Net.Mobile barcode scanner: the camera "sees" the code the device was
// given (the shell's scan command); with none, the scan is cancelled (no result).
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;

namespace ZXing
{
    public enum BarcodeFormat { EAN_8 = 64, EAN_13 = 128, QR_CODE = 2048 }

    public class Result
    {
        public Result(string text) { Text = text; }
        public string Text { get; private set; }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; }
    }

    public class MobileBarcodeScanner
    {
        public MobileBarcodeScanner(Context context) { }

        public bool UseCustomOverlay { get; set; }
        public string TopText { get; set; }
        public string BottomText { get; set; }

        public Task<ZXing.Result> Scan(MobileBarcodeScanningOptions options)
        {
            var device = StandIn.Device.Current;
            string code = device.NextScan;
            device.NextScan = null;
            return Task.FromResult(code == null ? null : new ZXing.Result(code));
        }
    }

    /// <summary>The library's resource ids; the app's resource class sets them.</summary>
    public static class Resource
    {
        public static class Id
        {
            public static int contentFrame;
        }

        public static class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }
}

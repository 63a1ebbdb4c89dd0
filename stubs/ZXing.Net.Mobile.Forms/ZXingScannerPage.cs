// Stand-in for ZXing.Net.Mobile.Forms' camera scanner page: the camera is a device, so the host
// hands the page the code that the camera reads and the page raises OnScanResult with it.
using Xamarin.Forms;
using ZXing;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        // The camera reads until the app sets this to false.
        public bool IsScanning { get; set; } = true;

        // Called by the host when the camera reads a code; an empty text is an empty read.
        public void Leer(string codigo)
        {
            if (IsScanning)
                OnScanResult?.Invoke(new Result(codigo ?? "", null, null, BarcodeFormat.All_1D));
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        // The camera needs no setup in the stand-in.
        public static void Init()
        {
        }
    }
}

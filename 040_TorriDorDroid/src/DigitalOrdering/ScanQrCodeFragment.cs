/*
 * Hosts a ZXing scanner fragment inside this screen and passes the QR codes it reads to the
 * ordering module. The scanner child is added in SetupView, started on each resume once the camera
 * permission is granted and stopped on each pause. While the module handles a code, analysis is
 * paused. The module gets ResumeAnalysis as its callback to restart it.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using SyveTor.DigitalOrdering;
using SyveTor.Messages;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Utils;
using ZXing;
using ZXing.Mobile;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// The scanner of a table's QR code: the camera's resolution is the one nearest the scanner
    /// view's shape, the preview fills the view; a code seen goes to the core, which orders at
    /// that table, and scanning goes on once the core is done with it.
    /// </summary>
    public class ScanQrCodeFragment : RootScreenFragment
    {
        /// <summary>
        /// The view the scanner fills; its size drives the choice of camera resolution and the
        /// padding.
        /// </summary>
        private ViewGroup _container;
        private ZXingScannerFragment _scanner;

        protected override int LayoutResource => Resource.Layout.scan_qr_code_fragment;

        protected override void SetupView(View view)
        {
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.TABLE_SERVICE_HOLD_CAMERA_UP_SCAN;
            _container = view.FindViewById<ViewGroup>(Resource.Id.scanner_container);
            _scanner = new ZXingScannerFragment();
            // The scanner replaces whatever the container already holds.
            ChildFragmentManager.BeginTransaction().Replace(Resource.Id.scanner_container, _scanner).Commit();
        }

        public override void OnResume()
        {
            // After the base resume, scanning starts only with the camera permission; without it,
            // a message pointing to the camera settings is created.
            base.OnResume();
            ((BaseActivity) Activity).DoSensitiveAction(Android.Manifest.Permission.Camera, StartScanning,
                () => MessagesModule.Instance.CreateGoSettingsCameraMessage(), null);
        }

        public override void OnPause()
        {
            // Scanning stops on each pause, and OnResume starts it again.
            _scanner.StopScanning();
            base.OnPause();
        }

        private void StartScanning()
        {
            var options = new MobileBarcodeScanningOptions
            {
                PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE },
                CameraResolutionSelector = resolutions =>
                {
                    var helper = new CameraResolutionHelper();
                    // Height goes before width in both helper calls.
                    var resolution = helper.FindSimilarResolution(_container.Height, _container.Width, resolutions);
                    var padding = helper.GetAdjustmentPadding(_container.Height, _container.Width, resolution);
                    // The padding is applied on the UI thread, because views may only be changed
                    // there; the resolution is returned at once.
                    Activity.RunOnUiThread(() => _container.SetPadding(padding.Left, padding.Top, padding.Right, padding.Bottom));
                    return resolution;
                }
            };
            _scanner.StartScanning(OnScanned, options);
        }

        private async void OnScanned(Result result)
        {
            // Analysis is paused first, so the same code is not reported again while the module
            // handles it.
            _scanner.PauseAnalysis();
            await DigitalOrderingModule.Instance.ParseQrCodeValue(result.Text, _scanner.ResumeAnalysis);
        }
    }
}

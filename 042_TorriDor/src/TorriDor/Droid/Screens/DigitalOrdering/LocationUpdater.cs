/*
 * Receives fused location results, forwards each one to OnLocationUpdate, and lets a caller await
 * the next fix through GetLastLocation. IsFinding is true while such a wait is pending and is
 * cleared by a fix or by the 20 s timeout.
 */
using System;
using Android.Gms.Location;
using Android.Locations;
using SyveTor.Core.Logger;
using System.Threading.Tasks;
using System.Threading;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class LocationUpdater : LocationCallbackBase
    {
        public Action<LocationResult> OnLocationUpdate;
        public bool IsFinding { get; private set; }
        private TaskCompletionSource<Location> _tcs;
        private const int GetGeolocationTimeOut = 20000;
        
        public Task<Location> GetLastLocation()
        {
            IsFinding = true;
            var tcs = new TaskCompletionSource<Location>();
            _tcs = tcs;
            // After 20000 ms the token fires and completes the wait with null. ReferenceEquals
            // keeps an older request's timeout from clearing IsFinding for a newer wait.
            var ct = new CancellationTokenSource(GetGeolocationTimeOut).Token;
            ct.Register(() =>
            {
                LpLogger.LOG_W("Find current location time out");
                if (ReferenceEquals(_tcs, tcs))
                    IsFinding = false;
                tcs.TrySetResult(null);
            });
            return _tcs.Task;
        }
        
        public override void OnLocationResult(LocationResult result)
        {
            if (_tcs != null)
            {
                IsFinding = false;
                // Only the first result completes a pending wait. Later results and a timeout that
                // fires after the fix find the source already completed, so TrySetResult does
                // nothing.
                _tcs.TrySetResult(result?.LastLocation);
            }
            OnLocationUpdate?.Invoke(result);
        }
        
    }
}

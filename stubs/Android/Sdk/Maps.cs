// Stands in for Google Maps (Android.Gms.Maps and .Model): a map fragment whose map is ready on the
// UI loop; the map keeps its camera, padding and markers; it draws nothing but each marker's title
// in the fragment's view, where a tap is a tap on the marker.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Runtime;

namespace Android.Gms.Maps
{
	using Android.Gms.Maps.Model;

	public interface IOnMapReadyCallback : IJavaObject { void OnMapReady (GoogleMap googleMap); }

	public class SupportMapFragment : AndroidX.Fragment.App.Fragment
	{
		GoogleMap map;
		internal Android.Widget.FrameLayout Frame;
		public static SupportMapFragment NewInstance () { return new SupportMapFragment (); }
		public void GetMapAsync (IOnMapReadyCallback callback) { Android.Host.Device.Post (() => callback.OnMapReady (map ?? (map = new GoogleMap (this)))); }
		public override Android.Views.View OnCreateView (Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			Frame = new Android.Widget.FrameLayout (Context);
			map?.Draw ();
			return Frame;
		}
	}

	public class UiSettings : Java.Lang.Object
	{
		public bool MyLocationButtonEnabled { get; set; }
	}

	public class GoogleMap : Java.Lang.Object
	{
		public interface ICancelableCallback : IJavaObject
		{
			void OnCancel ();
			void OnFinish ();
		}

		public static class OnCameraMoveStartedListener
		{
			public const int ReasonGesture = 1;
		}

		public class MarkerClickEventArgs : EventArgs
		{
			public MarkerClickEventArgs (bool handled, Marker marker) { Handled = handled; Marker = marker; }
			public bool Handled { get; set; }
			public Marker Marker { get; }
		}

		public class MapClickEventArgs : EventArgs
		{
			public MapClickEventArgs (LatLng point) { Point = point; }
			public LatLng Point { get; }
		}

		public class CameraMoveStartedEventArgs : EventArgs
		{
			public CameraMoveStartedEventArgs (int reason) { Reason = reason; }
			public int Reason { get; }
		}

		readonly List<Marker> markers = new List<Marker> ();
		readonly SupportMapFragment fragment;
		public GoogleMap () { }
		internal GoogleMap (SupportMapFragment fragment) { this.fragment = fragment; }

		public UiSettings UiSettings { get; } = new UiSettings ();
		public bool MyLocationEnabled { get; set; }
		public CameraPosition CameraPosition { get; private set; } = new CameraPosition (new LatLng (0, 0), 2);
		public event EventHandler<MarkerClickEventArgs> MarkerClick;
		public event EventHandler<MapClickEventArgs> MapClick;
		public event EventHandler<CameraMoveStartedEventArgs> CameraMoveStarted;
		public event EventHandler CameraIdle;

		/// <summary>
		/// Padding is ignored here, while in Google Maps it moves the camera's centre and the map's
		/// controls inward.
		/// </summary>
		public void SetPadding (int left, int top, int right, int bottom) { }
		public Marker AddMarker (MarkerOptions options) { var m = new Marker (options); markers.Add (m); Draw (); return m; }
		public void Clear () { markers.Clear (); Draw (); }
		/// <summary>
		/// CameraIdle is raised at once and CameraMoveStarted never is, while Google Maps raises
		/// both around a move.
		/// </summary>
		public void MoveCamera (CameraUpdate update) { CameraPosition = update.Apply (CameraPosition); CameraIdle?.Invoke (this, EventArgs.Empty); }
		public void AnimateCamera (CameraUpdate update) { MoveCamera (update); }
		/// <summary>
		/// The camera jumps at once with no animation, any duration is ignored, and OnFinish
		/// follows on the UI loop.
		/// </summary>
		public void AnimateCamera (CameraUpdate update, ICancelableCallback callback) { MoveCamera (update); Android.Host.Device.Post (callback.OnFinish); }
		public void AnimateCamera (CameraUpdate update, int durationMs, ICancelableCallback callback) { AnimateCamera (update, callback); }
		/// A tap on a marker, as the device's user would make it.
		public void Tap (Marker marker) { MarkerClick?.Invoke (this, new MarkerClickEventArgs (false, marker)); }

		/// Each visible marker's title as a view in the map fragment's view.
		internal void Draw ()
		{
			var frame = fragment?.Frame;
			if (frame == null)
				return;
			frame.RemoveAllViews ();
			foreach (var marker in markers.Where (m => m.Visible)) {
				var view = new Android.Widget.TextView (frame.Context) { Text = marker.Title };
				view.Click += (s, e) => Tap (marker);
				frame.AddView (view);
			}
		}
	}

	public class CameraUpdate : Java.Lang.Object
	{
		readonly Func<CameraPosition, CameraPosition> apply;
		internal CameraUpdate (Func<CameraPosition, CameraPosition> apply) { this.apply = apply; }
		internal CameraPosition Apply (CameraPosition current) { return apply (current); }
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) { return new CameraUpdate (c => new CameraPosition (latLng, zoom)); }
		public static CameraUpdate NewCameraPosition (CameraPosition cameraPosition) { return new CameraUpdate (c => cameraPosition); }
		/// <summary>
		/// This centres on the bounds' midpoint and keeps the current zoom, while Google Maps picks
		/// the zoom that fits the bounds within the padding.
		/// </summary>
		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int padding) { return new CameraUpdate (c => new CameraPosition (bounds.Center, c.Zoom)); }
		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int width, int height, int padding) { return NewLatLngBounds (bounds, padding); }
	}

}

namespace Android.Gms.Maps.Model
{
	public sealed class LatLng : Java.Lang.Object
	{
		public LatLng (double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; }
		public double Longitude { get; }
	}

	public sealed class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds (LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
		public LatLng Southwest { get; }
		public LatLng Northeast { get; }
		public LatLng Center => new LatLng ((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

		public sealed class Builder : Java.Lang.Object
		{
			double south = double.MaxValue, west = double.MaxValue, north = double.MinValue, east = double.MinValue;
			public Builder Include (LatLng point)
			{
				south = Math.Min (south, point.Latitude); north = Math.Max (north, point.Latitude);
				west = Math.Min (west, point.Longitude); east = Math.Max (east, point.Longitude);
				return this;
			}
			public LatLngBounds Build () { return new LatLngBounds (new LatLng (south, west), new LatLng (north, east)); }
		}
	}

	public sealed class CameraPosition : Java.Lang.Object
	{
		public CameraPosition (LatLng target, float zoom) { Target = target; Zoom = zoom; }
		public LatLng Target { get; }
		public float Zoom { get; }

		public sealed class Builder : Java.Lang.Object
		{
			LatLng target = new LatLng (0, 0);
			float zoom;
			public Builder Target (LatLng value) { target = value; return this; }
			public Builder Zoom (float value) { zoom = value; return this; }
			/// <summary>
			/// Bearing is ignored, so every built position faces north.
			/// </summary>
			public Builder Bearing (float value) { return this; }
			public CameraPosition Build () { return new CameraPosition (target, zoom); }
		}
	}

	public sealed class BitmapDescriptor : Java.Lang.Object { }

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromBitmap (Bitmap image) { return new BitmapDescriptor (); }
	}

	public sealed class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }
		public string Title { get; private set; }
		public string Snippet { get; private set; }
		public float Alpha { get; private set; } = 1;
		public MarkerOptions SetPosition (LatLng position) { Position = position; return this; }
		public MarkerOptions SetTitle (string title) { Title = title; return this; }
		public MarkerOptions SetIcon (BitmapDescriptor icon) { return this; }
		public MarkerOptions SetAlpha (float alpha) { Alpha = alpha; return this; }
	}

	public sealed class Marker : Java.Lang.Object
	{
		internal Marker (MarkerOptions options) { Position = options.Position; Title = options.Title; Alpha = options.Alpha; }
		public LatLng Position { get; set; }
		public string Title { get; set; }
		public float Alpha { get; set; }
		public bool Visible { get; set; } = true;
		public Java.Lang.Object Tag { get; set; }
		public void SetIcon (BitmapDescriptor icon) { }
		public void ShowInfoWindow () { }
		/// <summary>
		/// Remove only hides the marker. It stays in the map's list, and its view stays shown until
		/// the next AddMarker or Clear redraws the map.
		/// </summary>
		public void Remove () { Visible = false; }
	}

	public sealed class MapStyleOptions : Java.Lang.Object
	{
		public MapStyleOptions (string json) { }
	}
}

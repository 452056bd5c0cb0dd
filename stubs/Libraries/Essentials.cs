// Stand-in for Xamarin.Essentials (device information, connectivity, preferences, main thread):
// the members the core calls, answered for a headless run on this machine.
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public static class Connectivity
    {
        /// <summary>
        /// The app reaches its server through the network stack of this machine, so access is
        /// there unless the Android stand-in's device has its network turned off; a request that
        /// fails still fails on its own.
        /// </summary>
        public static NetworkAccess NetworkAccess => AppContext.GetData("Android.Host.NetworkOff") is true ? NetworkAccess.None : NetworkAccess.Internet;
    }

    public struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string _name;

        private DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => _name == other._name;
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name;
        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    /// <summary>
    /// Held in memory for the run.
    /// </summary>
    public static class Preferences
    {
        private static readonly Dictionary<string, bool> Values = new Dictionary<string, bool>();

        public static bool Get(string key, bool defaultValue)
        {
            lock (Values)
            {
                return Values.TryGetValue(key, out var value) ? value : defaultValue;
            }
        }

        public static void Set(string key, bool value)
        {
            lock (Values)
            {
                Values[key] = value;
            }
        }
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action)
        {
            action();
        }
    }
}

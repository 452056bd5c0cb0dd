/*
 * Aspect attribute that moves each call of a marked method onto the main UI thread through
 * Xamarin.Essentials.
 */
using System;
using AspectInjector.Broker;
using SyveTor.Core.Logger;
using Xamarin.Essentials;

namespace SyveTor.Core.Utils
{
    [Aspect(Scope.Global)]
    [Injection(typeof(MainThreadAttribute))]
    [AttributeUsage(AttributeTargets.Method)]
    public class MainThreadAttribute : Attribute
    {
        public static readonly MainThreadAttribute Instance = new MainThreadAttribute();

        /// <summary>
        /// Around advice. When the device platform is unknown, the method runs at once on the
        /// calling thread. Otherwise it is queued with BeginInvokeOnMainThread, and this returns
        /// before the method runs. The method's return value is never passed back. Only exceptions
        /// from a direct run, or from queuing, reach the log here.
        /// </summary>
        [Advice(Kind.Around)]
        public object Handle(
            [Argument(Source.Target)] Func<object[], object> target,       // method to execute
            [Argument(Source.Arguments)] object[] args,                    // arguments collection
            [Argument(Source.Name)] string name,                           // method name
            [Argument(Source.ReturnType)] Type retType)                    // method return type
        {
            try
            {
                if (DeviceInfo.Platform == DevicePlatform.Unknown)
                {
                    target(args);
                    return null;
                }
                MainThread.BeginInvokeOnMainThread(() => target(args));
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("Call " + name, ex);
            }

            return null;
        }
    }
}

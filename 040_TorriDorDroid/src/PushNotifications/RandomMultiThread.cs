/*
 * Hands out random ints from one shared generator and locks each call, because System.Random is
 * not thread-safe.
 */
using System;

namespace TorriDor.Droid.PushNotifications
{
    public static class RandomMultiThread
    {
        private static readonly Random Getrandom = new Random(); 
        private static readonly object SyncLock = new object();

        public static int GetRandomInt()
        {
            lock (SyncLock)
            { 
                // The result always lies between 0 and Int32.MaxValue minus 1.
                return Getrandom.Next(Int32.MaxValue);
            }
        }
    }
}

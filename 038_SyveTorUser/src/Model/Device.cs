/*
 * Serializable device model with no state and an empty constructor.
 */
using System;
using SyveTor.Core;

namespace SyveTor.User.Model
{
    [Serializable]
    public class Device
    {
        public Device()
        {
        }
    }
}

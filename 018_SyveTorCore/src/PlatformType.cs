using System;
using SyveTor.Core.Tasks;
using System.Diagnostics.Contracts;
using SyveTor.Core.Services;
using System.Net.Http;
using SyveTor.Core.Utils;
using SyveTor.Core.Auth;
using Newtonsoft.Json;

namespace SyveTor.Core
{
    /// <summary>
    /// Type platform can be used in request and response.
    /// </summary>
    public enum PlatformType
    {
        /// <summary>
        /// Apple's iPhone platform
        /// </summary>
        iOS = 2,
        /// <summary>
        /// Google's Android platform
        /// </summary>
        Android = 1,
        WindowsPhone = 3,
        WINDOWS = WindowsPhone,
        Web = 4
    }
}

/*
 * Update severity; Polite is the default value, being first.
 */
using SyveTor.Core.Tasks;
using Newtonsoft.Json;

namespace SyveTor.Core.Model
{
    public enum UpdateType
    {
        Polite,
        Force
    }
}

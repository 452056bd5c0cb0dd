/*
 * Social networks the core distinguishes; Facebook is the zero value.
 */
namespace SyveTor.Core.Model
{
    public enum SocialNetworkType
    {
        Facebook,
        Instagram,
        Vk
    }
}

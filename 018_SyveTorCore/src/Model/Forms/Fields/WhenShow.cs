/*
 * When a form field appears, by launch or validation stage; Default is zero.
 */
namespace SyveTor.Core.Model.Forms.Fields
{
    public enum WhenShow
    {
        Default,
        FirstLaunch,
        SecondLaunch,
        AfterValidation
    }
}

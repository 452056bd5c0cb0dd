/*
 * Where a QR order came from: registration or an app clip.
 */
namespace SyveTor.DigitalOrdering
{
	public enum QrOrderSource
	{
		Registration,
		AppClip
	}
}

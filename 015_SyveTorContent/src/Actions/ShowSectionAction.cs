/*
 * Action that names a section by its inherited Id; Section is fetched from the content module on
 * first read and cached.
 */
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;

namespace SyveTor.Content.Actions
{
	public class ShowSectionAction : CommonAction
	{
		public ShowSectionAction()
		{
		}

		public ShowSectionAction(BundleAction bundleAction) : base(bundleAction)
		{
		}

		Section _section;

		public Section Section => _section ?? (_section = ContentModule.Instance.GetSection(Id));
	}
}

/*
 * Makes Newtonsoft serialize objects by their fields instead of their properties. It collects all
 * instance fields of the type plus the private fields declared on each base type, and marks each
 * one readable and writable. It also renames compiler backing fields of auto-properties to the
 * property name, so the JSON keys look like property names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SyveTor.Core.Cache
{
	public class FieldsContractResolver : DefaultContractResolver
	{
		protected override IList<JsonProperty> CreateProperties(System.Type type, MemberSerialization memberSerialization)
		{
			var jsonProperties = GetFields(type, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
				.Select(f => base.CreateProperty(f, memberSerialization)).ToList();
			jsonProperties.ForEach(p =>
			{
				p.Writable = true;
				p.Readable = true;

				p.PropertyName = FixPropertyName (p.PropertyName);
			});
			return jsonProperties;
		}


		private static string FixPropertyName(string name)
		{
			if (name.Contains ("<")) {
				// Example: <Id>k__BackingField becomes Id.
				return name.Replace ("<", "").Replace (">k__BackingField", "");
			}
			else
				return name;
		}				

		private static IEnumerable<FieldInfo> GetFields(System.Type targetType, BindingFlags bindingAttr)
		{
			List<MemberInfo> fieldInfos = new List<MemberInfo>(targetType.GetFields(bindingAttr));
			GetChildFields (fieldInfos, targetType, bindingAttr);
			return fieldInfos.Cast<FieldInfo>();
		}

		private static void GetChildFields(IList<MemberInfo> initialFields, System.Type targetType, BindingFlags bindingAttr)
		{
			while ((targetType = targetType.BaseType) != null)
			{
				// Type.GetFields does not return private fields declared on base types, so each
				// base type is walked and only its private fields are added.
				foreach (var field in targetType.GetFields(bindingAttr).Where(f => f.IsPrivate))
				{
					initialFields.Add(field);
				}
			}
		}
	}
}

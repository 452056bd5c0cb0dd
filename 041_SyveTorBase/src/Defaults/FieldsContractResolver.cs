/*
 * Makes Json.NET serialize and deserialize objects through their instance fields, public or
 * private, including private fields of base classes, instead of through their properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SyveTor.Base.Defaults
{
	public class FieldsContractResolver : DefaultContractResolver
	{
		/// <summary>
		/// Builds one JsonProperty per field found by GetFields, passing memberSerialization
		/// through to CreateProperty.
		/// </summary>
		protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
		{
			var properties = GetFields(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.Select(f => CreateProperty(f, memberSerialization)).ToList();
			properties.ForEach(p =>
			{
				// Forced on so that readonly fields and getter-only auto-property backing fields
				// are still filled on deserialization.
				p.Writable = true;
				p.Readable = true;
				//fix Readonly autoproperty names
				p.PropertyName = FixPropertyName(p.PropertyName);
			});
			return properties;
		}

		private static string FixPropertyName(string name)
		{
			// For example "<Name>k__BackingField" first becomes "Name>k__BackingField", then loses
			// the suffix, giving "Name"; names without "<" pass through unchanged.
			if (name.Contains("<"))
			{
				return name.Replace("<","").Replace(">k__BackingField", "");
			}

			return name;
		}

		private static IEnumerable<FieldInfo> GetFields(Type targetType, BindingFlags bindingAttr)
		{
			var fieldInfos = new List<MemberInfo>(targetType.GetFields(bindingAttr));
			GetChildFields(fieldInfos, targetType, bindingAttr);
			// Cast is required because list is a collection of MemberInfo
			return fieldInfos.Cast<FieldInfo>();
		}

		private static void GetChildFields(IList<MemberInfo> initialFields, Type targetType, BindingFlags bindingAttr)
		{
			// Starts at the immediate base type and stops after object, whose BaseType is null.
			while ((targetType = targetType.BaseType) != null)
			{
				// Collect fields declared in base classes as well.
				// Only private ones are new; the others the derived type already lists.
				var fields = targetType.GetFields(bindingAttr).Where(f => f.IsPrivate);
				foreach (var field in fields)
				{
					initialFields.Add(field);
				}
			}
		}
	}
}

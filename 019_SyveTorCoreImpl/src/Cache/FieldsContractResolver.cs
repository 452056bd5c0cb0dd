/*
 * Builds Json.NET contracts from a type's instance fields, public and non-public, taken from the
 * type and every base class, instead of from its properties. Each field is always both read and
 * written, and a backing-field name is shortened to its auto-property name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SyveTor.CoreImpl.Cache
{
    public class FieldsContractResolver : DefaultContractResolver
    {
        protected override IList<JsonProperty> CreateProperties(System.Type type, MemberSerialization memberSerialization)
        {
            // Fields declared on the type itself come first, then those of each base class in
            // turn.
            var fields = GetFields(type, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).ToList();
            var properties = (from f in fields
                              select CreateProperty(f, memberSerialization)).ToList();

            properties.ForEach(p =>
            {
                p.Writable = true;
                p.Readable = true;
                p.PropertyName = FixPropertyName(p.PropertyName);
            });

            return properties;
        }

        /// <summary>
        /// For example "&lt;Id&gt;k__BackingField" loses "&lt;" to become "Id&gt;k__BackingField",
        /// then loses the suffix to become "Id"; a name without "&lt;" is returned unchanged.
        /// </summary>
        static string FixPropertyName(string name)
        {
            if (name.Contains("<"))
            {
                return name.Replace("<", "").Replace(">k__BackingField", "");
            }

            return name;
        }

        static IEnumerable<FieldInfo> GetFields(System.Type targetType, BindingFlags bindingAttr)
        {
            var initialFields = new List<MemberInfo>(targetType.GetFields(bindingAttr | BindingFlags.DeclaredOnly));
            GetChildFields(initialFields, targetType, bindingAttr);
            return initialFields.Cast<FieldInfo>();
        }

        static void GetChildFields(IList<MemberInfo> initialFields, System.Type targetType, BindingFlags bindingAttr)
        {
            // Walks every base type up to object, so a field declared in a base class appears once,
            // at the level that declares it.
            while ((targetType = targetType.BaseType) != null)
            {
                // Asking each base type with DeclaredOnly is what reaches base-class private
                // fields, which reflection does not return when asked on the derived type.
                foreach (var fieldInfo in targetType.GetFields(bindingAttr | BindingFlags.DeclaredOnly))
                    initialFields.Add(fieldInfo);
            }
        }
    }
}

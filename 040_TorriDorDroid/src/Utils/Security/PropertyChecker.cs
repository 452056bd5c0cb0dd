/*
 * Reads Android system properties and reports those that match a fixed list of rules. Each
 * Property holds a name and either a null SeekValue or a substring the value must contain. A null
 * SeekValue means any non-empty value counts. CheckQEmuProps applies every rule through GetProp
 * and collects the matches.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Java.Lang;
using Java.Lang.Reflect;

namespace TorriDor.Droid.Utils.Security
{
    public class Property
    {
        public string Name { get; }
        public string SeekValue { get; }

        public Property(string name, string seekValue)
        {
            Name = name;
            SeekValue = seekValue;
        }
    }

    public class SystemPropertyChecker
    {
        /// <summary>
        /// Each name appears once and its two rule kinds exclude each other, so a property yields
        /// at most one entry.
        /// </summary>
        readonly Property[] _properties = new[] {
            new Property("init.svc.qemud", null),
            new Property("init.svc.qemu-props", null),
            new Property("qemu.hw.mainkeys", null),
            new Property("qemu.sf.fake_camera", null),
            new Property("qemu.sf.lcd_density", null),
            new Property("ro.bootloader", "unknown"),
            new Property("ro.bootmode", "unknown"),
            new Property("ro.hardware", "goldfish"),
            new Property("ro.kernel.android.qemud", null),
            new Property("ro.kernel.qemu.gles", null),
            new Property("ro.kernel.qemu", "1"),
            new Property("ro.product.device", "generic"),
            new Property("ro.product.model", "sdk"),
            new Property("ro.product.name", "sdk"),
            new Property("ro.serialno", null),
        };
        
        /// <summary>
        /// Calls SystemProperties.get(String) through Java reflection, passing the class as
        /// receiver of the static method; any Java exception yields null.
        /// </summary>
        string GetProp(Context context, string property)
        {
            try
            {
                var c = context.ClassLoader.LoadClass("android.os.SystemProperties");
                var m = c.GetMethod("get", Class.FromType(typeof(Java.Lang.String)));
                return (string)m.Invoke(c, new Java.Lang.Object[] { property });
            }
            catch (Java.Lang.Exception) { }
            return null;
        }
        
        public IList<Tuple<string, string>> CheckQEmuProps(Context context)
        {
            var list = new List<Tuple<string, string>>();
            foreach (var prop in _properties)
            {
                string propValue = GetProp(context, prop.Name);

                // An absent property comes back as "" rather than null, so an empty value is
                // treated as unset.
                if (prop.SeekValue == null && !string.IsNullOrEmpty(propValue))
                {
                    list.Add(Tuple.Create(prop.Name, propValue));
                }
                // Records the sought substring, not the full value: ro.hardware set to
                // goldfish_arm adds (ro.hardware, goldfish). The match is case-sensitive.
                if (prop.SeekValue != null && propValue != null && propValue.Contains(prop.SeekValue))
                {
                    list.Add(Tuple.Create(prop.Name, prop.SeekValue));
                }
            }
            return list;
        }
    }
}

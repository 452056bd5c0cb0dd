/*
 * After each public static method that this aspect is woven into returns, the method's parameter
 * names and argument values are gathered into a dictionary. That dictionary goes to
 * LpAnalytics.TrackMethod together with the declaring type's name and the method name. A
 * SkipAnalyticsAttribute on the method can either cancel the tracking or keep the names while
 * blanking the values.
 */
using AspectInjector.Broker;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SyveTor.Core.Analytics
{
    [Aspect(Scope.PerInstance)]
    [Injection(typeof(AnalyticsAttribute))]
    public class AnalyticsAttribute : Attribute
    {
        public static readonly AnalyticsAttribute Empty = new AnalyticsAttribute();

        [Advice(Kind.After, Targets = Target.Method | Target.Public | Target.Static)]
        public void OnEntry(
            [Argument(Source.Name)] string name,
            [Argument(Source.Type)] Type type,
            [Argument(Source.Metadata)] MethodBase metadata,
            [Argument(Source.Arguments)] object[] arguments)
        {
            var skipAnalyticsAttribute = metadata.GetCustomAttribute<SkipAnalyticsAttribute>();

            // A plain [SkipAnalytics] stops tracking here; with ArgumentNamesOnly set to true, the
            // call is still tracked below, but with null values.
            if (skipAnalyticsAttribute != null && !skipAnalyticsAttribute.ArgumentNamesOnly)
            {
                return;
            }

            var onlyArgument = skipAnalyticsAttribute != null && skipAnalyticsAttribute.ArgumentNamesOnly;
            var dict = new Dictionary<string, object>();
            var args = metadata.GetParameters();
            for (int i = 0; i < args.Length; i++)
            {
                var param = args[i];
                if (!param.IsOut)
                {
                    if (i >= arguments.Length)
                        break;
                    // Out parameters are left out, but i still advances so arguments[i] stays
                    // matched to args[i]. For example, Foo(a, out b, c) yields the keys a and c.
                    dict.Add(param.Name, onlyArgument ? null : arguments[i]);
                }
            }

            LpAnalytics.TrackMethod(type.Name, name, dict);
        }
    }
}

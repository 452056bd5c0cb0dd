/*
 * Aspect attribute that drops repeated calls to a marked method. Each method name gets a
 * MultiplyActionPreventer, and when the preventer refuses a call, the method is skipped and a
 * neutral value is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AspectInjector.Broker;
using SyveTor.Core.Logger;

namespace SyveTor.Core.Utils
{
    [Aspect(Scope.Global)]
    [Injection(typeof(MultiClickProtectAttribute))]
    [AttributeUsage(AttributeTargets.Method)]
    public class MultiClickProtectAttribute : Attribute
    {
        public static readonly MultiClickProtectAttribute Instance = new MultiClickProtectAttribute();

        /// <summary>
        /// Keyed by method name alone, so marked methods with the same name on different types
        /// share one preventer. The dictionary lives on the single global aspect instance.
        /// </summary>
        private readonly Dictionary<string, MultiplyActionPreventer> _multiplyActionProtector =
            new Dictionary<string, MultiplyActionPreventer>();

        [Advice(Kind.Around, Targets = Target.Method)]
        public object Handle(
            [Argument(Source.Target)] Func<object[], object> target,       // method to execute
            [Argument(Source.Arguments)] object[] args,                    // arguments collection
            [Argument(Source.Name)] string name,                           // method name
            [Argument(Source.ReturnType)] Type retType)                    // method return type
        {
            if (!_multiplyActionProtector.TryGetValue(name, out var multiplyActionProtector))
            {
                // Created on the first call to a method name, with 1500 as its argument.
                multiplyActionProtector = new MultiplyActionPreventer(1500);
                _multiplyActionProtector.Add(name, multiplyActionProtector);
            }

            if (!multiplyActionProtector.CanUse())
            {
                LpLogger.LOG_D("Double click protector activated for " + name);

                // Skipped async methods must still return a Task. Task<int> gets a finished task
                // holding 0, and a plain Task gets Task.CompletedTask.
                if (typeof(Task).IsAssignableFrom(retType))
                {
                    if (retType.IsConstructedGenericType)
                    {
                        // Hand back a completed Task<T> carrying the default value of T.
                        var resultType = retType.GetGenericArguments()[0];
                        var defaultValue = resultType.IsValueType ? Activator.CreateInstance(resultType) : null;
                        return typeof(Task).GetMethod("FromResult").MakeGenericMethod(resultType)
                            .Invoke(null, new[] { defaultValue });
                    }
                    else
                    {
                        return Task.CompletedTask;
                    }
                }
                return null;
            }

            return target(args);
        }
    }
}

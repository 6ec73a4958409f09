using System;
using System.Reflection;

namespace GarlaDor.Internal
{
    /// <summary>
    /// This class can only be used within wrapper assembly code.
    /// </summary>
    public static class WrapperDelegateHelper
    {
        /// <summary>
        /// This method can only be used within wrapper assembly code.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Instance"></param>
        /// <param name="MethodName"></param>
        /// <returns></returns>
        public static T CreateDelegate<T>(object Instance, string MethodName)
        {
            // The delegate's own Invoke signature gives the parameter types, so the lookup picks
            // the overload that matches T exactly.
            Type[] p_ParameterTypes = Array.ConvertAll(typeof(T).GetMethod("Invoke").GetParameters(), v => v.ParameterType);
            // Only public instance methods are found; if none matches, this is null and
            // CreateDelegate below throws.
            MethodInfo m_MethodInfo = Instance.GetType().GetMethod(MethodName, p_ParameterTypes);
            return (T)(object)System.Delegate.CreateDelegate(typeof(T), Instance, m_MethodInfo);
        }
    }
}

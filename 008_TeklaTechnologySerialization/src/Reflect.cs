using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Tekla.Technology.Serialization
{
    /// <summary>
    /// Contains utilities for easily getting information about methods and properties.
    /// </summary>
    internal static class Reflect
    {
        /// <summary>
        /// Gets information about a selected method.
        /// </summary>
        /// <example>
        /// MethodInfo m = Reflect.GetMethod(() => SimpleClass.DoStuffStatic());
        /// </example>
        public static MethodInfo GetMethod(Expression<Action> methodSelector)
        {
            // The lambda body must be a method call. Any other expression makes this cast throw.
            return ((MethodCallExpression)methodSelector.Body).Method;
        }

        /// <summary>
        /// Gets information about a selected method.
        /// </summary>
        /// <example>
        /// MethodInfo m = Reflect.GetMethod((SimpleClass s) => s.DoStuff());
        /// </example>
        public static MethodInfo GetMethod<T>(Expression<Action<T>> methodSelector)
        {
            return ((MethodCallExpression)methodSelector.Body).Method;
        }

        /// <summary>
        /// Gets information about a selected generic method.
        /// </summary>
        /// <example>
        /// MethodInfo m = Reflect.GetGenericMethod(() => myObject.DoOtherStuff&lt;int&gt;());
        /// </example>
        public static MethodInfo GetGenericMethod(Expression<Action> methodSelector)
        {
            // Returns the open definition: selecting DoOtherStuff<int> yields DoOtherStuff<T>. A
            // non-generic method throws here.
            return GetMethod(methodSelector).GetGenericMethodDefinition();
        }

        /// <summary>
        /// Gets information about a selected generic method of an object.
        /// </summary>
        /// <example>
        /// MethodInfo m = Reflect.GetGenericMethod((SimpleClass s) => s.GenericMethod&lt;int&gt;());
        /// </example>
        public static MethodInfo GetGenericMethod<T>(Expression<Action<T>> methodSelector)
        {
            return GetMethod(methodSelector).GetGenericMethodDefinition();
        }

        /// <summary>
        /// Gets information about a selected property.
        /// </summary>
        /// <example>
        /// PropertyInfo p = Reflect.GetProperty(() => myObject.IntProperty);
        /// </example>
        public static PropertyInfo GetProperty(Expression<Func<Object>> propertySelector)
        {
            // The selected member must be a property. A field passes GetMember but fails this
            // cast.
            return (PropertyInfo)GetMember(propertySelector);
        }

        /// <summary>
        /// Gets information about a selected property.
        /// </summary>
        /// <example>
        /// PropertyInfo p = Reflect.GetProperty((SimpleClass s) => s.IntProperty);
        /// </example>
        public static PropertyInfo GetProperty<T>(Expression<Func<T, Object>> propertySelector)
        {
            return (PropertyInfo)GetMember(propertySelector);
        }

        private static MemberInfo GetMember(Expression<Func<Object>> memberSelector)
        {
            // The body must be a member access, possibly boxed. Any other expression makes the cast throw.
            return ((MemberExpression)StripConvert(memberSelector.Body)).Member;
        }

        private static MemberInfo GetMember<T>(Expression<Func<T, Object>> memberSelector)
        {
            return ((MemberExpression)StripConvert(memberSelector.Body)).Member;
        }

        private static Expression StripConvert(Expression body)
        {
            UnaryExpression unary = body as UnaryExpression;
            return unary != null && unary.NodeType == ExpressionType.Convert ? unary.Operand : body;
        }
    }
}

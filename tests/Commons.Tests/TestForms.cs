using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;

namespace Commons.Tests
{
    /// <summary>
    /// Reflection helpers of the window tests: a form or control object without its constructor,
    /// and the designer fields and private methods the tests set and call on it.
    /// </summary>
    static class TestForms
    {
        public static T Bare<T>()
        {
            object o = FormatterServices.GetUninitializedObject(typeof(T));
            GC.SuppressFinalize(o);
            return (T)o;
        }

        public static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        public static object Call(Type t, object o, string method, params object[] args)
        {
            try
            {
                return t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}

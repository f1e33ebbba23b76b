using System;
using System.Reflection;

namespace SyvoDex.Common
{
    /// <summary>
    /// 对象复制
    /// </summary>
    public class StackClone
    {
        /// <summary>
        /// 复制出一个独立的新对象(逐个复制可读写的公共属性)
        /// </summary>
        public static T Clone<T>(T source)
        {
            // T needs a public parameterless constructor. Only properties of T are copied, not
            // extra ones of a derived runtime type.
            T copy = Activator.CreateInstance<T>();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                if (property.CanRead && property.CanWrite)
                {
                    // Shallow copy: reference values are assigned, so source and copy share any
                    // objects they point to.
                    property.SetValue(copy, property.GetValue(source, null), null);
                }
            }
            return copy;
        }
    }
}

/*
 * Converts a string to a requested type without throwing, giving back either a success flag and
 * result or a fallback value. The three generic overloads all lead into the Type-based TryParse.
 * That method first unwraps Nullable<T> to its underlying type, then picks Enum.Parse, the Guid
 * constructor or the matching primitive TryParse by TypeCode. Types outside those cases, string
 * included, get the input string back as the result with success reported.
 */
using System;

namespace SyvoDex
{
    public class ITryParse
    {
        ///<summary>
        ///执行 TryParse。
        ///将字符串转换为 T 类型，转换失败时返回 T 的默认值。
        ///<example>
        ///<code>
        ///	DateTime? dt=ITryParse.TryParse&lt;DateTime?&gt;("2009 12:23");
        ///	dt == null
        ///</code>
        ///</example>
        ///</summary>
        ///<returns>转换成功时为转换结果，否则为 T 的默认值。</returns>
        ///<param name="value">数字的字符串表示。</param>
        ///<typeparam name="T">值要转换成的类型</typeparam>
        public static T TryParse<T>(string value)
        {
            // Falls back to default(T), so a failure yields 0, false or null depending on T.
            return TryParse<T>(value, default(T));
        }

        ///<summary>
        ///执行 TryParse。
        ///将字符串转换为 T 类型，转换失败时返回 <paramref name="defaultValue"/>。
        ///<example>
        ///<code>
        ///	DateTime? dt=ITryParse.TryParse("2009 12:23", (DateTime?)DateTime.MinValue);
        ///	dt == DateTime.MinValue
        ///</code>
        ///</example>
        ///</summary>
        ///<returns>转换成功时为转换结果，否则为 <paramref name="defaultValue"/>。</returns>
        ///<param name="value">数字的字符串表示。</param>
        ///<param name="defaultValue">当解析失败后返回的默认值</param>
        ///<typeparam name="T">值要转换成的类型</typeparam>
        public static T TryParse<T>(string value, T defaultValue)
        {
            object result = null;

            try
            {
                // The try block also guards the (T) cast. For a type whose TypeCode lands in the
                // default branch other than string, for example int[], the string result fails the
                // cast, and defaultValue is returned.
                if (ITryParse.TryParse(typeof(T), value, out result))
                {
                    return (T)result;
                }
            }
            catch
            {
            }
            return defaultValue;
        }

        ///<summary>
        ///执行 TryParse。
        ///使用可空类型将各种数字、日期和枚举类型的转换结果作为左值传入到此方法内，
        ///如果此类型的转换成功，则将转换的类型赋值到传入左值，如果转换失败则将<paramref name="result"/>设为默认值并返回 false。
        ///<example>
        ///<code>
        ///	DateTime? dt;
        ///	bool ok=ITryParse.TryParse("2009 12:23", out dt);
        ///	dt == null
        ///</code>
        ///</example>
        ///</summary>
        ///<returns>
        ///如果 s 中包含有效的数字表示形式，则其范围对转换运算符 T 可表示范围内的一个数字，则为 true；否则为
        ///false。</returns>
        ///<param name="value">数字的字符串表示。</param>
        ///<param name="result">
        ///一个传出的输出参数，用于赋值转换的结果，当失败的时候将设置为默认值,这种设计与.NET的TryParse(string,out type)保持一致。
        ///</param>
        ///<typeparam name="T">值要转换成的类型</typeparam>
        public static bool TryParse<T>(string value, out T result)
        {
            object convert = null;
            // There is no try/catch here, so when the default branch returns a string that T
            // cannot hold, the (T) cast throws instead of returning false.
            if (ITryParse.TryParse(typeof(T), value, out convert))
            {
                // A boxed int unboxes directly to int?, so Nullable targets cast cleanly here.
                result = (T)convert;
                return true;
            }

            result = default(T);
            return false;
        }

        ///<summary>
        ///执行 TryParse。
        ///此方法使用类型参数来确定要将字符串值转换至的类型。
        ///</summary>
        ///<returns>
        ///如果 s 中包含有效的数字表示形式，则其范围对转换运算符 T 可表示范围内的一个数字，则为 true；否则为
        ///false。</returns>
        ///<param name="type">值要转换成的类型</param>
        ///<param name="value">数字的字符串表示。</param>
        ///<param name="result">
        ///一个传出的输出参数，用于赋值转换的结果，当失败的时候将设置为null,这种设计与.NET的TryParse(string,out type)保持一致。
        ///</param>
        public static bool TryParse(Type type, string value, out object result)
        {
            result = null;
            // A null string fails for every type, including types that would otherwise get the
            // string back.
            if (value == null)
                return false;

            // Nullable<T> is reduced to T so that int? parses like int; an empty or unparsable
            // string still fails rather than producing null. Example: typeof(int?) with "12"
            // yields a boxed 12 and true, while "" yields false.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {	//可空类型取其基础类型
                type = type.GetGenericArguments()[0];
            }

            object parse = null;
            bool success = false;

            if (type.IsEnum)
            {
                //枚举型
                try
                {
                    // The match is case-insensitive. Enum.Parse also accepts numeric strings, so
                    // "7" succeeds even if no member is defined as 7.
                    parse = Enum.Parse(type, value, true);
                    success = true;
                }
                catch { }
            }
            else if (type == typeof(System.Guid))
            {
                //Guid
                try
                {
                    // The Guid constructor throws on malformed text, and the empty catch leaves
                    // success false.
                    parse = new System.Guid(value);
                    success = true;
                }
                catch { }
            }
            else
            {
                //基础数据类型
                switch (Type.GetTypeCode(type))
                {
                    // Each primitive case calls that type's TryParse with the current culture. On
                    // failure, parse still holds the type's zero value, but success is false.
                    case TypeCode.Boolean:
                        bool valueBoolean;
                        success = bool.TryParse(value, out valueBoolean);
                        parse = valueBoolean;
                        break;
                    case TypeCode.Byte:
                        byte valueByte;
                        success = byte.TryParse(value, out valueByte);
                        parse = valueByte;
                        break;
                    case TypeCode.Char:
                        char valueChar;
                        success = char.TryParse(value, out valueChar);
                        parse = valueChar;
                        break;
                    case TypeCode.DateTime:
                        DateTime valueDateTime;
                        // Which date strings parse depends on the current culture's date formats.
                        success = DateTime.TryParse(value, out valueDateTime);
                        parse = valueDateTime;
                        break;
                    case TypeCode.Decimal:
                        decimal valueDecimal;
                        success = decimal.TryParse(value, out valueDecimal);
                        parse = valueDecimal;
                        break;
                    case TypeCode.Double:
                        double valueDouble;
                        success = double.TryParse(value, out valueDouble);
                        parse = valueDouble;
                        break;
                    case TypeCode.Int16:
                        short valueInt16;
                        success = short.TryParse(value, out valueInt16);
                        parse = valueInt16;
                        break;
                    case TypeCode.Int32:
                        int valueInt32;
                        // Example: "42" gives 42 and true; "4.2" or "99999999999" gives 0 and
                        // false, because int.TryParse rejects decimals and overflow.
                        success = int.TryParse(value, out valueInt32);
                        parse = valueInt32;
                        break;
                    case TypeCode.Int64:
                        long valueInt64;
                        success = long.TryParse(value, out valueInt64);
                        parse = valueInt64;
                        break;
                    case TypeCode.SByte:
                        sbyte valueSByte;
                        success = sbyte.TryParse(value, out valueSByte);
                        parse = valueSByte;
                        break;
                    case TypeCode.Single:
                        float valueSingle;
                        success = float.TryParse(value, out valueSingle);
                        parse = valueSingle;
                        break;
                    case TypeCode.UInt16:
                        ushort valueUInt16;
                        success = UInt16.TryParse(value, out valueUInt16);
                        parse = valueUInt16;
                        break;
                    case TypeCode.UInt32:
                        uint valueUInt32;
                        success = UInt32.TryParse(value, out valueUInt32);
                        parse = valueUInt32;
                        break;
                    case TypeCode.UInt64:
                        ulong valueUInt64;
                        success = UInt64.TryParse(value, out valueUInt64);
                        parse = valueUInt64;
                        break;
                    default:
                        // String, Object, DBNull and any other unlisted TypeCode get the raw
                        // string back with success true.
                        parse = value;
                        success = true;
                        break;
                }
            }
            // result is set even on failure: to the zero value for primitive types, or null for
            // enum and Guid.
            result = parse;
            return success;
        }
    }
}

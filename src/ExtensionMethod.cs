/*
 * String and enum helpers: stripping one leading zero, and mapping enum members to and from the
 * text of their DescriptionAttribute through reflection over the enum's fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Reflection;

namespace BraveTra.Common
{
    public static class ExtensionMethod
    {
        /// <summary>
        /// 去掉前置第一个0
        /// </summary>
        /// <param name="origString"></param>
        /// <returns></returns>
        public static string TrimFirstZero(this string origString)
        {
            // Exactly one zero goes: "07" gives "7", "007" gives "07", and "0" stays "0".
            if (origString.StartsWith("0") && origString.Length > 1)
            {
                return origString.Substring(1);
            }
            else
                return origString;
        }

        /// <summary>
        /// 将枚举转为描述
        /// </summary>
        public static string EnumToDesc(this Enum t)
        {
            string str = "";
            Type type = t.GetType();
            // GetField looks the member up by name, so t must be a single named member; the first
            // DescriptionAttribute wins, and a member without one gives an empty string.
            FieldInfo field = type.GetField(t.ToString());
            DescriptionAttribute[] attrs = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attrs.Length > 0)
            {
                str = attrs[0].Description;
            }

            return str;
        }

        /// <summary>
        /// 将描述转为枚举值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="desc"></param>
        /// <returns></returns>
        public static T DescToEnum<T>(this Enum t, string desc)
        {
            Type type = t.GetType();
            // t only supplies the enum type; fields are scanned in declaration order, the first
            // exact, case-sensitive description match wins, and no match returns default(T), for
            // an enum its zero value.
            FieldInfo[] fields = type.GetFields();

            foreach (FieldInfo field in fields)
            {
                DescriptionAttribute[] attrs = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);

                foreach (DescriptionAttribute dattr in attrs)
                {
                    if (dattr.Description == desc)
                    {
                        return (T)Enum.Parse(type, field.Name, true);
                    }
                }
            }

            return default(T);
        }
    }
}

/*
 * Extension method that turns any enum value into the text of its Description attribute, and falls
 * back to the value's name when there is none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ATRX3000Internal.Common
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommonFunc
    {
        /// <summary>
        /// 取得枚举值的Description，没有时返回枚举名称
        /// </summary>
        public static string GetEnumDiscriptionExtension(this Enum value)
        {
            // An undefined value such as 7, or a combination of flags, has a name that matches no
            // field, so field is null and the name itself is returned.
            FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }
}

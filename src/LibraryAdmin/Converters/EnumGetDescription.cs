/*
 * Extension method that gives an enum value its display text: the Description of the first custom
 * attribute on the value's field, or the value's own name when that field has no attributes.
 */
using System;

namespace LibraryAdmin.Converters
{
    public static class EnumGetDescription
    {
        public static string GetDescription(this Enum enumObj)
        {

            object[] attrs = enumObj.GetType().GetField(enumObj.ToString()).GetCustomAttributes(false);
            if (attrs.Length == 0)
            {
                return enumObj.ToString();
            }

            return (attrs[0] as System.ComponentModel.DescriptionAttribute).Description;
        }
    }
}

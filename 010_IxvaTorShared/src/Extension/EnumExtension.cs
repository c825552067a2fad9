/*
 * Reflection helpers that read attributes from the field behind an enum value and turn that value
 * into display text. GetAttributesOfType does the shared lookup: GetAttribute, GetDisplayName and
 * GetLocalizedTitle all call it. GetLocalizedTitle also reads the current
 * LocalizationInfo.UILanguage, so its result follows that setting.
 */
namespace IxvaTor.Shared.Extension
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using IxvaTor.Shared.Attribute;
    using IxvaTor.Shared.Localization;

    public static class EnumExtension
    {
        public static IEnumerable<T> GetAllValues<T>() where T : Enum
        {
            // Enum.GetValues returns a non-generic Array, so ConvertArrayToEnumerable casts each
            // element to T and collects it into a list.
            return Enum.GetValues(typeof(T)).ConvertArrayToEnumerable<T>();
        }

        public static T GetAttribute<T>(this Enum @enum) where T : System.Attribute
        {
            return @enum.GetAttributesOfType<T>().FirstOrDefault();
        }

        public static string GetDisplayName(this Enum @enum)
        {
            var displayAttribute = @enum.GetAttributesOfType<DisplayAttribute>().FirstOrDefault();
            return displayAttribute?.Name ?? string.Empty;
        }

        public static IEnumerable<T> GetAttributesOfType<T>(this Enum enumVal) where T : System.Attribute
        {
            // Looks up the member by the value's ToString name and takes the first match at index
            // 0. It reads only attributes declared directly on that member, because inherit is
            // false.
            var attributes = enumVal.GetType().GetMember(enumVal.ToString())[0].GetCustomAttributes(typeof(T), false);
            if (attributes.Count() == 0)
            {
                return Enumerable.Empty<T>();
            }

            var ret = attributes.Where(a => a is T).Select(a => (a as T));
            return ret;
        }

        public static string GetLocalizedTitle(this Enum enumVal)
        {
            var locAttributes = enumVal.GetAttributesOfType<LanguageLocalizationAttribute>();
            if (locAttributes.Any())
            {
                var uiLan = LocalizationInfo.UILanguage;
                // The first attribute whose Language equals the UI language wins. With no match,
                // or no such attributes at all, the enum member's name is returned.
                var locAttribute = locAttributes.FirstOrDefault(a => a.Language == uiLan);
                if (locAttribute != null)
                {
                    return locAttribute.Text;
                }
            }

            return enumVal.ToString();
        }
    }
}

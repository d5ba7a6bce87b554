/*
 * Builds lists and lookup maps from enum members that carry a non-blank DescriptionAttribute, and
 * caches the reflected results in two shared stores on EnumExtentions, keyed by a prefix plus the
 * enum's full name. GetTexts does the main work: it maps each trimmed description to its enum
 * value, and GetStrValueList and GetIntValueList turn that map into value/text pairs.
 * GetList(Type) keeps its own cache of int value and description pairs. GetList<TEnum> ignores
 * descriptions and converts every member name through ToEnum.
 */
using VelraTro.Model;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace System
{
    public static class EnumHelper
    {
        /// <summary>
        /// 获取枚举值的名称。
        /// </summary>
        /// <typeparam name="TEnum">枚举类型。</typeparam>
        public static string[] GetNames<TEnum>()
        {
            return Enum.GetNames(typeof(TEnum));
        }

        /// <summary>
        /// 获取指定枚举的常量值数组。
        /// </summary>
        /// <typeparam name="TEnum">枚举类型。</typeparam>
        public static Array GetValues<TEnum>()
        {
            return Enum.GetValues(typeof(TEnum));
        }

        /// <summary>
        /// 获取枚举值列表。
        /// </summary>
        /// <typeparam name="TEnum">枚举类型。</typeparam>
        public static List<ValueText<string>> GetStrValueList<TEnum>() where TEnum : struct
        {
            List<ValueText<string>> list = new List<ValueText<string>>();

            // Value is the member's name, because ToString on an enum value gives its name, and
            // Text is the description. For [Description(" item1 ")] Item1 = 1 the pair is Value
            // "Item1", Text "item1". If no member has a description, the list is empty, not null.
            var dictionary = GetTexts<TEnum>();
            if (dictionary != null)
            {
                // Pairs come out in the ConcurrentDictionary's enumeration order, which is not
                // tied to declaration order.
                foreach (var item in dictionary)
                {
                    list.Add(new ValueText<string>()
                    {
                        Value = item.Value.ToString(),
                        Text = item.Key
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// 获取枚举值列表。
        /// </summary>
        /// <typeparam name="TEnum">枚举类型。</typeparam>
        public static List<ValueText<int>> GetIntValueList<TEnum>() where TEnum : struct
        {
            List<ValueText<int>> list = new List<ValueText<int>>();

            var dictionary = GetTexts<TEnum>();
            if (dictionary != null)
            {
                foreach (var item in dictionary)
                {
                    // The name is parsed back to the boxed enum and unboxed to int, so Item1 = 1
                    // gives 1. The unbox works only for enums whose underlying type is int; any
                    // other underlying type throws InvalidCastException.
                    list.Add(new ValueText<int>()
                    {
                        Value = (int)Enum.Parse(typeof(TEnum), item.Value.ToString()),
                        Text = item.Key
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// 获取枚举值列表。
        /// 
        /// <example>
        /// <code>
        /// <![CDATA[
        /// public enum MyEnum
        /// {
        ///     [Description("item1")]
        ///     Item1,
        ///
        ///     [Description("item2")]
        ///     Item2
        /// }
        /// 
        /// EnumHelper.GetList(typeof(MyEnum)); // [Item1, Item2]
        /// ]]>
        /// </code>
        /// </example>
        /// 
        /// </summary>
        /// <param name="type">枚举类型。</param>
        public static List<ValueText> GetList(Type type)
        {
            List<ValueText> list = null;

            string cacheKey = "Enum_Type_List" + type.FullName;
            // The Count and ContainsKey checks let an empty store fall through to reflection
            // instead of failing on the indexer.
            if (EnumExtentions.EnumValueTextLists != null && EnumExtentions.EnumValueTextLists.Count > 0 && EnumExtentions.EnumValueTextLists.ContainsKey(cacheKey))
            {
                list = EnumExtentions.EnumValueTextLists[cacheKey];
            }

            if (list == null)
            {
                // For an enum, GetFields also returns the public instance field that holds the
                // underlying value. That field has no description, so it is skipped. A type with
                // no public fields returns null and is not cached.
                FieldInfo[] infoList = type.GetFields();
                if (infoList.Length > 0)
                {
                    list = new List<ValueText>();

                    foreach (FieldInfo sInfo in infoList)
                    {
                        var attribute = (DescriptionAttribute[])sInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);
                        var desAttribute = attribute.FirstOrDefault(m => m != null && !string.IsNullOrWhiteSpace(m.Description));

                        if (desAttribute != null && !string.IsNullOrWhiteSpace(desAttribute.Description))
                        {
                            // The int comes from parsing the field name and unboxing, so type must
                            // be an enum with an int underlying type. Unlike GetTexts, the
                            // description is stored untrimmed.
                            list.Add(new ValueText()
                            {
                                Value = (int)Enum.Parse(type, sInfo.Name),
                                Text = desAttribute.Description
                            });
                        }
                    }

                    // Empty lists are cached too, so later calls return them without reflecting
                    // again.
                    EnumExtentions.EnumValueTextLists[cacheKey] = list;
                }
            }

            return list;
        }

        /// <summary>
        /// 获取枚举值列表。
        /// 
        /// <example>
        /// <code>
        /// <![CDATA[
        /// public enum MyEnum
        /// {
        ///     [Description("item1")]
        ///     Item1,
        ///
        ///     [Description("item2")]
        ///     Item2
        /// }
        /// 
        /// EnumHelper.GetList<MyEnum>(); // [Item1, Item2]
        /// ]]>
        /// </code>
        /// </example>
        /// 
        /// </summary>
        public static List<TEnum> GetList<TEnum>()
        {
            List<TEnum> list = null;

            var names = GetNames<TEnum>();
            // The list is created lazily, so an enum with no names returns null rather than an
            // empty list. Members follow Enum.GetNames order, which is sorted by value.
            if (names != null && names.Length > 0)
            {
                foreach (string name in names)
                {
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        if (list == null)
                        {
                            list = new List<TEnum>();
                        }

                        list.Add(name.ToEnum<TEnum>());
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取枚举字典。
        /// </summary>
        /// <typeparam name="TEnum">枚举类型。</typeparam>
        public static ConcurrentDictionary<string, TEnum> GetTexts<TEnum>()
        {
            ConcurrentDictionary<string, TEnum> dictionary = null;

            Type type = typeof(TEnum);
            // The store holds values as object so that one store can serve every enum type. Each
            // call copies the cached map into a new typed dictionary, so changing the result
            // leaves the cache untouched.
            string cacheKey = "Enum_" + type.FullName;

            ConcurrentDictionary<string, object> dicTemp = null;

            if (EnumExtentions.EnumTextDictionary != null && EnumExtentions.EnumTextDictionary.Count > 0
                && EnumExtentions.EnumTextDictionary.ContainsKey(cacheKey))
            {
                dicTemp = EnumExtentions.EnumTextDictionary[cacheKey];
            }

            if (dicTemp == null)
            {
                FieldInfo[] infoList = type.GetFields();
                if (infoList.Length > 0)
                {
                    dicTemp = new ConcurrentDictionary<string, object>();

                    foreach (FieldInfo info in infoList)
                    {
                        var attributes = (DescriptionAttribute[])info.GetCustomAttributes(typeof(DescriptionAttribute), true);
                        var desAttribute = attributes.FirstOrDefault(m => m != null && !string.IsNullOrWhiteSpace(m.Description));
                        if (desAttribute != null && !string.IsNullOrWhiteSpace(desAttribute.Description))
                        {
                            // Keys are trimmed descriptions. TryAdd keeps the first field
                            // GetFields returns when two members share a description, so the other
                            // member is dropped.
                            dicTemp.TryAdd(desAttribute.Description.Trim(), info.Name.ToEnum<TEnum>());
                        }
                    }

                    // If two threads build the map at the same time, the later write replaces the
                    // earlier one.
                    if (!EnumExtentions.EnumTextDictionary.ContainsKey(cacheKey))
                    {
                        EnumExtentions.EnumTextDictionary.TryAdd(cacheKey, dicTemp);
                    }
                    else
                    {
                        EnumExtentions.EnumTextDictionary[cacheKey] = dicTemp;
                    }
                }
            }

            // An empty map, including an empty one from the cache, gives null, which is why both
            // list methods check for null.
            if (dicTemp != null && dicTemp.Count > 0)
            {
                dictionary = new ConcurrentDictionary<string, TEnum>();

                foreach (KeyValuePair<string, object> pair in dicTemp)
                {
                    if (!string.IsNullOrWhiteSpace(pair.Key) && pair.Value != null)
                    {
                        dictionary.TryAdd(pair.Key, (TEnum)pair.Value);
                    }
                }
            }

            return dictionary;
        }
    }
}

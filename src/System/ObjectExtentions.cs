/*
 * Supplies HasVal/IsEmpty checks for strings, Guids, dates, collections, dictionaries and
 * arbitrary values, plus a bool formatter and a recursive tree builder. Each IsEmpty is the
 * negation of the matching HasVal. The static type of the argument decides at compile time which
 * HasVal runs. For any type that has no dedicated overload, the generic HasVal<T> beats the object
 * overload, so the JSON-based check runs only for values typed as object.
 */
using VelraTro.Model;
using Microsoft.AspNetCore.Routing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace System
{
    public static class ObjectExtentions
    {
        #region Extentions - bool HasVal(this \<T\> helper)

        /// <summary>
        /// 判断指定的实例是否有值。
        /// 如果为string类型，IsNullOrWhiteSpace为false，并且Trim不等于Guid.Empty时则有值；
        /// 如果为Guid类型，不等于Guid.Empty值；
        /// 如果为DateTime类型，时间大于SqlDateTime.MinValue小于SqlDateTime.MaxValue则有值；
        /// 如果为复合类型(List、IDictionary)，Values.Count大于0则有值；
        /// 如果为其他类型，!Equals(default(T))则有值。
        /// </summary>
        public static bool HasVal(this string helper)
        {
            // The trimmed text is compared ordinally with the hyphenated all-zero Guid, so a
            // padded all-zero Guid reads as empty, while the braced form of the same Guid counts
            // as a value.
            return !helper.IsNullOrWhiteSpace() && !helper.Trim().Equals(Guid.Empty.ToString());
        }

        public static bool IsEmpty(this string helper)
        {
            return helper.IsNullOrWhiteSpace();
        }

        public static bool HasVal(this Guid helper)
        {
            return !helper.Equals(default);
        }

        public static bool HasVal(this Guid? helper)
        {
            return helper.HasValue && !helper.Equals(default(Guid));
        }

        public static bool IsEmpty(this Guid helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal(this DateTime helper)
        {
            // Only the date part is compared, and the bounds are strict. Any time on the
            // SqlDateTime minimum day reads as empty, as does default(DateTime), which lies below
            // the range. Any time on the maximum day counts as a value.
            return helper.Date > SqlDateTime.MinValue.Value && helper.Date < SqlDateTime.MaxValue.Value;
        }

        public static bool HasVal(this DateTime? helper)
        {
            // Unlike the non-nullable overload, this compares the full value including the time,
            // so a time after midnight on the minimum day counts as a value.
            return helper.HasValue && (helper > SqlDateTime.MinValue.Value && helper < SqlDateTime.MaxValue.Value);
        }

        public static bool IsEmpty(this DateTime helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<TItem>(this IEnumerable<TItem> helper)
        {
            if (helper != null)
            {
                // Each element goes through the generic HasVal<T>, so it counts only if it is
                // non-null and not the default for its type: [0, 0] and [null] are empty, while
                // [0, 5] has a value. Count walks the whole sequence.
                return helper.Count(m => m.HasVal()) > 0;
            }
            return false;
        }

        public static bool IsEmpty<TItem>(this IEnumerable<TItem> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<TItem>(this IList<TItem> helper)
        {
            if (helper != null)
            {
                return helper.Count(m => m.HasVal()) > 0;
            }
            return false;
        }

        public static bool IsEmpty<TItem>(this IList<TItem> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<TItem>(this Collection<TItem> helper)
        {
            if (helper != null)
            {
                return helper.Count(m => m.HasVal()) > 0;
            }
            return false;
        }

        public static bool IsEmpty<TItem>(this Collection<TItem> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<TItem>(this ICollection<TItem> helper)
        {
            if (helper != null)
            {
                return helper.Count(m => m.HasVal()) > 0;
            }
            return false;
        }

        public static bool IsEmpty<TItem>(this ICollection<TItem> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<TItem>(this List<TItem> helper)
        {
            if (helper != null)
            {
                return helper.Count(m => m.HasVal()) > 0;
            }
            return false;
        }

        public static bool IsEmpty<TItem>(this List<TItem> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<TKey, TValue>(this IDictionary<TKey, TValue> helper)
        {
            // One entry is enough. The values are not inspected, so a dictionary whose only value
            // is null still has a value.
            return helper != null && helper.Values.Count > 0;
        }

        public static bool IsEmpty<TKey, TValue>(this IDictionary<TKey, TValue> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<TValue>(this IDictionary<string, TValue> helper)
        {
            return helper != null && helper.Values.Count > 0;
        }

        public static bool IsEmpty<TValue>(this IDictionary<string, TValue> helper)
        {
            return !helper.HasVal();
        }

        public static bool IsEmpty(this IDictionary<string, string> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal(this IDictionary<string, string> helper)
        {
            return helper != null && helper.Values.Count > 0;
        }

        public static bool IsEmpty(this IDictionary<string, object> helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal(this IDictionary<string, object> helper)
        {
            return helper != null && helper.Values.Count > 0;
        }

        public static bool HasVal(this RouteValueDictionary helper)
        {
            return helper != null && helper.Count > 0;
        }

        public static bool IsEmpty(this RouteValueDictionary helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal<T>(this T helper)
        {
            // For value types this rejects the default, such as 0 or false. For reference types,
            // any non-null instance passes.
            return helper != null && !helper.Equals(default(T));
        }

        public static bool IsEmpty<T>(this T helper)
        {
            return !helper.HasVal();
        }

        public static bool HasVal(this object helper)
        {
            bool hasValue = helper != null && helper != DBNull.Value;
            if (hasValue)
            {
                // Because the options omit nulls and read-only properties, an object whose
                // writable properties are all null serializes to "{}" and reads as empty. A boxed
                // 0 serializes to "0" and counts as a value, unlike under HasVal<T>. Serializer
                // exceptions reach the caller.
                string modelStr = JsonSerializer.Serialize(helper, _jsonSerializerOptions);
                if (modelStr.Equals("{}") || modelStr.Equals("[]") || modelStr.Equals("[{}]"))
                {
                    hasValue = false;
                }
            }

            return hasValue;
        }

        public static bool IsEmpty(this object helper)
        {
            return !helper.HasVal();
        }
        #endregion

        /// <summary>
        /// 将 bool 值转为指定格式的字符串。
        /// </summary>
        /// <param name="value">要转的值。</param>
        /// <param name="format">格式。</param>
        public static string ToString(this bool value, string format)
        {
            if (!string.IsNullOrWhiteSpace(format))
            {
                // Pipes and spaces are trimmed from both ends first. A '|' found after index 0
                // then has text on both sides, so texts[1] always exists.
                format = format.Trim(new char[] { ' ', '|' });
            }

            if (!string.IsNullOrWhiteSpace(format) && format.IndexOf("|") > 0)
            {
                string[] texts = format.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // With "Yes|No", true gives "Yes" and false gives "No". "Yes||No" works the same
                // way because empty parts are removed. A format without an inner pipe falls back
                // to "True"/"False".
                if (!value)
                {
                    return texts[1];
                }
                return texts[0];
            }
            return value.ToString();
        }

        /// <summary>
        /// 将数据转换为树。
        /// </summary>
        public static IEnumerable<TItem> ToTree<TKey, TItem>(this IEnumerable<TItem> items, TKey parentId = default) where TItem : ITree<TKey, TItem>, IHierarchy<TKey>
        {
            // The method is lazy, and each Children is itself a lazy query. Enumerating Children
            // repeats the search and sets Children again on the items it yields.
            if (items.HasVal())
            {
                // object.Equals also matches null ids, so the roots are the items whose ParentId
                // equals the default of TKey: null for reference keys, 0 for numbers.
                foreach (TItem item in items.Where(m => object.Equals(m.ParentId, parentId)))
                {
                    var children = items.ToTree(item.Id);
                    // HasVal enumerates children, which runs the next level's recursion. A leaf
                    // gets null, not an empty sequence. Parent links must not form a cycle, or the
                    // recursion never ends.
                    item.Children = children.HasVal() ? children : null;
                    yield return item;
                }
            }
        }

        /// <summary>
        /// 将数据转换为树。
        /// </summary>
        public static IEnumerable<TItem> ToTree<TItem>(this IEnumerable<TItem> items, long parentId = 0) where TItem : ITree<long, TItem>, ITree<TItem>, IHierarchy<long>, IHierarchy
        {
            if (items.HasVal())
            {
                foreach (TItem item in items.Where(m => m.ParentId.Equals(parentId)))
                {
                    var children = items.ToTree(item.Id);
                    item.Children = children.HasVal() ? children : null;
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Omitting nulls and read-only properties decides what serializes as an empty "{}" in
        /// HasVal(object). Named floating-point literals let NaN or Infinity values serialize
        /// instead of throwing.
        /// </summary>
        private static readonly JsonSerializerOptions _jsonSerializerOptions = new JsonSerializerOptions()
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            IgnoreReadOnlyProperties = true,
            PropertyNameCaseInsensitive = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals
        };
    }
}

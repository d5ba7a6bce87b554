/*
 * Validates that a collection-valued property or field holds at least MinCount elements. IsValid
 * lets null and string values pass and walks any other IEnumerable only until MinCount items are
 * seen. Non-enumerable values are rejected with a separate message, and FormatErrorMessage builds
 * the too-few message from the display name and MinCount.
 */
using System.Collections;

namespace System.ComponentModel.DataAnnotations;

/// <summary>
/// 验证列表数量,如果是其他类型则验证不通过
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public sealed class MinCountAttribute : ValidationAttribute
{
    /// <summary>
    /// 最小数量
    /// </summary>
    public int MinCount { get; }

    /// <summary>
    /// 初始化 MinCountAttribute 的新实例
    /// </summary>
    /// <param name="minCount">指定的最小数量,不能小于0</param>
    /// <exception cref="ArgumentOutOfRangeException">当 minCount 小于0时抛出</exception>
    public MinCountAttribute(int minCount)
    {
        if (minCount < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(minCount), L.Get("MinCountLessThan0", @"最小数量不能小于0"));
        }
        MinCount = minCount;
    }

    /// <summary>
    /// 验证提供的列表是否有效
    /// </summary>
    /// <param name="value">要验证的列表对象</param>
    /// <param name="validationContext">验证上下文</param>
    /// <returns>验证结果，如果验证通过则返回 ValidationResult.Success，否则返回包含错误信息的 ValidationResult</returns>
    protected override ValidationResult? IsValid(object? value, ValidationContext? validationContext)
    {
        if (value == null)
            return ValidationResult.Success;

        // string 直接返回成功
        if (value is string)
            return ValidationResult.Success;

        if (value is IEnumerable enumerable)
        {
            int count = 0;
            // Enumeration breaks once count reaches MinCount; with MinCount 3 a list of 10 is read
            // only to its third item, while a list of 2 is read fully and ends with count 2, which
            // fails.
            var enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
                // 提前结束，不枚举完整个集合
                if (count >= MinCount)
                    break;
            }

            // With MinCount 0 this is never true, so every collection passes, including an empty
            // one.
            if (count < MinCount)
            {
                return new ValidationResult(FormatErrorMessage(validationContext?.DisplayName));
            }

            return ValidationResult.Success;
        }

        return new ValidationResult(string.Format(L.Get("NotCollectionType", @"{0} 不是集合类型"), validationContext?.DisplayName));
    }

    /// <summary>
    /// 格式化错误消息
    /// </summary>
    /// <param name="name">显示名称</param>
    /// <returns>格式化后的错误消息，包含显示名称和最小数量</returns>
    public override string FormatErrorMessage(string? name)
    {
        // Unlike the max-count attribute, a whitespace-only ErrorMessage falls back to the default
        // format here; {0} is the display name and {1} is MinCount.
        return !string.IsNullOrWhiteSpace(this.ErrorMessage)
            ? string.Format(this.ErrorMessage, name, MinCount)
            : string.Format(L.Get("MinCountErrorFormat", @"{0} 至少需要 {1} 个元素"), name, MinCount);
    }
}

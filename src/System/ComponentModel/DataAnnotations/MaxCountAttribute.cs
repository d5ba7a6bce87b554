/*
 * Validates that a collection-valued property or field holds no more than MaxCount elements.
 * IsValid lets null and string values pass. It counts any other IEnumerable item by item and stops
 * as soon as the limit is exceeded. Every non-enumerable value is rejected with a separate
 * message, and FormatErrorMessage builds the over-limit message from the display name and
 * MaxCount.
 */
using System.Collections;

namespace System.ComponentModel.DataAnnotations;

/// <summary>
/// 验证列表数量,如果是其他类型则验证不通过
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public sealed class MaxCountAttribute : ValidationAttribute
{
    /// <summary>
    /// 最大数量
    /// </summary>
    public int MaxCount { get; }

    /// <summary>
    /// 初始化 MaxCountAttribute 的新实例
    /// </summary>
    /// <param name="maxCount">允许的最大元素数量，不能小于0</param>
    /// <exception cref="ArgumentOutOfRangeException">当 maxCount 小于0时抛出</exception>
    public MaxCountAttribute(int maxCount)
    {
        // A limit of 0 is allowed and means only an empty collection passes.
        if (maxCount < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(maxCount), L.Get("MaxCountLessThan0", @"最大数量不能小于0"));
        }
        MaxCount = maxCount;
    }

    /// <summary>
    /// 验证集合是否满足最大数量要求
    /// </summary>
    /// <param name="value">要验证的值</param>
    /// <param name="validationContext">验证上下文</param>
    /// <returns>ValidationResult.Success 如果验证通过，否则返回包含错误信息的 ValidationResult</returns>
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
            // Counting stops at MaxCount + 1 items, so a large or unbounded sequence is never read
            // in full; with MaxCount 2, a list of 5 fails on its third item.
            foreach (var item in enumerable)
            {
                count++;

                // 超过最大数量直接返回失败
                if (count > MaxCount)
                {
                    return new ValidationResult(FormatErrorMessage(validationContext?.DisplayName));
                }
            }

            // 数量合法
            return ValidationResult.Success;
        }

        return new ValidationResult(string.Format(L.Get("NotCollectionType", @"{0} 不是集合类型"), validationContext?.DisplayName));
    }

    /// <summary>
    /// 格式化错误消息
    /// </summary>
    /// <param name="name">显示名称</param>
    /// <returns>格式化后的错误消息，包含显示名称和最大数量</returns>
    public override string FormatErrorMessage(string? name)
    {
        // A set ErrorMessage is used as a format with {0} as the display name and {1} as MaxCount;
        // a whitespace-only ErrorMessage still counts as set here, because only null or empty
        // falls back to the default text.
        return !string.IsNullOrEmpty(this.ErrorMessage)
            ? string.Format(this.ErrorMessage, name, this.MaxCount)
            : string.Format(L.Get("MaxCountErrorFormat", @"{0} 最多允许 {1} 个元素"), name, this.MaxCount);
    }
}

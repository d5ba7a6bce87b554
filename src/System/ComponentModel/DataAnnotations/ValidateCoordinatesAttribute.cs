/*
 * Checks that a Point holds a longitude in X within -180 to 180 and a latitude in Y within -90 to
 * 90, both inclusive; any value that is not a Point, null included, passes.
 */
namespace System.ComponentModel.DataAnnotations;

/// <summary>
/// 验证坐标
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class ValidateCoordinatesAttribute : ValidationAttribute
{
    /// <summary>
    /// 验证是否有效
    /// </summary>
    /// <param name="value">当前值</param>
    /// <param name="context">当前验证</param>
    /// <returns></returns>
    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        if (value is not Point p)
        {
            return ValidationResult.Success;
        }

        // 经度验证：有效范围 -180 到 180
        if (p.X < -180 || p.X > 180)
        {
            // Longitude is checked first, so a point out of range on both axes reports only the
            // longitude error.
            return new ValidationResult(L.Get("LongitudeOutOfValidRange", @"经度超出有效范围（-180 至 180）"));
        }

        // 纬度验证：有效范围 -90 到 90
        if (p.Y < -90 || p.Y > 90)
        {
            return new ValidationResult(L.Get("LatitudeOutOfValidRange", @"纬度超出有效范围（-90 至 90）"));
        }

        return ValidationResult.Success;
    }
}

/*
 * Factory methods that resolve a name or LanguageItem through L.Get and wrap the text in a
 * FailException or UnauthorizedException for the caller to throw.
 */
namespace System;

public static class LE
{

    #region Fail

    public static FailException Fail(string name, string? defaultText = null) => new(L.Get(name, defaultText));

    /// <summary>
    /// The int error code goes to FailException(int, string); the Fail overloads without a code end
    /// up with ErrorCode.Fail.
    /// </summary>
    public static FailException Fail(int errorCode, string name, string? defaultText = null) => new(errorCode, L.Get(name, defaultText));

    public static FailException Fail(LanguageItem item) => new(L.Get(item));

    public static FailException Fail(int errorCode, LanguageItem item) => new(errorCode, L.Get(item));

    /// <summary>
    /// Resolves the format and each argument separately before string.Format; for example a format
    /// resolving to "{0} missing" with one item resolving to "Name" gives "Name missing", which
    /// BusinessException's constructor passes through L.Get once more.
    /// </summary>
    public static FailException Fail(LanguageItem format, params LanguageItem[] args)
    {
        string formatValue = L.Get(format);
        object[] argValues = [.. args.Select(item => L.Get(item))];

        return new FailException(string.Format(formatValue, argValues));
    }

    public static FailException Fail(int errorCode, LanguageItem format, params LanguageItem[] args)
    {
        string formatValue = L.Get(format);
        object[] argValues = [.. args.Select(item => L.Get(item))];

        return new FailException(errorCode, string.Format(formatValue, argValues));
    }

    #endregion

    #region Unauthorized

    public static UnauthorizedException Unauthorized(string name, string? defaultText = null) => new(L.Get(name, defaultText));

    public static UnauthorizedException Unauthorized(LanguageItem item) => new(L.Get(item));

    public static UnauthorizedException Unauthorized(LanguageItem format, params LanguageItem[] args)
    {
        string formatValue = L.Get(format);
        object[] argValues = [.. args.Select(item => L.Get(item))];

        return new UnauthorizedException(string.Format(formatValue, argValues));
    }

    #endregion
}

using System.Globalization;

namespace GallaTor.Extensions;

public static class FormatExtensions
{
    /// <summary>
    /// string.Format with the invariant culture.
    /// </summary>
    public static string ToFormatInvariant(this string format, params object?[] args) =>
        string.Format(CultureInfo.InvariantCulture, format, args);

    /// <summary>
    /// The value written with a custom numeric format, in the invariant culture.
    /// </summary>
    public static string ToCustomString(this int value, string format) =>
        value.ToString(format, CultureInfo.InvariantCulture);
}

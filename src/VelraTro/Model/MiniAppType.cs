/*
 * A string value naming a mini-app type, built the same way as AppType: blank input throws, the
 * text is upper-cased, and equality ignores case. Its two predefined instances match two of
 * AppType's.
 */
namespace VelraTro.Model
{
    public class MiniAppType : IEquatable<MiniAppType>
    {
        public static MiniAppType MemberCard = new(nameof(MemberCard));
        /// <summary>
        /// The stored text is TUIKER rather than the member name, and comparisons use that text.
        /// </summary>
        public static MiniAppType Seneschal = new("Tuiker");

        public string Type { get; } = string.Empty;

        public MiniAppType(string type)
        {
            if (string.IsNullOrWhiteSpace(type)) throw new ArgumentNullException(nameof(type));
            Type = type.ToUpper();
        }

        public bool Equals(MiniAppType other) => Type.Equals(other?.Type, StringComparison.OrdinalIgnoreCase);
        public override bool Equals(object obj) => obj is MiniAppType miniAppType && Equals(miniAppType);
        public override int GetHashCode() => Type.GetHashCode();

        public override string ToString() => Type.ToUpper().Trim();
        public static bool operator ==(MiniAppType left, MiniAppType right) => left is null ? right is null : left.Equals(right);
        public static bool operator !=(MiniAppType left, MiniAppType right) => !(left == right);
        public static implicit operator string(MiniAppType miniAppType) => miniAppType.ToString();
    }
}

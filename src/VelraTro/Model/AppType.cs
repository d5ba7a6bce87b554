/*
 * A string value naming an application type, compared without regard to case, with a few
 * predefined instances. The constructor rejects null or blank text with ArgumentNullException and
 * stores the text upper-cased, so new AppType("merchant") equals AppType.Merchant. Equals, ==, !=
 * and the implicit string conversion all work from that stored Type.
 */
namespace VelraTro.Model
{
    public class AppType : IEquatable<AppType>
    {
        public static AppType Merchant = new(nameof(Merchant));
        public static AppType Manage = new(nameof(Manage));
        public static AppType MemberCard = new(nameof(MemberCard));
        /// <summary>
        /// Seneschal's stored text is TUIKER, not its member name, so it equals new
        /// AppType("tuiker").
        /// </summary>
        public static AppType Seneschal = new("Tuiker");

        public string Type { get; } = string.Empty;

        public AppType(string type)
        {
            if (string.IsNullOrWhiteSpace(type)) throw new ArgumentNullException(nameof(type));
            Type = type.ToUpper();
        }

        /// <summary>
        /// The comparison is ordinal and ignores case. A null other gives false, because
        /// string.Equals with a null argument is false.
        /// </summary>
        public bool Equals(AppType other) => Type.Equals(other?.Type, StringComparison.OrdinalIgnoreCase);
        public override bool Equals(object obj) => obj is AppType appType && Equals(appType);
        public override int GetHashCode() => Type.GetHashCode();

        public override string ToString() => Type.ToUpper().Trim();
        public static bool operator ==(AppType left, AppType right) => left is null ? right is null : left.Equals(right);
        public static bool operator !=(AppType left, AppType right) => !(left == right);
        public static implicit operator string(AppType appType) => appType.ToString();
    }
}

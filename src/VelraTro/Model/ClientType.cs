/*
 * A string value naming the kind of client, compared without regard to case, with predefined
 * instances for the known clients. Blank text throws ArgumentNullException, and stored text is
 * upper-cased, so new ClientType("pc") equals ClientType.PC. ClientInfo creates instances from
 * request headers only after its own HasVal() check.
 */
namespace VelraTro.Model
{
    public class ClientType : IEquatable<ClientType>
    {
        public static ClientType WeChatSmall = new(nameof(WeChatSmall));
        public static ClientType PC = new(nameof(PC));
        public static ClientType Android = new(nameof(Android));
        public static ClientType IOS = new(nameof(IOS));

        public string Type { get; } = string.Empty;

        public ClientType(string type)
        {
            if (string.IsNullOrWhiteSpace(type)) throw new ArgumentNullException(nameof(type));
            Type = type.ToUpper();
        }

        public bool Equals(ClientType other) => Type.Equals(other?.Type, StringComparison.OrdinalIgnoreCase);
        public override bool Equals(object obj) => obj is ClientType clientType && Equals(clientType);
        public override int GetHashCode() => Type.GetHashCode();

        public override string ToString() => Type.ToUpper().Trim();
        /// <summary>
        /// == accepts null on either side: two nulls are equal, and one null against a value is
        /// not.
        /// </summary>
        public static bool operator ==(ClientType left, ClientType right) => left is null ? right is null : left.Equals(right);
        public static bool operator !=(ClientType left, ClientType right) => !(left == right);
        public static implicit operator string(ClientType clientType) => clientType.ToString();
    }
}

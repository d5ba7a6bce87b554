/*
 * Base shape of a token reply: access and refresh tokens, token type, ExpiresIn, and the issued
 * and expiry times.
 */
using System.ComponentModel;

namespace VelraTro.Model
{
    public abstract class BaseTokenResponse : IResponse, IEntity
    {
        public virtual string AccessToken { get; set; }

        /// <summary>
        /// DefaultValue("") only describes a default for serializers and tools. It doesn't
        /// initialize the property, which still starts as null.
        /// </summary>
        [DefaultValue("")]
        public virtual string RefreshToken { get; set; }

        public virtual string TokenType { get; set; }

        public virtual long ExpiresIn { get; set; }

        public virtual DateTime Issued { get; set; }

        public virtual DateTime Expires { get; set; }
    }
}

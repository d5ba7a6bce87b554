/*
 * Holds an access token issued for an external app, with its type, refresh token, issue time and
 * ExpiresIn lifetime.
 */
namespace VelraTro.Model
{
    public class ExternalAccessToken
    {
        public virtual string AppId { get; set; }
        public virtual string Type { get; set; }
        public virtual string AccessToken { get; set; }
        public virtual string RefreshToken { get; set; }
        public virtual DateTime Issued { get; set; }
        public virtual long ExpiresIn { get; set; }
    }
}

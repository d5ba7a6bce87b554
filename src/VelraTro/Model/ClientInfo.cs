/*
 * Reads the calling client's type, app type and version from a request, and a tagged User-Agent
 * takes precedence over the separate AppType, ClientType and Version headers. The constructor
 * first collects those three headers through GetHeader. If the User-Agent matches the pattern, it
 * replaces all three with the captured groups and removes the match from BrowserInfo. Only
 * non-blank values become ClientType, AppType and Version objects, and the rest stay null, as does
 * BrowserInfo when there is no User-Agent header.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;
using Microsoft.Net.Http.Headers;
using System.Text.RegularExpressions;

namespace VelraTro.Model
{
    public class ClientInfo
    {
        /// <summary>
        /// The pattern has the form "&lt;client&gt;/VelraTro.XVip.&lt;app&gt;/[v]&lt;version&gt;",
        /// case-insensitive. Example: "Mozilla/5.0 PC/VelraTro.XVip.Merchant/v1.2.3" captures PC,
        /// Merchant and 1.2.3.
        /// </summary>
        private static readonly Regex regex = new(@"(?<clientType>[\w\.]+)/VelraTro\.XVip\.(?<appType>[\w\.]+)/[v]?(?<version>(\d+(\.\d+)*))", RegexOptions.IgnoreCase);

        public ClientInfo(HttpRequest request)
        {
            var appType = GetHeader(request, "AppType")?.Trim();
            var clientType = GetHeader(request, "ClientType")?.Trim();
            var version = GetHeader(request, "Version")?.Trim();
            if (request.Headers.ContainsKey(HeaderNames.UserAgent))
            {
                request.Headers.TryGetValue(HeaderNames.UserAgent, out StringValues userAgent);
                BrowserInfo = StringValues.IsNullOrEmpty(userAgent) ? string.Empty : userAgent.ToString();
                var match = regex.Match(BrowserInfo);
                if (match.Success)
                {
                    appType = match.Groups["appType"].Value?.Trim();
                    clientType = match.Groups["clientType"].Value?.Trim();
                    version = match.Groups["version"].Value?.Trim();
                    // The remaining agent text is kept untrimmed, e.g. "Mozilla/5.0 " for the
                    // example above.
                    BrowserInfo = BrowserInfo.Replace(match.Value, string.Empty);
                }
            }

            if (clientType.HasVal()) ClientType = new(clientType);
            if (appType.HasVal()) AppType = new(appType);
            // System.Version needs two to four dot-separated numbers: a single number such as "2"
            // reads as 2.0, and a version that still does not parse stays null.
            version = version?.TrimStart('v', 'V').Trim();
            if (version.HasVal() && Version.TryParse(version.Contains('.') ? version : version + ".0", out var parsed)) Version = parsed;
        }

        private string GetHeader(HttpRequest request, string key)
        {
            return request.Headers.ContainsKey(key) && request.Headers.TryGetValue(key, out StringValues value) ? value.ToString() : null;
        }

        public virtual ClientType ClientType { get; private set; }
        public virtual AppType AppType { get; private set; }
        public virtual Version Version { get; private set; }
        public virtual string BrowserInfo { get; private set; }
    }
}

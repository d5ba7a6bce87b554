namespace Microsoft.Net.Http.Headers
{
    /// <summary>
    /// [DefaultHeaderNames]
    /// </summary>
    public static class DefaultHeaderNames
    {
        // 四个前缀分别代表了：
        // 	- X- 表示非标准的属性
        // 	- Proxy- 表示是和代理服务器相关
        // 	- Sec- 表示是和 HTTPS 相关
        // 	- WWW- 表示来源是 WWW

        /// <summary>
        /// 请求地址
        /// </summary>
        public const string OriginRequestUrl = "Origin-Request-Url";

        /// <summary>
        /// 地区代码
        /// </summary>
        public const string AreaCode = "Area-Code";

        /// <summary>
        /// 请求批次号
        /// </summary>
        public const string RequestBatchNo = "BatchNo";

        /// <summary>
        /// 请求Token
        /// </summary>
        public const string RequestToken = "Token";

        /// <summary>
        /// 客户端版本
        /// </summary>
        public const string ClientVersion = "Version";

        /// <summary>
        /// 客户端类型
        /// </summary>
        public const string ClientType = "ClientType";

        /// <summary>
        /// 应用类型
        /// </summary>
        public const string AppType = "AppType";

        /// <summary>
        /// 真实IP
        /// </summary>
        public const string RealIP = "X-Real-IP";

        /// <summary>
        /// 转发
        /// </summary>
        public const string ForwardedFor = "X-Forwarded-For";
    }
}

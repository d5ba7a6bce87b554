using System.ComponentModel;

namespace Microsoft.AspNetCore.Http
{
    /// <summary>
    /// 参数类型
    /// </summary>
    public enum ParameterType
    {
        /// <summary>
        /// 全部
        /// </summary>
        [Description("所有")]
        All = 0,

        /// <summary>
        /// 表头参数
        /// </summary>
        [Description("Header")]
        Header = 1,

        /// <summary>
        /// URI(Url?Query String)参数
        /// </summary>
        [Description("Query")]
        Query = 2,

        /// <summary>
        /// 表单参数
        /// </summary>
        [Description("Form")]
        Form = 3,

        /// <summary>
        /// 消息体(MessageBody/ContentBody)参数
        /// </summary>
        [Description("Body")]
        Body = 4
    }
}

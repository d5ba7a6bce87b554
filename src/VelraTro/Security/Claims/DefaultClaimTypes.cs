/*
 * Defines the string constants used as claim type identifiers for a signed-in account, such as its
 * access token, the agent, merchant, store and team it belongs to, its roles, and the app and
 * device it signed in from. Almost all values share one URI prefix and differ only in their last
 * segments: account properties sit under account, the teams an administrator manages sit under
 * manage, and app data sits under application. The last two constants sit outside that scheme: one
 * is a plain provider name rather than a URI, and the other uses a separate URI for the identity
 * provider claim.
 */
using System.Security.Claims;

namespace VelraTro.Security.Claims
{
    /// <summary>
    /// A static class of const strings, so each value is copied into every assembly that uses it
    /// when that assembly is compiled; changing a value therefore needs those assemblies rebuilt.
    /// Claims are found by comparing these strings, so a claim written under one value is not found
    /// under a new one. Each value must also stay distinct from the others, or two properties would
    /// be read as one claim. AccountClientId and AccountDeviceToken are in the application region
    /// but use the account path segment, so their region does not show their URI.
    /// </summary>
    public static class DefaultClaimTypes
    {
        /// <summary>
        /// Access Token
        /// </summary>
        public const string AccessToken = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/access_token";

        /// <summary>
        /// Access Token Type
        /// </summary>
        public const string AccessTokenType = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/access_token_type";

        #region account

        /// <summary>
        /// 账户所属管理员ID（如单片机所属管理员，游客门卡所属管理员或名片夹无管理员等）
        /// </summary>
        public const string AccountManagerId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/managerid";

        /// <summary>
        /// 账号所属代理商ID
        /// </summary>
        public const string AccountAgentId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/agentid";

        /// <summary>
        /// 账号所属代理商名称
        /// </summary>
        public const string AccountAgentName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/agentname";

        /// <summary>
        /// 账号所属商户ID
        /// </summary>
        public const string AccountMerchantId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/merchantid";

        /// <summary>
        /// 账号所属商户名称
        /// </summary>
        public const string AccountMerchantName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/merchantname";

        /// <summary>
        /// 账号所属企业ID
        /// </summary>
        public const string AccountEnterpriseId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/enterpriseid";

        /// <summary>
        /// 账号所属企业名称
        /// </summary>
        public const string AccountEnterpriseName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/enterprisename";

        /// <summary>
        /// 账号所属业主ID
        /// </summary>
        public const string AccountOwnerId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/ownerid";

        /// <summary>
        /// 账号所属业主名称
        /// </summary>
        public const string AccountOwnerName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/ownername";

        /// <summary>
        /// 账号所属公司ID
        /// </summary>
        public const string AccountCorpId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/corpid";

        /// <summary>
        /// 账号所属公司名称
        /// </summary>
        public const string AccountCorpName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/corpname";

        /// <summary>
        /// 账号所属项目ID
        /// </summary>
        public const string AccountProjectId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/projectid";

        /// <summary>
        /// 账号所属项目名称
        /// </summary>
        public const string AccountProjectName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/projectname";

        /// <summary>
        /// 账号所属分行ID
        /// </summary>
        public const string AccountBranchId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/branchid";

        /// <summary>
        /// 账号所属分行名称
        /// </summary>
        public const string AccountBranchName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/branchname";

        /// <summary>
        /// 账号所属地区ID
        /// </summary>
        public const string AccountDistrictId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/districtid";

        /// <summary>
        /// 账号所属地区名称
        /// </summary>
        public const string AccountDistrictName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/districtname";

        /// <summary>
        /// 账号所属组织结构ID
        /// </summary>
        public const string AccountStructureId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/structureid";

        /// <summary>
        /// 账号所属组织结构名称
        /// </summary>
        public const string AccountStructureName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/structurename";

        /// <summary>
        /// 账户所属战队ID
        /// </summary>
        public const string AccountTeamId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/teamid";

        /// <summary>
        /// 账户所属战队名称
        /// </summary>
        public const string AccountTeamName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/teamname";

        /// <summary>
        /// 管理员管理的战队ID集合
        /// </summary>
        public const string ManageTeamIds = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/manage/teamids";

        /// <summary>
        /// 管理员管理的战队名称集合
        /// </summary>
        public const string ManageTeamNames = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/manage/teamnames";

        /// <summary>
        /// 账户所属群ID
        /// </summary>
        public const string AccountGroupId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/groupid";

        /// <summary>
        /// 账户所属群名称
        /// </summary>
        public const string AccountGroupName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/groupname";

        /// <summary>
        /// 账户所属门店ID
        /// </summary>
        public const string AccountStoreId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/storeid";

        /// <summary>
        /// 账户所属门店名称
        /// </summary>
        public const string AccountStoreName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/storename";

        /// <summary>
        /// 账户员工ID
        /// </summary>
        public const string AccountEmployeeId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/employeeid";

        /// <summary>
        /// 账户员工姓名
        /// </summary>
        public const string AccountEmployeeName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/employeename";

        /// <summary>
        /// 账户类型
        /// </summary>
        public const string AccountType = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/type";

        /// <summary>
        /// 昵称（平台账户昵称、会员昵称或微信昵称）
        /// </summary>
        public const string AccountNickName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/nickname";

        /// <summary>
        /// 真实姓名（平台账户真实姓名或会员真实姓名）
        /// </summary>
        public const string AccountRealName = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/realname";

        /// <summary>
        /// 性别
        /// </summary>
        public const string AccountGender = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/gender";

        /// <summary>
        /// 头像（平台账户头像、会员头像或微信头像）
        /// </summary>
        public const string AccountAvatar = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/avatar";

        /// <summary>
        /// 微信OpenID
        /// </summary>
        public const string AccountOpenid = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/openid";

        /// <summary>
        /// 平台会员卡/名片/门卡ID
        /// </summary>
        public const string PlatformCardId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/platformcardid";

        /// <summary>
        /// 微信会员卡/名片/门卡ID
        /// </summary>
        public const string WeChatCardId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/wechatcardid";

        /// <summary>
        /// 账户安全标识
        /// </summary>
        public const string AccountSecurityStamp = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/securitystamp";

        /// <summary>
        /// 账户角色（角色名称列表）
        /// </summary>
        public const string AccountRoleNames = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/rolenames";

        /// <summary>
        /// 账户角色（角色ID列表）
        /// </summary>
        public const string AccountRoleIds = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/roleids";
        #endregion

        #region application

        /// <summary>
        /// 应用ID
        /// </summary>
        public const string ApplicationId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/application/appid";

        /// <summary>
        /// 登录设备ID
        /// </summary>
        public const string AccountClientId = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/clientid";

        /// <summary>
        /// 登录设备Token
        /// </summary>
        public const string AccountDeviceToken = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/devicetoken";

        /// <summary>
        /// 应用许可域
        /// </summary>
        public const string ApplicationScopes = "http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/application/scopes";
        #endregion

        // 摘自MVC声明类型
        /// <summary>
        /// Default identity provider
        /// </summary>
        public const string DefaultIdentityProvider = "ASP.NET Identity";

        /// <summary>
        /// Microsoft Acs Security Token Services
        /// </summary>
        public const string IdentityProvider = "http://schemas.microsoft.com/accesscontrolservice/2010/07/claims/identityprovider";
    }
}

/*
 * The profile of the signed-in account that is returned to clients. It holds nickname, login name,
 * phone, avatar and account type, plus the owner, project, participating company and team the
 * account belongs to, each as an id and a name. DisplayName attributes give each field's label,
 * and Avatar also carries AbsoluteUrl. The long id fields default to 0 when they are not set.
 */
using System.ComponentModel;

namespace VelraTro.Model
{
    /// <summary>
    /// AccountType is a free string. The codes PERSONNEL, CORP, OWNER and PLATFORM appear only in
    /// its DisplayName, so nothing here rejects other values. Abbreviation is the only property
    /// that isn't virtual.
    /// </summary>
    public class CurrentAccount : IResponse, IEntity
    {
        /// <summary>
        /// 昵称
        /// </summary>
        [DisplayName("昵称")]
        public virtual string NickName { get; set; }
        /// <summary>
        /// 登录账号
        /// </summary>
        [DisplayName("登录账号")]
        public virtual string AccountName { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        [DisplayName("手机号")]
        public virtual string Phone { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        [DisplayName("头像")]
        [AbsoluteUrl]
        public virtual string Avatar { get; set; }
        /// <summary>
        /// 账号类型（PERSONNEL：个人；CORP：参建公司；OWNER：产品所有者；PLATFORM：平台账户号）
        /// </summary>
        [DisplayName("账号类型（PERSONNEL：个人；CORP：参建公司；OWNER：产品所有者；PLATFORM：平台账户号）")]
        public virtual string AccountType { get; set; }
        /// <summary>
        /// 企业Id
        /// </summary>
        [DisplayName("企业Id")]
        public virtual long OwnerId { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        [DisplayName("头像")]
        public virtual string OwnerName { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        [DisplayName("项目Id")]
        public virtual long ProjectId { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [DisplayName("项目名称")]
        public virtual string ProjectName { get; set; }
        /// <summary>
        /// 项目简称
        /// </summary>
        [DisplayName("项目简称")]
        public string Abbreviation { get; set; }
        /// <summary>
        /// 参建公司Id
        /// </summary>
        [DisplayName("参建公司Id")]
        public virtual long CorpId { get; set; }
        /// <summary>
        /// 参建公司名称
        /// </summary>
        [DisplayName("参建公司名称")]
        public virtual string CorpName { get; set; }
        /// <summary>
        /// 班组Id
        /// </summary>
        [DisplayName("班组Id")]
        public virtual long TeamId { get; set; }
        /// <summary>
        /// 班组名称
        /// </summary>
        [DisplayName("班组名称")]
        public virtual string TeamName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
        public virtual string Notes { get; set; }
    }
}

/*
 * Carries paging and sort input, substituting defaults when PageIndex or PageSize is missing or
 * not positive.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Model.Request;

/// <summary>
/// 基础分页数据请求参数
/// </summary>
public class PagingRequest : IRequest
{
    private static int PAGE_MAX_SIZE = 0;

    /// <summary>
    /// 分页
    /// </summary>
    private int _pageindex = 1;

    /// <summary>
    /// 分页
    /// </summary>
    [DisplayName("分页号")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual int PageIndex
    {
        get
        {
            if (_pageindex <= 0) { return 1; }
            return _pageindex;
        }
        set => _pageindex = value;
    }

    /// <summary>
    /// 分页大小
    /// </summary>
    private int _pagesize = 0;

    /// <summary>
    /// 分页大小
    /// </summary>
    [DisplayName("分页大小")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual int PageSize
    {
        get
        {
            // Any size of zero or less except -1024 is swapped for the configured default, and
            // -1024 is returned as set; for example, 0 with no setting gives 15.
            if (_pagesize <= 0 && _pagesize != -1024) { return GetMaxPageSize(); }
            return _pagesize;
        }
        set => _pagesize = value;
    }

    /// <summary>
    /// 排序规则
    /// </summary>
    [DisplayName("排序规则")]
    public virtual IDictionary<string, OrderType>? Sort { get; set; }

    private static int GetMaxPageSize()
    {
        // Only a positive parsed pageMaxSize is cached in the static field; when the setting is
        // absent or invalid, PAGE_MAX_SIZE stays 0, the configuration is read again on every call
        // and 15 is returned.
        if (PAGE_MAX_SIZE == 0)
        {
            int _size = 0;
            var _setting = System.Configuration.ConfigurationManager.AppSettings.Get("pageMaxSize");
            if (!string.IsNullOrWhiteSpace(_setting))
            {
                _ = int.TryParse(_setting, out _size);
            }
            if (_size > 0)
            {
                PAGE_MAX_SIZE = _size;
            }
        }

        if (PAGE_MAX_SIZE <= 0) { return 15; }
        return PAGE_MAX_SIZE;
    }
}

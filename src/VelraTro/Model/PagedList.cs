/*
 * One page of items plus the counts needed to page through the rest. TotalPageCount is computed
 * from TotalItemCount and PageSize whenever PageSize is positive, and the stored value is used
 * only when it is not.
 */
namespace VelraTro.Model
{
    /// <inheritdoc cref="IPagedList"/>
    public class PagedList<TItem> : IPagedList<TItem>
    {
        /// <summary>
        /// Starts at 1, so a list without a page size reports one page until this value is set.
        /// </summary>
        private int _totalPageCount = 1;

        /// <summary>
        /// Gives an empty list with all counts 0, so TotalPageCount returns the stored 1.
        /// </summary>
        public PagedList() : this(new List<TItem>(), 0, 0, 0)
        { }

        public PagedList(IEnumerable<TItem> items, int totalItemCount, int pageSize, int pageIndex)
        {
            Items = items;
            TotalItemCount = totalItemCount;
            PageSize = pageSize;
            CurrentPageIndex = pageIndex;
        }

        /// <summary>
        /// 获取或设置当前页的数据项
        /// </summary>
        public virtual IEnumerable<TItem> Items { get; set; }

        /// <summary>
        /// 获取或设置所有页面的数据总数
        /// </summary>
        public virtual int TotalItemCount { get; set; }

        /// <summary>
        /// 获取或设置当前页大小（每页数据记录数）
        /// </summary>
        public virtual int PageSize { get; set; }

        /// <summary>
        /// 获取数据总页数
        /// </summary>
        public virtual int TotalPageCount
        {
            get
            {
                // Rounds up using decimal division: 25 items at 10 per page gives 3 pages, and 0
                // items gives 0.
                return PageSize <= 0 ? _totalPageCount : (int)Math.Ceiling((decimal)TotalItemCount / PageSize);
            }
            set
            {
                // The getter ignores this stored value while PageSize is greater than 0.
                _totalPageCount = value;
            }
        }

        /// <summary>
        /// 获取或设置当前页码
        /// </summary>
        public virtual int CurrentPageIndex { get; set; }
    }
}

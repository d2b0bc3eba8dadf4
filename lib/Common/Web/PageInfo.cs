using System;

namespace Fenroto.Common.Web
{
    /// <summary>A grid's page: its size and index (the offset is PageIndex * PageSize).</summary>
    [Serializable]
    public class PageInfo
    {
        public int PageSize { get; set; }
        public int PageIndex { get; set; }

        public PageInfo(int pageSize) : this(pageSize, 0)
        {
        }

        public PageInfo(int pageSize, int pageIndex)
        {
            PageSize = pageSize;
            PageIndex = pageIndex;
        }

        /// <summary>Moves an index past the last page of count rows (rows were deleted since it was saved) to that last page.</summary>
        public void KeepWithin(int count)
        {
            if (PageIndex * PageSize >= count) PageIndex = Math.Max(0, (count - 1) / PageSize);
        }
    }
}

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
    }
}

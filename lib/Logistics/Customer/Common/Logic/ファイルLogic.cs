using System.Linq;
using Fenroto.Common.Data;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class ファイルDAO
    {
        /// <summary>Asks for the file's bytes (they are always read with the row).</summary>
        public bool Getファイル { get; set; }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ファイルLogic
    {
        /// <summary>The file last stored for the layout (ファイル種別), with its user; null when there is none.</summary>
        public ファイルLVO Get最新ファイルLVO(string ファイル種別)
        {
            return GetファイルLVOList(new ファイルCVO { ファイル種別 = ファイル種別 }, new SortInfo("ファイル.更新日", SortOrderType.Desc), 1, 0, true,
                dao => dao.Join更新ユーザ(true)).FirstOrDefault();
        }
    }
}

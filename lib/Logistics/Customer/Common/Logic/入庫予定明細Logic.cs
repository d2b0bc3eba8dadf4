namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 入庫予定明細VO
    {
        /// <summary>The line's product: joined by Join商品, or the one chosen on the line pages.</summary>
        public 商品LVO 商品 { get { return Get<商品LVO>(); } set { Set(value); } }
    }

    public partial class 入庫予定明細CVO
    {
        public 商品CVO 商品 { get { return Get<商品CVO>(); } set { Set(value); } }
    }

    public partial class 入庫予定明細DAO
    {
        public 商品DAO Join商品(bool useLeftJoin = false, string alias = null) { return Join<商品DAO>(useLeftJoin, alias); }
    }
}

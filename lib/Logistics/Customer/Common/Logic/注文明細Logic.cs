/*
 * Lets an order-line query join its product and filter on the product's columns through the 商品
 * condition.
 */
namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 注文明細DAO
    {
        /// <summary>Joins the product into the VO's 商品.</summary>
        public 商品DAO Join商品(bool useLeftJoin = false, string alias = null) { return Join<商品DAO>(useLeftJoin, alias); }
    }

    public partial class 注文明細CVO
    {
        public 商品CVO 商品 { get { return Get<商品CVO>(); } set { Set(value); } }
    }
}

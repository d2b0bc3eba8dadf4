namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 関連商品キーワードDAO
    {
        /// <summary>Joins the keyword into the VO's 商品キーワード.</summary>
        public 商品キーワードDAO Join商品キーワード(bool useLeftJoin = false)
        {
            return Join<商品キーワードDAO>(useLeftJoin, null);
        }
    }
}

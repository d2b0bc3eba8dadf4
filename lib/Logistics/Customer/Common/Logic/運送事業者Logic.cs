namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 運送事業者DAO
    {
        /// <summary>Joins the customer's usage row into the VO's 利用運送事業者 (empty when the carrier is not used).</summary>
        public 利用運送事業者DAO LeftOuterJoin利用運送事業者()
        {
            return Join<利用運送事業者DAO>(true, null);
        }
    }
}

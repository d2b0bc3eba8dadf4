namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 注文荷届先VO
    {
        /// <summary>The recipient's customer on the order's 1:1 row too (返品Modify reads it); the LVO's join fills the same value.</summary>
        public 得意先LVO 得意先 { get { return Get<得意先LVO>(); } set { Set(value); } }
    }
}

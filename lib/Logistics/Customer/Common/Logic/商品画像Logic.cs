namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 商品画像DAO
    {
        /// <summary>Asks for the image bytes (ファイル大); the core reads every column, so they always come.</summary>
        public bool Getファイル大 { get; set; }
    }
}

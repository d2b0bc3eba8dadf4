namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 仕入先Logic
    {
        /// <summary>Deletes the supplier and its contacts.</summary>
        public void 削除(string 仕入先ID, object unused)
        {
            DeleteByPK(仕入先ID, unused, true);
        }
    }
}

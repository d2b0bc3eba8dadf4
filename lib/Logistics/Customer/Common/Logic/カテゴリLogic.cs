/*
 * Deletes a category through DeleteByPK with its ID.
 */
namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class カテゴリLogic
    {
        public void 削除(string カテゴリID)
        {
            DeleteByPK(カテゴリID);
        }
    }
}

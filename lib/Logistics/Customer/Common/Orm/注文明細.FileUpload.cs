// The columns the order sheet upload fills besides the order pages': the line's state, lot, expiry, serial and general fields.
using Fenroto.Common.Data.Generator.Value;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 注文明細VO
    {
        /// <summary>
        /// These members extend the same partial 注文明細VO that holds ステータスName, so they sit beside
        /// the Base注文明細VO columns and 注文明細LVO inherits them too; like every column they read and
        /// write through the row's Get/Set, not through fields.
        /// </summary>
        public StringValue 状態 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ロット { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 有効期限 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue シリアル { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Numbering carries on from 汎用1 to 汎用3 in Base注文明細VO, while the condition properties in
        /// 注文明細.cs stop at 汎用3.
        /// </summary>
        public StringValue 汎用4 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用5 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用6 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用7 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用8 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用9 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用10 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

// The columns the product sheet upload fills besides the product pages': sizes, display period, general fields.
using Fenroto.Common.Data.Generator.Value;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 商品VO
    {
        /// <summary>
        /// These are declared on 商品VO, not Base商品VO, so 商品LVO inherits them, but they sit apart
        /// from the base column list.
        /// </summary>
        public IntValue 最大注文数 { get { return Get<IntValue>(); } set { Set(value); } }
        /// <summary>
        /// The three sizes are StringValue, not numbers: they hold text as given, and numeric use
        /// needs parsing first.
        /// </summary>
        public StringValue サイズ縦 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue サイズ横 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue サイズ高 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// The display period is two separate DateTimeValue columns, a start and an end.
        /// </summary>
        public DateTimeValue 表示開始日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public DateTimeValue 表示終了日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// 管理期限 is a third DateTimeValue column in this part.
        /// </summary>
        public DateTimeValue 管理期限 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        /// <summary>
        /// 汎用1 to 汎用10 are ten string columns with no typed meaning in this code.
        /// </summary>
        public StringValue 汎用1 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用2 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用3 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用4 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用5 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用6 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用7 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用8 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用9 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 汎用10 { get { return Get<StringValue>(); } set { Set(value); } }
    }
}

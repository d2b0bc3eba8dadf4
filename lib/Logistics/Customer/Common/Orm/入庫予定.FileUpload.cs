// The columns the expected-receipt sheet upload fills besides the receipt pages': the file it came from and the general fields.
using Fenroto.Common.Data.Generator.Value;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    public partial class 入庫予定VO
    {
        /// <summary>
        /// These properties join 入庫予定VO through its partial declaration, whose base class
        /// Base入庫予定VO is named in 入庫予定.cs. Get and Set here are therefore BaseRow's, and 入庫予定LVO
        /// inherits all eleven properties.
        /// </summary>
        public StringValue ファイルID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// All ten 汎用 columns are StringValue, so each is held as text whatever form it had in the
        /// sheet.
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

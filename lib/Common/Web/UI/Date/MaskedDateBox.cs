using System;
using Fenroto.Common.Util;

namespace Fenroto.Common.Web.UI.Date
{
    /// <summary>A date input (yyyy/MM/dd); Value is null when it is empty or not a date.</summary>
    public class MaskedDateBox : System.Web.UI.WebControls.TextBox
    {
        public MaskedDateBox()
        {
            MaxLength = 10;
            Attributes["placeholder"] = "yyyy/MM/dd";
        }

        public DateTime? Value
        {
            get { return DateTimeUtil.GetDate(Text); }
            set { Text = value.HasValue ? value.Value.ToString("yyyy/MM/dd") : string.Empty; }
        }

        public bool HasValue
        {
            get { return Value.HasValue; }
        }
    }
}

namespace Fenroto.Common.Util.Exception
{
    /// <summary>An error the user can mend; its message is shown on the page.</summary>
    public class UserException : System.Exception
    {
        public UserException(string message) : base(message)
        {
        }
    }
}

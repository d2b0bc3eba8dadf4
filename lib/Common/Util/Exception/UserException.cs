namespace Fenroto.Common.Util.Exception
{
    /// <summary>A business rule refused the operation; the message is shown to the user.</summary>
    public class UserException : System.Exception
    {
        public UserException(string message) : base(message)
        {
        }
    }
}

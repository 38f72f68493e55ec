/*
 * RestException subtype thrown by AttemptScanStart when the server answers 401.
 */
namespace Client.Rest
{
    public class UnauthorizedException : RestException
    {
        public UnauthorizedException(string msg)
            : base(msg)
        {
        }
    }
}

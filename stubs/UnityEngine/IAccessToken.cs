// Stand-in for the sign-in package's access token: the sign-in service is not rebuilt here.
namespace Unity.Services.Authentication.Internal
{
    /// <summary>
    /// Hands the library the signed-in player's access token.
    /// </summary>
    public interface IAccessToken
    {
        /// <summary>
        /// The token, or null when no player is signed in.
        /// </summary>
        string AccessToken { get; }
    }

    /// <summary>
    /// Holds a token string given by the caller, in place of the sign-in service.
    /// </summary>
    public class StaticAccessToken : IAccessToken
    {
        public StaticAccessToken(string accessToken)
        {
            AccessToken = accessToken;
        }

        public string AccessToken { get; }
    }
}

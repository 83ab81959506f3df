using ArcInterfaces.Arcx;

namespace ArcShared.ExtensionMethods.Login
{
    public static class ArcLogInRespExt
    {
        /// <summary>
        /// The response as a node line: the call it logged in.
        /// </summary>
        public static object SerializeNode(this ArcLogInResp response)
        {
            return response.Call;
        }
    }
}

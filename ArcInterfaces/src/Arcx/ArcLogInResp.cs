namespace ArcInterfaces.Arcx
{
    /// <summary>
    /// A node's answer to a login: the call it logged in.
    /// </summary>
    public class ArcLogInResp
    {
        public string Call { get; set; }
    }
}

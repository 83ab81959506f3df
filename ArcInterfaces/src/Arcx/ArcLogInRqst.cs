namespace ArcInterfaces.Arcx
{
    /// <summary>
    /// A login to a node: the call the client logs in with.
    /// </summary>
    public class ArcLogInRqst
    {
        public string Call { get; set; }
    }
}

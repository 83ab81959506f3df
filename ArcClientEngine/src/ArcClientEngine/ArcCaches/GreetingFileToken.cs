namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// Type token only: the hidden-string calls pass it as their type argument.
    /// </summary>
    public sealed class GreetingFileToken
    {
    }
}

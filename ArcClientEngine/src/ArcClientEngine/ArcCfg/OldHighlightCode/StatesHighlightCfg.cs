namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
    /// <summary>
    /// State highlight settings; StatesCache uses the type only as the token of its file name.
    /// </summary>
    public sealed class StatesHighlightCfg
    {
    }
}

namespace ArcShared.DgvUtils
{
    /// <summary>
    /// Type tokens only: WwvWindow passes this type and ForecastToolTipToken as the typeof argument
    /// of hidden-string calls for WWV column texts.
    /// </summary>
    public static class WwvColumnTextToken
    {
        public sealed class ForecastToolTipToken
        {
        }
    }
}

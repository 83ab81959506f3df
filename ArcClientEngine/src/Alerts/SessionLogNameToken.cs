namespace Alerts
{
    // Type token only: a hidden-string call passes it as its type argument.
    internal sealed class SessionLogNameToken { }
}

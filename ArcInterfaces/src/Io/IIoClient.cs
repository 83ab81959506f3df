namespace ArcInterfaces.Io
{
    /// <summary>
    /// One text link: Send writes the text as given (no line end added), each line read arrives
    /// through OnRxEvent, and OnDisconnectEvent is raised once when the link ends from either side.
    /// </summary>
    public interface IIoClient
    {
        event OnIoClientRxEventHandler OnRxEvent;

        event OnIoClientDisconnectEventHandler OnDisconnectEvent;

        void Send(string text);

        void Disconnect();
    }
}

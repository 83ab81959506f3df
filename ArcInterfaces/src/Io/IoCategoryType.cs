/*
 * Splits I/O into client and server categories; Client is 0, Server 1.
 */
namespace ArcInterfaces.Io
{
    public enum IoCategoryType
    {
        Client,
        Server
    }
}

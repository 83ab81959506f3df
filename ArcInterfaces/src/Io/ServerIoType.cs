/*
 * Server I/O kinds, each with an explicit value from 0 to 6.
 */
namespace ArcInterfaces.Io
{
    public enum ServerIoType
    {
        Telnet = 0,
        ArxNode = 1,
        ArxClient = 2,
        PCxx = 3,
        AgwBpqTcp = 4,
        Arc4Active = 5,
        Arc4Passive = 6
    }
}

/*
 * Client I/O kinds, each pinned to an explicit integer from 0 to 7.
 */
namespace ArcInterfaces.Io
{
    public enum ClientIoType
    {
        Ar6Node = 0,
        Arc4Active = 1,
        Arc4Passive = 2,
        PCxx = 3,
        Telnet = 4,
        TelnetExtComment = 5,
        ReverseBeaconWeb = 6,
        Mirc = 7
    }
}

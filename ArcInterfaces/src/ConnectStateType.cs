/*
 * Lists connection kinds for nodes and users, with implicit values 0 to 8.
 */
namespace ArcInterfaces
{
    public enum ConnectStateType
    {
        ArxNode,
        ArxClient,
        TelnetUser,
        AgwBpqUser,
        PcxxNode,
        PcxxUser,
        Pc92Node,
        Pc92User,
        RcvOnly
    }
}

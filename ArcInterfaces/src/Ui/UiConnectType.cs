/*
 * UI connection kinds marked In or Out; implicit values run 0 to 9, and Unknown is 99.
 */
namespace ArcInterfaces.Ui
{
    public enum UiConnectType
    {
        Arc6NodeIn,
        Arc6NodeOut,
        Arc4NodeIn,
        Arc4NodeOut,
        PcxxNodeIn,
        PcxxNodeOut,
        Arc6ClientIn,
        TelnetIn,
        AgwBpqIn,
        SpotSuckerOut,
        Unknown = 99
    }
}

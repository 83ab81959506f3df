namespace ArcInterfaces.Io
{
    /// <summary>
    /// Where a device connects to or listens on.
    /// </summary>
    public interface IIoDeviceCfg
    {
        string Address { get; set; }

        int Port { get; set; }
    }
}

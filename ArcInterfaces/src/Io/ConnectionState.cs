/*
 * Connection states in declared order; implicit values run from 0 (Idle) to 3 (Connected).
 */
namespace ArcInterfaces.Io
{
    public enum ConnectionState
    {
        Idle,
        CallsignRequest,
        CallsignValidation,
        Connected
    }
}

/*
 * Declares callback signatures for trace and warning text, and the states of a POP3 connection.
 */
namespace EdysServices
{
    public delegate void TraceHandler(string TraceText);
    public delegate void WarningHandler(string WarningText, string Response);

    public enum Pop3ConnectionStateEnum
    {
        None,
        Disconnected,
        Authorization,
        Connected,
        Closed
    }
}

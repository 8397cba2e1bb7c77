/*
 * Lists three monitor kinds: default, application and last input.
 */
namespace Melralia.Browser.Monitor
{
    public enum MonitorType
    {
        DefaultMonitor,
        ApplicationMonitor,
        LastInputMonitor
    }
}

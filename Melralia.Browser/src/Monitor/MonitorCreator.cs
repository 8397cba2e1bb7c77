namespace Melralia.Browser.Monitor
{
    /// <summary>
    /// 감시자를 만든다. 이 프로그램 안의 입력만 볼 수 있으므로 모든 종류가 ApplicationMonitor 이다.
    /// </summary>
    public static class MonitorCreator
    {
        public static IInactivityMonitor CreateInstance(MonitorType type)
        {
            return new ApplicationMonitor();
        }
    }
}

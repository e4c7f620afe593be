/*
 * Stand-in for the Yandex.Metrica counter (Yandex.Metrica.dll), an analytics service that is not
 * rebuilt. Written from rentaDor's callers: App turns on crash reports and location tracking, starts
 * the counter with an application key and reports the exit; the screens report an event by name when
 * they open or a scan starts. It sends nothing: the settings are kept, the reports are dropped.
 */
namespace Yandex.Metrica
{
    public static class Counter
    {
        public static bool ReportCrashesEnabled { get; set; }

        public static bool TrackLocationEnabled { get; set; }

        public static void Start(uint applicationKey)
        {
        }

        public static void ReportEvent(string name)
        {
        }

        public static void ReportExit()
        {
        }
    }
}

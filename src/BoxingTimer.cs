/*
 * Singleton component whose nested Session class holds the string keys for the gym refresh and
 * limited-time offer timers.
 */
using Jalrinor.Excel.Json;
using Jalrinor.Excel;
using Jalrinor.Boxing.Utils;
using Jalrinor.Cs;

public class BoxingTimer : SingletonScript<BoxingTimer>
{
    public class Session
    {
        public const string gymRefresh = "00001";
        public const string limitedTimeOffer = "00002";
    }
}

/*
 * Static text helpers: regex filters that strip characters, time and number formatting for
 * display, and parsing of a comma-separated RGB string into a Unity Color.
 */
using System;
using UnityEngine;
using System.Text.RegularExpressions;

public class StringUtils
{

    public StringUtils()
    {
    }
    public static string OnlyLetter(string str)
    {
        string safeStr = Regex.Replace(str, "[^a-zA-Z]", string.Empty);
        return safeStr;
    }
    public static int OnlyInteger(string str)
    {
        string safeStr = Regex.Replace(str, "[^0-9]", string.Empty);
        // Signs are stripped, so the result is never negative; "a1b2" gives 12, while input
        // without digits leaves "" and int.Parse throws.
        return int.Parse(safeStr);
    }
    public static string Name(string str)
    {
        string safeStr = Regex.Replace(str, "[^a-zA-Z0-9]", string.Empty);
        return safeStr;
    }
    public static bool IsChinese(string str)
    {
        // True when any character falls in U+4E00 to U+9FA5.
        string p = "[\\u4e00-\\u9fa5]";
        return Regex.IsMatch(str, p);
    }
    public static string ToMinutes(float time)
    {

        // Convert.ToInt32 rounds a float to the nearest integer, halves to even.
        return ToMinutes(Convert.ToInt32(time));
    }

    public static string ToMinutesCountDown(float totalTime, float time)
    {

        return ToMinutes(Convert.ToInt32(totalTime - time));
    }
    public static string ToCountDown(float totalTime, float time)
    {
        return ToSeconds(Convert.ToInt32(totalTime - time));
    }

    public static string ToMinutes(int time)
    {
        // Only the minute and second parts are shown, so 3725 seconds becomes "02:05" with the
        // hour dropped.
        TimeSpan t = new TimeSpan(0, 0, time);
        string m = t.Minutes >= 10 ? t.Minutes.ToString() : "0" + t.Minutes.ToString();
        string s = t.Seconds >= 10 ? t.Seconds.ToString() : "0" + t.Seconds.ToString();
        return m + ":" + s;
    }
    public static string ToSeconds(int time)
    {
        return time >= 10 ? time.ToString() : "0" + time.ToString();

    }
    public static string ToPercent(float percent)
    {
        // P1 multiplies by 100 with one decimal: 0.256 gives "25.6 %" in the current culture's
        // format.
        return string.Format("{0:P1}", percent);
    }

    public static Color ToColor(string colorStr)
    {
        try
        {
            string[] lst = colorStr.Split(',');
            if (lst.Length == 3)
            {
                // "255,128,0" gives r 1, g about 0.5, b 0, alpha 1; any count other than three, or
                // an unparsable part, returns white.
                return new Color() { r = Convert.ToSingle(lst[0]) / 255f, g = Convert.ToSingle(lst[1]) / 255f, b = Convert.ToSingle(lst[2]) / 255f, a = 1 };
            }
        }
        catch (Exception)
        {
        }

        return Color.white;
    }
    public static string ToHours(double minutes)
    {

        // No zero padding: 125 minutes gives "2:5".
        return (int)(minutes / 60) + ":" + (int)(minutes % 60);
    }

    public static string AddComma(int value)
    {
        decimal deImpairment = decimal.Parse(value.ToString());
        // 1234567 gives "1,234,567", using the current culture's group separator.
        return deImpairment.ToString("#,##0");
    }

}

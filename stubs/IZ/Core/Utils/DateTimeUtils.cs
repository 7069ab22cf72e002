// Stand-in for the IZ framework's date helpers: time-zone names and day numbers in a time zone.
using System;

namespace IZ.Core.Utils;

public static class DateTimeUtils {
  public static string GetTimeZoneString(TimeZoneInfo zone) => zone?.Id ?? TimeZoneInfo.Utc.Id;

  public static TimeZoneInfo FindTimeZone(string timeZone) {
    if (string.IsNullOrWhiteSpace(timeZone)) return TimeZoneInfo.Utc;
    try {
      return TimeZoneInfo.FindSystemTimeZoneById(timeZone);
    } catch (Exception) {
      return TimeZoneInfo.Utc;
    }
  }

  /// <summary>The number of the (UTC) time's calendar day in the time zone, counted from 0001-01-01.</summary>
  public static uint GetDayNumber(this DateTime utc, string timeZone = null) {
    var local = TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), FindTimeZone(timeZone));
    return (uint)(local.Date.Ticks / TimeSpan.TicksPerDay);
  }
}

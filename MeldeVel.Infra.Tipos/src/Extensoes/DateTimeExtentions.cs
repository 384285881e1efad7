using System;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Whole-day bounds for date filters.
    /// </summary>
    public static class DateTimeExtentions
    {
        /// <summary>The day at 00:00:00.</summary>
        public static DateTime FirstHour(this DateTime data) => data.Date;

        /// <summary>The day at 23:59:59, the last second a whole-day filter takes in.</summary>
        public static DateTime LastHour(this DateTime data) => data.Date.AddDays(1).AddSeconds(-1);
    }
}

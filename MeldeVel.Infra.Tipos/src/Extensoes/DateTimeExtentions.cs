using System;

namespace MeldeVel.Infra.Tipos.Extensoes
{
    /// <summary>
    /// Whole-day bounds for date filters, Unix times for the web APIs, and calendar periods.
    /// </summary>
    public static class DateTimeExtentions
    {
        private static readonly DateTime InicioUnix = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>The day at 00:00:00.</summary>
        public static DateTime FirstHour(this DateTime data) => data.Date;

        /// <summary>The day at 23:59:59, the last second a whole-day filter takes in.</summary>
        public static DateTime LastHour(this DateTime data) => data.Date.AddDays(1).AddSeconds(-1);

        /// <summary>Seconds since 1970-01-01 UTC. The date is taken as local time unless
        /// <paramref name="zona"/> says it is already UTC.</summary>
        public static long ConverteDataEmSegundosUtcZona(this DateTime data, DateTimeKind zona = DateTimeKind.Local)
        {
            return (long)(ParaUtc(data, zona) - InicioUnix).TotalSeconds;
        }

        /// <summary>Milliseconds since 1970-01-01 UTC, with the same reading of the date.</summary>
        public static long ConverteDataEmMilesegundosUtcZona(this DateTime data, DateTimeKind zona = DateTimeKind.Local)
        {
            return (long)(ParaUtc(data, zona) - InicioUnix).TotalMilliseconds;
        }

        /// <summary>A Unix time in milliseconds as a date: in UTC when <paramref name="zona"/> is
        /// Utc, else in local time.</summary>
        public static DateTime ConverteMileSegundosUtcZonaParaData(this long milissegundos, DateTimeKind zona = DateTimeKind.Local)
        {
            var utc = InicioUnix.AddMilliseconds(milissegundos);
            return zona == DateTimeKind.Utc ? utc : utc.ToLocalTime();
        }

        /// <summary>The last day of the date's month (14 March gives 31 March).</summary>
        public static DateTime LastDayOfMonth(this DateTime data) => new DateTime(data.Year, data.Month, DateTime.DaysInMonth(data.Year, data.Month));

        /// <summary>Quarter of the year, 1 to 4.</summary>
        public static int ObterTrimestre(this DateTime data) => (data.Month - 1) / 3 + 1;

        /// <summary>Half of the year, 1 or 2.</summary>
        public static int ObterSemestre(this DateTime data) => data.Month <= 6 ? 1 : 2;

        private static DateTime ParaUtc(DateTime data, DateTimeKind zona)
        {
            return zona == DateTimeKind.Utc
                ? DateTime.SpecifyKind(data, DateTimeKind.Utc)
                : DateTime.SpecifyKind(data, DateTimeKind.Local).ToUniversalTime();
        }
    }
}

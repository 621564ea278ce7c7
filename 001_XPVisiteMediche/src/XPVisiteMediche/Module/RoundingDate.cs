using System;

namespace XPVisiteMediche.Module
 {
	public static class RoundingDate
	{
        /// <summary>
        ///  Arrotondamento ai multipli di riferimento
        /// eg. date = date.RoundUp(TimeSpan.FromMinutes(15));
        /// </summary>
        public static DateTime RoundUp(this DateTime dt, TimeSpan d)
        {
            // Ticks to the next multiple, or 0 when already aligned. 10:07 with 15 minutes gives 8
            // minutes. d must be positive.
            var modTicks = (d.Ticks - dt.Ticks % d.Ticks) % d.Ticks;
            return new DateTime(dt.Ticks + modTicks);
        }
        /// <summary>
        /// Arrotondamento al multiplo successivo, al multiplo precedente se la differenza supera il riferimento meno la tolleranza
        /// eg. date = date.RoundUpTolleranza(TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(5));
        /// </summary>
        public static DateTime RoundUpTolleranza(this DateTime dt, TimeSpan d, TimeSpan tolleranza)
        {
            var modTicks = (d.Ticks - dt.Ticks % d.Ticks) % d.Ticks;

            var diff = CALHelperClass.CALMinutesBetween(dt, new DateTime(dt.Ticks + modTicks));
            // Uses TotalMinutes. 15 and 5 minutes give a threshold of
            // 10.
            if (diff >= d.TotalMinutes - tolleranza.TotalMinutes)
                return RoundDown(dt, d);

            return new DateTime(dt.Ticks + modTicks);
        }

        /// <summary>
        /// Arrotondamento al multiplo precedente
        /// eg. dt = dt.RoundDown(TimeSpan.FromMinutes(15));
        /// </summary>
        public static DateTime RoundDown(this DateTime dt, TimeSpan d)
        {
            var delta = dt.Ticks % d.Ticks;
            return new DateTime(dt.Ticks - delta);
        }
        /// <summary>
        /// Arrotondamento al multiplo precedente, al multiplo successivo in base alla tolleranza
        /// eg. dt = dt.RoundDownTolleranza(TimeSpan.FromMinutes(15), TimeSpan.FromMinutes(5));
        /// </summary>
        public static DateTime RoundDownTolleranza(this DateTime dt, TimeSpan d, TimeSpan tolleranza)
        {

            var delta = dt.Ticks % d.Ticks;

            var diff = CALHelperClass.CALMinutesBetween(dt, new DateTime(dt.Ticks - delta));
            // The threshold is tolleranza minus d, so it is negative when the tolerance is
            // smaller. 5 and 15 give -10.
            if (diff <= tolleranza.TotalMinutes-d.TotalMinutes)
                return RoundUp(dt, d);

            return new DateTime(dt.Ticks - delta);
        }

        /// <summary>
        /// Arrotondamento al multiplo più vicino
        /// eg. date = date.RoundToNearest(TimeSpan.FromMinutes(15));
        /// </summary>
        public static DateTime RoundToNearest(this DateTime dt, TimeSpan d)
        {
            var delta = dt.Ticks % d.Ticks;
            // Exactly half a step rounds down: 10:07:30 with 15 minutes gives 10:00.
            bool roundUp = delta > d.Ticks / 2;
            if (roundUp)
                return RoundUp(dt, d);
            return RoundDown(dt, d);
        }

        public static DateTime CambiaGiornoNelMeseAData(this DateTime dt, int numeroGiorno)
        {
            // Seconds and milliseconds are dropped. A day outside the month throws.
            return new DateTime(dt.Year, dt.Month, numeroGiorno, dt.Hour, dt.Minute,0);
        }
    }
}

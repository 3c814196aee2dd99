using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents a light weight value type to represent two date time values in UTC format.
    /// </summary>
    [Serializable]
    [DataContract(Name = "TimeRange")]
    public struct TimeRange
    {
        /// <summary>
        /// Gets the start time of date time range.
        /// </summary>
        [DataMember(Name = "From")]
        public DateTime From { get; private set; }

        /// <summary>
        /// Gets the end time of date time range.
        /// </summary>
        [DataMember(Name = "To")]
        public DateTime To { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TimeRange"/> structure.
        /// </summary>
        /// <param name="dateFrom">The start date of the range. If not speciifed in UTC format, then it will converted to UTC format.</param>
        /// <param name="dateTo">The end date of the range. If not specified in UTC format, then it will be converted to UTC format.</param>
        private TimeRange(DateTime dateFrom, DateTime dateTo)
        {
            this.From = dateFrom.Kind == DateTimeKind.Utc ? dateFrom : dateFrom.ToUniversalTime();
            this.To = dateTo.Kind == DateTimeKind.Utc ? dateTo : dateTo.ToUniversalTime();
        }

        /// <summary>
        /// Gets a date time range specified by <paramref name="lastTimeSpan"/> parameter that specifies the offset from current date/time.
        /// </summary>
        /// <param name="lastTimeSpan">The offset of time range from current date/time.</param>
        /// <returns>The TimeRange object.</returns>
        public static TimeRange Last(TimeSpan lastTimeSpan)
        {
            DateTime dateTimeTo = DateTime.UtcNow;
            return new TimeRange(dateTimeTo - lastTimeSpan, dateTimeTo);
        }

        /// <summary>
        /// Gets a date time range specified by <paramref name="dateFrom"/> and <paramref name="dateTo"/> parameters.
        /// </summary>
        /// <param name="dateFrom">The start time of the range.</param>
        /// <param name="dateTo">The end time of the range.</param>
        /// <returns>The TimeRange object.</returns>
        public static TimeRange Range(DateTime dateFrom, DateTime dateTo)
        {
            return new TimeRange(dateFrom, dateTo);
        }

        /// <summary>
        /// Gets a date time range by from <see cref="DateTime.MinValue"/> to <see cref="DateTime.MaxValue"/>.
        /// </summary>
        /// <returns>The TimeRange object.</returns>
        public static TimeRange All()
        {
            return new TimeRange(DateTime.SpecifyKind(DateTime.MinValue, DateTimeKind.Utc), DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc));
        }
    }
}

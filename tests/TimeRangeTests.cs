/*
 * Checks that each TimeRange factory gives UTC bounds. Last ends at the current UTC time and spans
 * the given length, Range converts a local start to UTC and keeps a UTC end, and All spans the
 * whole DateTime range.
 */
using System;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class TimeRangeTests
    {
        [Fact]
        public void RangesAreKeptInUtc()
        {
            // Read before Last is called so the range's end can be bracketed between two UTC clock
            // readings.
            var before = DateTime.UtcNow;
            var last = TimeRange.Last(TimeSpan.FromHours(2));
            var local = new DateTime(2026, 6, 1, 12, 0, 0, DateTimeKind.Local);
            var utc = new DateTime(2026, 6, 2, 12, 0, 0, DateTimeKind.Utc);
            var range = TimeRange.Range(local, utc);
            var all = TimeRange.All();

            Assert.Equal(DateTimeKind.Utc, last.To.Kind);
            Assert.InRange(last.To, before, DateTime.UtcNow);
            Assert.Equal(TimeSpan.FromHours(2), last.To - last.From);
            // The local start must come back shifted to UTC, not merely relabelled.
            Assert.Equal(local.ToUniversalTime(), range.From);
            Assert.Equal(DateTimeKind.Utc, range.From.Kind);
            Assert.Equal(utc, range.To);
            Assert.Equal(DateTime.MinValue, all.From);
            Assert.Equal(DateTime.MaxValue, all.To);
            Assert.Equal(DateTimeKind.Utc, all.To.Kind);
        }
    }
}

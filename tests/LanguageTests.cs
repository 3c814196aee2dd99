/*
 * Checks how LanguageValue parses a lower-case language code with an optional hyphen and
 * upper-case country code. It also checks that Language maps only the bare English code to a
 * predefined instance and refuses other values.
 */
using System;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void LanguageValuesParseAndOnlyEnglishMaps()
        {
            var value = new LanguageValue("en-US");

            Assert.Equal("en", value.LanguageCode);
            Assert.Equal("US", value.CountryCode);
            // With no country part, CountryCode is the empty string rather than null.
            Assert.Equal("", new LanguageValue("fr").CountryCode);
            Assert.Equal(Language.English, Language.Create(new LanguageValue("en")));
            Assert.Equal("en", Language.English.ToString());
            // "en-US" does not map even though "en" does, so Language matches the whole value.
            Assert.False(Language.TryCreate(value, out _));
            Assert.Throws<ArgumentException>(() => Language.Create(new LanguageValue("fr")));
        }

        [Fact]
        public void MalformedLanguageValuesAreRejected()
        {
            Assert.Throws<ArgumentNullException>(() => new LanguageValue(null));
            // Each malformed case breaks one rule: a lower-case country, an upper-case language,
            // mixed case, and a third segment.
            Assert.Throws<ArgumentException>(() => new LanguageValue("en-us"));
            Assert.Throws<ArgumentException>(() => new LanguageValue("EN"));
            Assert.Throws<ArgumentException>(() => new LanguageValue("En-US"));
            Assert.Throws<ArgumentException>(() => (LanguageValue)"en-US-x");
        }

        [Fact]
        public void DeserializedLanguageValueIsParsedOnFirstRead()
        {
            // The parts are correct after deserialisation, and the value read back equals one
            // built directly.
            var read = TestData.RoundTrip(new LanguageValue("de-DE"));

            Assert.Equal("DE", read.CountryCode);
            Assert.Equal("de", read.LanguageCode);
            Assert.Equal(new LanguageValue("de-DE"), read);
        }
    }
}

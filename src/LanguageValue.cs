/*
 * Validated language tag of the form "ll" or "ll-CC", stored as its original text. The constructor
 * parses the text and rejects malformed input with ArgumentException. The language and country
 * parts are cached in fields and parsed again lazily while they are null. That happens after
 * deserialization, because only _Value is a data member. Equality, hashing and string conversion
 * all use the stored text.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates language string (also called culture) information.  Language value is specifed as "&lt;language code&gt;[-&lt;country code&gt;]",
    /// with the language code (ISO 639-1) in lower case followed by an optional 
    /// the country code (ISO 3166-1 alpha-2) in upper case.
    /// </summary>
    [Serializable]
    [DataContract(Name = "LanguageValue")]
    public struct LanguageValue
    {
        /// <summary>
        /// Message shared by every rejection in Parse; {0} receives the offending input.
        /// </summary>
        private const string FORMAT_ERROR_TEMPLATE = "Language value '{0}' does not match expected pattern - 2 lower case characters language code (ISO 639-1) with optional dash 2 upper case characters country code (ISO 3166-1 alpha-2)";

        #region Fields

        /// <summary>
        /// The only serialized field, so the parsed parts have to be rebuilt from it after
        /// deserialization.
        /// </summary>
        [DataMember(Name = "Value")] 
        private readonly string _Value;
        private string _LanguageCode;
        private string _CountryCode;

        #endregion Fields

        #region Properties

        public string LanguageCode
        {
            get
            {
                // Null means this copy has not been parsed yet, and Parse fills both fields.
                // Deserialized text was never validated, so a malformed value throws
                // ArgumentException here on the first read.
                if(_LanguageCode == null)
                {
                    Parse(_Value, out _LanguageCode, out _CountryCode);
                }

                return _LanguageCode;
            }
        }

        public string CountryCode
        {
            get
            {
                // A missing country is cached as the empty string, not null, so this branch runs
                // only before the first parse.
                if (_CountryCode == null)
                {
                    Parse(_Value, out _LanguageCode, out _CountryCode);
                }

                return _CountryCode;
            }
        }

        #endregion Properties

        #region Constructors 

        public LanguageValue(string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // Parse runs before _Value is assigned, so invalid text throws and no instance is
            // produced.
            Parse(value, out _LanguageCode, out _CountryCode);

            _Value = value;
        }

        #endregion Constructors        

        #region Methods

        public override int GetHashCode()
        {
            // Hashes the original text, consistent with Equals comparing that text.
            return _Value?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            if (obj is LanguageValue)
            {
                var other = (LanguageValue)obj;
                // Ordinal, case-sensitive comparison of the raw text, so "en-US" and "en-us" are
                // different values.
                return _Value == other._Value;
            }

            return false;
        }

        public override string ToString()
        {
            return _Value;
        }

        /// <summary>
        /// Splits on '-'. "en" gives one part and an empty country, "en-US" gives two parts with
        /// "US" checked for upper case, and "en-US-x" has three parts and is rejected. Each part
        /// must be two letters long, so "eng" throws. char.IsLower and char.IsUpper also accept
        /// non-ASCII letters.
        /// </summary>
        private static void Parse(string value, out string languageCode, out string countryCode)
        {
            countryCode = String.Empty;
            var languageInfo = value.Split('-');
            switch(languageInfo.Length)
            {
                case 1:
                    break;
                case 2:
                    // Every character of the country part must be upper case, so "en-us" or
                    // "en-U1" throws.
                    if (languageInfo[1].Length != 2 || !languageInfo[1].All(char.IsUpper))
                    {
                        throw new ArgumentException(String.Format(FORMAT_ERROR_TEMPLATE, value));
                    }
                    countryCode = languageInfo[1];
                    break;
                default:
                    throw new ArgumentException(String.Format(FORMAT_ERROR_TEMPLATE, value));
            }

            // Runs after the switch, so the language part is checked whether or not a country is
            // present.
            if(languageInfo[0].Length != 2 || !languageInfo[0].All(char.IsLower))
            {
                throw new ArgumentException(String.Format(FORMAT_ERROR_TEMPLATE, value));                
            }

            languageCode = languageInfo[0];
        }

        /// <summary>
        /// Returns the stored text. For default(LanguageValue) that text is null.
        /// </summary>
        public static implicit operator string(LanguageValue languageValue)
        {
            return languageValue._Value;
        }

        /// <summary>
        /// Runs the full constructor, so null throws ArgumentNullException and malformed text
        /// throws ArgumentException.
        /// </summary>
        public static explicit operator LanguageValue(string value)
        {
            return new LanguageValue(value);
        }

        public static bool operator == (LanguageValue left, LanguageValue right)
        {
            // The static object.Equals boxes both values and calls the override, so the operator
            // compares the raw text.
            return Equals(left, right);
        }

        public static bool operator !=(LanguageValue left, LanguageValue right)
        {
            return !Equals(left, right);
        }
        #endregion Methods
    }
}

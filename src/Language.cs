/*
 * Closed set of supported languages implemented as a value type. Each public static Language field
 * is a predefined instance, and the static constructor gathers them by reflection into a map keyed
 * by LanguageValue. Create and TryCreate resolve a value only through that map, and the
 * constructor is private, so code outside the struct can obtain only predefined languages or
 * default(Language). Equality and hashing use the LanguageValue alone and ignore the display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents a component language.
    /// </summary>
    [Serializable]
    [DataContract(Name="Language")]
    public struct Language
    {
        #region Fields

        /// <summary>
        /// Lookup table for Create and TryCreate, built once in the static constructor from every
        /// public static Language field.
        /// </summary>
        private static readonly Dictionary<LanguageValue, Language> _LanguageValueToLanguageMap;

        /// <summary>
        /// Predefined English instance. Any new public static Language field is picked up
        /// automatically by the reflection scan.
        /// </summary>
        public static readonly Language English;

        private LanguageValue _Value;
        private string _Name;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the language value.
        /// </summary>
        [DataMember(Name = "Value")]
        public LanguageValue Value
        {
            get { return _Value; }
            private set { _Value = value; }
        }

        /// <summary>
        /// Gets the language name.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name
        {
            get { return _Name; }
            private set { _Name = value; }
        }

        #endregion Properties

        #region Constructors

        // NOTE: Defines all of the static system language instances, which are exposed as public static fields. Every
        //       public static Language field is added to the _LanguageValueToLanguageMap dictionary.
        static Language()
        {
            // English must be assigned before the scan below, because the scan reads the current
            // field values.
            English = new Language(new LanguageValue("en"), "English");
            
            Type languageType = typeof(Language);
            // Public, static and DeclaredOnly select only fields declared on this type, and the
            // filter keeps those of exact type Language. ToDictionary throws if two fields share a
            // LanguageValue, and type initialization then fails.
            _LanguageValueToLanguageMap = languageType
                                          .GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly)
                                          .Where(item => item.FieldType == languageType)
                                          .Select(item => item.GetValue(null))
                                          .Cast<Language>()
                                          .ToDictionary(item => item.Value, item => item);
        }

        private Language(LanguageValue value, string name)
        {
            _Value = value;
            _Name = name;
        }

        #endregion Constructors

        #region Methods

        public override int GetHashCode()
        {
            // Hashes the wrapped LanguageValue, which is consistent with Equals ignoring Name.
            return _Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj is Language)
            {
                var other = (Language)obj;
                // Name is not compared, so two instances with the same code are equal whatever
                // their display names.
                return _Value == other._Value;
            }

            return false;
        }

        public override string ToString()
        {
            // Uses LanguageValue's implicit conversion to string, so English prints as "en".
            return _Value;
        }

        public static bool operator == (Language left, Language right)
        {
            // The static object.Equals boxes both structs, finds neither null and calls the Equals
            // override above.
            return Equals(left, right);
        }

        public static bool operator != (Language left, Language right)
        {
            return !Equals(left, right);
        }

        public static Language Create(LanguageValue languageValue)
        {
            Language language;
            if (TryCreate(languageValue, out language))
            {
                return language;
            }

            // An unmapped value throws ArgumentException. TryCreate gives the same test without an
            // exception.
            throw new ArgumentException(string.Format("Unable to map component type value '{0}' to a Language", languageValue));
        }

        public static bool TryCreate(LanguageValue languageValue, out Language language)
        {
            // The lookup uses LanguageValue's equality on the raw text, so "en" maps to English
            // but "en-US" does not.
            return _LanguageValueToLanguageMap.TryGetValue(languageValue, out language);
        }
        
        #endregion Methods

    }
}

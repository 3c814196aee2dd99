/*
 * Supplies test fixtures: Package builds a package info that varies only in component type,
 * inventory flag and dependencies, and gets a new Guid on every call. RoundTrip serializes a value
 * and deserializes it, giving tests a separate copy to compare with the original.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Torritix.Obviria.Update;

namespace Torritix.Obviria.Update.Tests
{
    internal static class TestData
    {
        public static TorritixUpdatePackageInfo Package(ComponentType componentType, bool isInventoryComponent = true, UpdateDependency dependencies = null)
        {
            // Release id "R1", criticality Recommended and category Bios are the values the filter
            // and equality tests later expect to find.
            return new TorritixUpdatePackageInfo(Guid.NewGuid(), "R1", "Package", "1.0", "A01", "2026-01-01", Criticality.Recommended,
                componentType, Category.Bios, isInventoryComponent, false, new Uri("https://example.com/p.exe"), "p.exe", 10,
                "hash", HashAlgorithm.Sha256, "description", dependencies, false, false, false, false, null);
        }

        /// <summary>
        /// Writes the value with a DataContractSerializer declared for T, as WCF does, and reads it back.
        /// </summary>
        public static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // The stream is rewound here because ReadObject would otherwise start reading at
                // the end of the written data.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}

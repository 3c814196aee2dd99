/*
 * Pins down value equality for the update model types, checking which fields count, whether list
 * order matters, and how null lists and optional arguments compare. It also checks that hash codes
 * agree wherever HashSet and Dictionary lookups depend on them. One test covers how IsvDevice
 * replaces its update list.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class ValueEqualityTests
    {
        [Fact]
        public void ApplicationInfoComparesNameAndVersion()
        {
            var set = new HashSet<ApplicationInfo> { new ApplicationInfo("App", "1.0", true) };

            // This matches despite a different flag and an added Uri, so only name and version
            // count in Equals and GetHashCode.
            Assert.Contains(new ApplicationInfo("App", "1.0", false, new Uri("http://localhost/")), set);
            Assert.DoesNotContain(new ApplicationInfo("App", "1.1"), set);
            // The operators also compare by value, and a non-null instance is unequal to null.
            Assert.True(new ApplicationInfo("App", "1.0") == new ApplicationInfo("App", "1.0"));
            Assert.True(new ApplicationInfo("App", "1.0") != null);
        }

        [Fact]
        public void IsvDeviceComparesNameIdAndDriver()
        {
            // The empty update array here still equals a device with null updates, so Updates is
            // left out of the comparison.
            var withoutDriver = new IsvDevice(1, "Device", null, new TorritixUpdatePackageInfo[0]);
            var withDriver = new IsvDevice(1, "Device", new IsvDriver("drv", "1.0"), null);
            var dictionary = new Dictionary<IsvDevice, string> { { withDriver, "value" } };

            // Checked in both directions so that a null driver on either side of Equals is
            // covered.
            Assert.NotEqual(withoutDriver, withDriver);
            Assert.NotEqual(withDriver, withoutDriver);
            Assert.Equal(withoutDriver, new IsvDevice(1, "Device", null, null));
            // Dictionary lookup needs matching hash codes, and the version "2.0" lookup below
            // fails, so the driver's version takes part in both the hash and equality.
            Assert.True(dictionary.ContainsKey(new IsvDevice(1, "Device", new IsvDriver("drv", "1.0"), null)));
            Assert.False(dictionary.ContainsKey(new IsvDevice(1, "Device", new IsvDriver("drv", "2.0"), null)));
            // A different id alone makes the devices unequal.
            Assert.NotEqual(new IsvDevice(2, "Device", null, null), withoutDriver);
        }

        [Fact]
        public void IsvDeviceReplacesItsUpdates()
        {
            var device = new IsvDevice(1, "Device", null, null);
            var package = TestData.Package(ComponentType.IsvDriver);

            // A list is read back with the same items, an array is kept as the very same
            // reference, and null clears Updates.
            device.ReplaceUpdates(new List<TorritixUpdatePackageInfo> { package });
            Assert.Equal(new[] { package }, device.Updates);
            var array = new[] { package };
            device.ReplaceUpdates(array);
            Assert.Same(array, device.Updates);
            device.ReplaceUpdates(null);
            Assert.Null(device.Updates);
        }

        [Fact]
        public void CertificationsCompareProductsInOrder()
        {
            var first = new ISVProduct(1, "One", true);
            var second = new ISVProduct(2, "Two", false, "2.0");
            var certification = new ISVCertification("Cert", new List<ISVProduct> { first, second });
            // An explicit empty version is expected to equal leaving the version out.
            var same = new ISVCertification("Cert", new List<ISVProduct> { new ISVProduct(1, "One", true, ""), new ISVProduct(2, "Two", false, "2.0") });

            Assert.Equal(certification, same);
            Assert.Equal(certification.GetHashCode(), same.GetHashCode());
            Assert.Equal(first, new ISVProduct(1, "One", true));
            // A non-empty version breaks equality with the version-less product.
            Assert.NotEqual(first, new ISVProduct(1, "One", true, "1.0"));
            // The same products in reverse order are unequal, so the product list is compared in
            // sequence.
            Assert.NotEqual(certification, new ISVCertification("Cert", new List<ISVProduct> { second, first }));
            Assert.NotEqual(certification, new ISVCertification("Other", new List<ISVProduct> { first, second }));
            // A shorter list, even as a matching prefix, is unequal.
            Assert.NotEqual(certification, new ISVCertification("Cert", new List<ISVProduct> { first }));
        }

        [Fact]
        public void DependenciesCompareListsInOrder()
        {
            var a = Guid.NewGuid();
            var b = Guid.NewGuid();
            // The same Guid may appear in more than one list, and each list is compared on its
            // own.
            var dependency = new UpdateDependency(new List<Guid> { a, b }, new List<Guid>(), new List<Guid> { a });
            var same = new UpdateDependency(new List<Guid> { a, b }, new List<Guid>(), new List<Guid> { a });

            Assert.Equal(dependency, same);
            Assert.Equal(dependency.GetHashCode(), same.GetHashCode());
            // Swapping a and b breaks equality, so list order matters.
            Assert.NotEqual(dependency, new UpdateDependency(new List<Guid> { b, a }, new List<Guid>(), new List<Guid> { a }));
            // A null list is not treated as equal to an empty one.
            Assert.NotEqual(dependency, new UpdateDependency(new List<Guid> { a, b }, null, new List<Guid> { a }));
            Assert.NotEqual(dependency, new UpdateDependency(new List<Guid> { a, b }, new List<Guid>(), new List<Guid>()));
        }
    }
}

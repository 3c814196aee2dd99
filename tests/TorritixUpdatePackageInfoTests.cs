/*
 * Tests package info behaviour that follows from its fields. SortOrder and IsBkcSupportedPackage
 * depend on component type and the inventory flag, and equality survives serialization and ignores
 * mutable flags. Dependency edits and SetPropertyValues show up in the package's properties, and a
 * filter built from a package copies its descriptive fields.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class TorritixUpdatePackageInfoTests
    {
        [Fact]
        public void SortOrderAndBkcSupportFollowComponentType()
        {
            // Expected ranks: Application2 1, IsvDriver 2, Firmware 3, Bios 4, and Utility 0.
            Assert.Equal(1, TestData.Package(ComponentType.Application2).SortOrder);
            Assert.Equal(2, TestData.Package(ComponentType.IsvDriver).SortOrder);
            Assert.Equal(3, TestData.Package(ComponentType.Firmware).SortOrder);
            Assert.Equal(4, TestData.Package(ComponentType.Bios).SortOrder);
            Assert.Equal(0, TestData.Package(ComponentType.Utility).SortOrder);
            // Only inventory Driver and Bios packages are expected to pass. A non-inventory Driver
            // fails, as do Firmware, Application and Utility.
            Assert.True(TestData.Package(ComponentType.Driver).IsBkcSupportedPackage());
            Assert.True(TestData.Package(ComponentType.Bios).IsBkcSupportedPackage());
            Assert.False(TestData.Package(ComponentType.Driver, isInventoryComponent: false).IsBkcSupportedPackage());
            Assert.False(TestData.Package(ComponentType.Firmware).IsBkcSupportedPackage());
            Assert.False(TestData.Package(ComponentType.Application).IsBkcSupportedPackage());
            Assert.False(TestData.Package(ComponentType.Utility).IsBkcSupportedPackage());
        }

        [Fact]
        public void EqualityGoesByIdentityFieldsOnly()
        {
            var package = TestData.Package(ComponentType.Driver);
            // The round-tripped copy is a separate object, so the equality asserts below test the
            // overridden Equals and not reference identity.
            var copy = TestData.RoundTrip(package);
            // These two changes must leave both Equals and GetHashCode untouched.
            copy.HasRebootRequirement(true);
            copy.ComponentIdMatchingInventory = "123";

            Assert.Equal(package, copy);
            Assert.Equal(package.GetHashCode(), copy.GetHashCode());
            // Only the category changes here, yet the packages become unequal, so category is part
            // of the comparison.
            copy.SetPropertyValues(Category.Audio, ComponentType.Driver);
            Assert.NotEqual(package, copy);
            // A second package built with the same arguments differs only in its Guid, so the Guid
            // also takes part.
            Assert.NotEqual(TestData.Package(ComponentType.Driver), package);
            Assert.False(package.Equals(null));
        }

        [Fact]
        public void DependencyGraphEdits()
        {
            var root = Guid.NewGuid();
            var parent = Guid.NewGuid();
            // Starts from empty dependency lists so the edits below act on a known graph.
            var package = TestData.Package(ComponentType.Driver, dependencies: new UpdateDependency(new List<Guid>(), new List<Guid>(), new List<Guid>()));

            package.AddRoots(new List<Guid> { root });
            package.AddRequiredBy(new List<Guid> { parent });
            package.HasChildren(true);
            package.HasParent(true);
            package.HasRebootRequirement(true);

            Assert.Equal(new[] { root }, package.Dependencies.Roots);
            Assert.Equal(new[] { parent }, package.Dependencies.RequiredBy);
            // The three flag setters above are read back through these properties.
            Assert.True(package.HasDependency);
            Assert.True(package.IsDependency);
            Assert.True(package.IsRebootRequiredToContinue);
            var graph = new UpdateDependency(new List<Guid> { root }, new List<Guid>(), new List<Guid>());
            package.AddDependencyGraph(graph);
            // AddDependencyGraph swaps in the given object as a whole rather than merging it into
            // the existing lists.
            Assert.Same(graph, package.Dependencies);
            package.SetPropertyValues(Category.Audio, ComponentType.Firmware);
            Assert.Equal(Category.Audio, package.Category);
            // After switching to Firmware, SortOrder becomes 3, so it follows the current
            // component type and is not fixed at construction.
            Assert.Equal(3, package.SortOrder);
        }

        [Fact]
        public void FilterTakesThePackageFields()
        {
            var package = TestData.Package(ComponentType.Driver);

            // The filter is expected to carry the package's release id, component type,
            // criticality, category and inventory flag.
            var filter = new SoftwareComponentFilter(package);

            Assert.Equal("R1", filter.ReleaseId);
            Assert.Equal(ComponentType.Driver, filter.ComponentType);
            Assert.Equal(Criticality.Recommended, filter.Criticality);
            Assert.Equal(Category.Bios, filter.Category);
            Assert.True(filter.IsInventoryComponent);
            Assert.False(filter.IsIsvLocked);
        }
    }
}

/*
 * Checks that Category maps a known upper-case code to its predefined instance and refuses an
 * unknown one. It also checks that CategoryValue applies its letters-only rule both in the
 * constructor and in the explicit string conversion.
 */
using System;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class CategoryTests
    {
        [Fact]
        public void KnownCodesMapAndUnknownCodesDoNot()
        {
            // Create with a known code gives a value equal to Category.Bios that still keeps the
            // name supplied, so equality and hashing depend on the code alone.
            var bios = Category.Create(new CategoryValue("BI"), "Custom");

            Assert.Equal(Category.Bios, bios);
            Assert.True(bios == Category.Bios);
            Assert.Equal(Category.Bios.GetHashCode(), bios.GetHashCode());
            Assert.Equal("Custom", bios.Name);
            Assert.Equal("BI", bios.ToString());
            Assert.NotEqual(Category.Audio, Category.Bios);
            // Create throws for a code with no mapping, while TryCreate returns false for the same
            // input.
            Assert.Throws<ArgumentException>(() => Category.Create(new CategoryValue("ZZ"), "Unknown"));
            Assert.False(Category.TryCreate(new CategoryValue("ZZ"), "Unknown", out _));
        }

        [Fact]
        public void CategoryValueAcceptsOnlyUpperCaseLetters()
        {
            Assert.Throws<ArgumentNullException>(() => new CategoryValue(null));
            Assert.Throws<ArgumentException>(() => new CategoryValue("bi"));
            Assert.Throws<ArgumentException>(() => (CategoryValue)"B1");
            // The explicit conversion from "BI" gives a value equal to the one inside
            // Category.Bios.
            Assert.True((CategoryValue)"BI" == Category.Bios.Value);
            Assert.False((CategoryValue)"BI" != new CategoryValue("BI"));
        }
    }
}

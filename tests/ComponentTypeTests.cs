/*
 * Repeats the category checks for ComponentType. A known code maps to a predefined instance whose
 * equality and hash ignore the given name, and an unknown code is refused either by exception or
 * by false. ComponentTypeValue accepts upper-case letters only.
 */
using System;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class ComponentTypeTests
    {
        [Fact]
        public void KnownCodesMapAndUnknownCodesDoNot()
        {
            var driver = ComponentType.Create(new ComponentTypeValue("DRVR"), "Custom");

            Assert.Equal(ComponentType.Driver, driver);
            Assert.True(driver == ComponentType.Driver);
            Assert.Equal(ComponentType.Driver.GetHashCode(), driver.GetHashCode());
            Assert.Equal("Custom", driver.Name);
            Assert.Equal("DRVR", driver.ToString());
            // The test expects Application and Application2 to compare unequal.
            Assert.NotEqual(ComponentType.Application, ComponentType.Application2);
            Assert.Throws<ArgumentException>(() => ComponentType.Create(new ComponentTypeValue("NONE"), "Unknown"));
            Assert.False(ComponentType.TryCreate(new ComponentTypeValue("NONE"), "Unknown", out _));
        }

        [Fact]
        public void ComponentTypeValueAcceptsOnlyUpperCaseLetters()
        {
            Assert.Throws<ArgumentNullException>(() => new ComponentTypeValue(null));
            Assert.Throws<ArgumentException>(() => new ComponentTypeValue("Drvr"));
            // "APP2" fails because the digit is not an upper-case letter, so no code containing a
            // digit can be built this way.
            Assert.Throws<ArgumentException>(() => (ComponentTypeValue)"APP2");
            Assert.True((ComponentTypeValue)"BIOS" == ComponentType.Bios.Value);
        }
    }
}

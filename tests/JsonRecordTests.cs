/*
 * Checks that two JSON-backed records can be built from JSON text. BiosUpdatedInfo round trips
 * through its own ToJsonString, and SelfUpdateInfoList reads a package array in which fields may
 * be left out.
 */
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class JsonRecordTests
    {
        [Fact]
        public void BiosUpdatedInfoTravelsThroughJson()
        {
            var info = new BiosUpdatedInfo("App", "1.0", "2.3.4", "R99", 0, "/s");

            var read = new BiosUpdatedInfo(info.ToJsonString());

            // Pins the JSON member name InstalledVersion, so renaming its data member breaks this
            // assertion.
            Assert.Contains("\"InstalledVersion\":\"2.3.4\"", info.ToJsonString());
            Assert.Equal("App", read.ApplicationName);
            Assert.Equal("2.3.4", read.InstalledVersion);
            Assert.Equal(0, read.ExecutionReturnCode);
            Assert.Equal("/s", read.ExecutionArguments);
        }

        [Fact]
        public void SelfUpdateInfoListReadsJson()
        {
            var list = new SelfUpdateInfoList("{\"SelfUpdatePackages\":[{\"ReleaseId\":\"R1\",\"ExecutionArguments\":\"/quiet\"},{\"ReleaseId\":\"R2\"}]}");

            Assert.Equal(2, list.SelfUpdatePackages.Count);
            Assert.Equal("/quiet", list.SelfUpdatePackages[0].ExecutionArguments);
            // The second entry leaves out ExecutionArguments and still reads.
            Assert.Equal("R2", list.SelfUpdatePackages[1].ReleaseId);
            // An object without the array leaves the list null rather than empty, so callers must
            // check for null.
            Assert.Null(new SelfUpdateInfoList("{}").SelfUpdatePackages);
        }
    }
}

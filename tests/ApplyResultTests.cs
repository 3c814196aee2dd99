/*
 * Checks how apply result codes are classified and converted. It covers the boolean properties of
 * ApplyResultCodeUnit for single codes and how ExtensibleUpdateComponentApplyResult deals with a
 * numeric code outside the enum. It also covers its mapping to the older ApplyResultCode values
 * and how ExtendedUpdatesApplyResult recomputes its reboot flag when its component list is
 * replaced. Round trips go through the shared TestData helpers.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class ApplyResultTests
    {
        [Fact]
        public void CodesAreClassified()
        {
            Assert.True(new ApplyResultCodeUnit(ExtensibleApplyResultCode.Succeeded).IsPackageInstalled);
            Assert.False(new ApplyResultCodeUnit(ExtensibleApplyResultCode.Succeeded).IsRebootRequired);
            // RebootingSystem is expected to count as installed, as Succeeded does, even though it
            // is a different code from Succeeded.
            Assert.True(new ApplyResultCodeUnit(ExtensibleApplyResultCode.RebootingSystem).IsPackageInstalled);
            Assert.True(new ApplyResultCodeUnit(ExtensibleApplyResultCode.RequiresReboot).IsRebootRequired);
            Assert.True(new ApplyResultCodeUnit(ExtensibleApplyResultCode.DownloadFailed).IsFailed);
            Assert.False(new ApplyResultCodeUnit(ExtensibleApplyResultCode.Failed).IsPackageInstalled);
            // Cancelled is kept apart from the failure codes, so a cancelled apply is not reported
            // as failed.
            Assert.False(new ApplyResultCodeUnit(ExtensibleApplyResultCode.Cancelled).IsFailed);
            Assert.True(new ApplyResultCodeUnit(ExtensibleApplyResultCode.ConferenceCallInProgress).IsInterruptedByConferenceCall);
            // The update-in-progress code counts as user activity but not as a conference call, so
            // the two interruption properties are checked separately.
            Assert.True(new ApplyResultCodeUnit(ExtensibleApplyResultCode.WindowsUpdateInProgress).IsInterruptedByUserActivity);
            Assert.False(new ApplyResultCodeUnit(ExtensibleApplyResultCode.WindowsUpdateInProgress).IsInterruptedByConferenceCall);
            // A unit made by the cast from the enum equals one made by the constructor, so ==
            // compares the wrapped code.
            Assert.True((ApplyResultCodeUnit)ExtensibleApplyResultCode.Failed == new ApplyResultCodeUnit(ExtensibleApplyResultCode.Failed));
        }

        [Fact]
        public void ComponentResultsReadUnknownNumbersAndConvertToLegacy()
        {
            var package = TestData.Package(ComponentType.Driver);
            // 999 lies outside the enum. The test expects the read-back code to be UnknownCode,
            // not the raw number and not an exception.
            var unknown = TestData.RoundTrip(new ExtensibleUpdateComponentApplyResult((ExtensibleApplyResultCode)999, package));

            Assert.Equal(ExtensibleApplyResultCode.UnknownCode, unknown.Code);
            // An unknown code falls back to ExitedWithErrors in the legacy set, as
            // IncorrectBIOSPassword does two lines below, while PendingSelfUpdate keeps a legacy
            // code of the same name.
            Assert.Equal(ApplyResultCode.ExitedWithErrors, unknown.ConvertToLegacyResult().Code);
            Assert.Equal(ApplyResultCode.PendingSelfUpdate, new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.PendingSelfUpdate, package).ConvertToLegacyResult().Code);
            Assert.Equal(ApplyResultCode.ExitedWithErrors, new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.IncorrectBIOSPassword, package).ConvertToLegacyResult().Code);
            // The legacy result keeps a package equal to the one given, so conversion changes only
            // the code.
            Assert.Equal(package, unknown.ConvertToLegacyResult().UpdateComponent);
        }

        [Fact]
        public void BatchResultDerivesRebootFlagAndConvertsToLegacy()
        {
            var package = TestData.Package(ComponentType.Bios);
            // Starts with an empty list and the reboot flag passed as true. The first
            // UpdateComponentList call is expected to recompute it to false, so the flag from the
            // constructor does not outlive a list replacement.
            var result = new ExtendedUpdatesApplyResult(new List<ExtensibleUpdateComponentApplyResult>(), null, true);

            result.UpdateComponentList(new List<ExtensibleUpdateComponentApplyResult>
            {
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.Succeeded, package),
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.Failed, package)
            });
            Assert.False(result.IsRebootRequired);

            result.UpdateComponentList(new List<ExtensibleUpdateComponentApplyResult>
            {
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.Succeeded, package),
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.RebootingSystem, package)
            });
            // The conversion runs after the second replacement, so the legacy batch carries the
            // recomputed flag and one code per entry, in the same order.
            var legacy = result.ConvertToLegacyResults();

            Assert.True(result.IsRebootRequired);
            Assert.True(legacy.IsRebootRequired);
            Assert.Equal(new[] { ApplyResultCode.Succeeded, ApplyResultCode.RebootingSystem }, legacy.UpdateComponentApplyResultList.Select(item => item.Code));
        }
    }
}

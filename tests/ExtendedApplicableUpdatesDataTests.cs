/*
 * Works the scan result bag through its setters and getters. It checks what each setter keeps, how
 * auxiliary flags build up and clear, and the defaults of a bag from the factory compared with one
 * from the parameterless constructor. Package lists come back as JSON strings, which ReadPackage
 * turns back into package objects before comparing them.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Xunit;
using static Torritix.Obviria.Update.ExtendedApplicableUpdatesData;

namespace Torritix.Obviria.Update.Tests
{
    public class ExtendedApplicableUpdatesDataTests
    {
        [Fact]
        public void ScanResultBagKeepsWhatIsSet()
        {
            var upToDate = TestData.Package(ComponentType.Driver);
            var failed = TestData.Package(ComponentType.Bios);
            var scan = CreateEmptyExtendedApplicableUpdatesData();
            scan.SetScanResultCode(ScanReturnCodes.NO_AVAILABLE_CATALOG);
            scan.SetScanAuxiliaryFlags(AuxiliaryScanCodes.NETWORK_ERROR | AuxiliaryScanCodes.RESULTS_FROM_CACHE);
            // This second call adds to the flags set by the first instead of replacing them, so
            // all three flags are expected back.
            scan.SetScanAuxiliaryFlags(AuxiliaryScanCodes.CUSTOM_CATALOG_ERROR);
            scan.AddFailedCatalog("a.cab");
            scan.AddFailedCatalog("b.cab");
            scan.AddDiagnosticMessage("message");
            scan.IsCustomCatalogUsed(true);
            scan.SetIsBKCCompliant(true);
            scan.SetExtendedAuxiliaryErrorCode(ExtendedAuxiliaryScanCodes.INVENTORY_XML_MISSING_SYSTEM_NODE);
            // Setting the same extended code twice stores it only once, as the single-element
            // assertion below shows.
            scan.SetExtendedAuxiliaryErrorCode(ExtendedAuxiliaryScanCodes.INVENTORY_XML_MISSING_SYSTEM_NODE);
            scan.AddUpToDateTorritixUpdatePackageInfo(upToDate);
            scan.AddFailedTorritixUpdatePackageInfo(failed);

            Assert.Equal(ScanReturnCodes.NO_AVAILABLE_CATALOG, scan.GetReturnCode());
            // The flags do not come back in the order they were set: CUSTOM_CATALOG_ERROR was set
            // last but is expected first.
            Assert.Equal(new[] { AuxiliaryScanCodes.CUSTOM_CATALOG_ERROR, AuxiliaryScanCodes.NETWORK_ERROR, AuxiliaryScanCodes.RESULTS_FROM_CACHE }, scan.GetAllAuxiliaryFlags());
            // TestAnyAuxiliaryFlags is true when any bit of the mask is set. NETWORK_ERROR matches
            // here even though INDEX_CATALOG_ERROR was never set.
            Assert.True(scan.TestAnyAuxiliaryFlags(AuxiliaryScanCodes.NETWORK_ERROR | AuxiliaryScanCodes.INDEX_CATALOG_ERROR));
            Assert.False(scan.TestAnyAuxiliaryFlags(AuxiliaryScanCodes.INDEX_CATALOG_ERROR));
            Assert.Equal(new[] { "a.cab", "b.cab" }, scan.GetFailedCatalogList());
            Assert.Equal(new[] { "message" }, scan.GetDiagnosticMessageList());
            Assert.True(scan.GetCustomCatalogInfo());
            Assert.True(scan.GetIsBKCCompliant());
            Assert.Equal(new[] { ExtendedAuxiliaryScanCodes.INVENTORY_XML_MISSING_SYSTEM_NODE }, scan.GetExtendedAuxiliaryScanCodes());
            // Each list entry is a JSON string, so it is decoded before it is compared with the
            // original package.
            Assert.Equal(upToDate, ReadPackage(Assert.Single(scan.GetUpToDateTorritixUpdatePackageInfoList())));
            Assert.Equal(failed, ReadPackage(Assert.Single(scan.GetFailedTorritixUpdatePackageInfoList())));
        }

        [Fact]
        public void ClearingFlagsLeavesTheOthers()
        {
            var scan = CreateEmptyExtendedApplicableUpdatesData();
            // Clearing a flag that was never set does not throw and leaves the bag empty.
            scan.ClearScanAuxiliaryFlags(AuxiliaryScanCodes.NETWORK_ERROR);
            Assert.Empty(scan.GetAllAuxiliaryFlags());

            scan.SetScanAuxiliaryFlags(AuxiliaryScanCodes.NETWORK_ERROR | AuxiliaryScanCodes.RESULTS_FROM_CACHE);
            // Clearing one flag leaves the other set.
            scan.ClearScanAuxiliaryFlags(AuxiliaryScanCodes.NETWORK_ERROR);
            Assert.Equal(new[] { AuxiliaryScanCodes.RESULTS_FROM_CACHE }, scan.GetAllAuxiliaryFlags());

            scan.ClearScanAuxiliaryFlags(AuxiliaryScanCodes.RESULTS_FROM_CACHE);
            Assert.Empty(scan.GetAllAuxiliaryFlags());
            Assert.False(scan.TestAnyAuxiliaryFlags(AuxiliaryScanCodes.RESULTS_FROM_CACHE));
        }

        [Fact]
        public void AnEmptyBagGivesDefaults()
        {
            var scan = CreateEmptyExtendedApplicableUpdatesData();
            var unset = new ExtendedApplicableUpdatesData();

            // With no result code set, both the factory bag and the constructor bag report
            // OTHER_ERROR.
            Assert.Equal(ScanReturnCodes.OTHER_ERROR, scan.GetReturnCode());
            Assert.Equal(ScanReturnCodes.OTHER_ERROR, unset.GetReturnCode());
            // The bag from the constructor returns empty lists and false rather than null or an
            // exception.
            Assert.Empty(unset.GetFailedCatalogList());
            Assert.Empty(unset.GetDiagnosticMessageList());
            Assert.Empty(unset.GetUpToDateTorritixUpdatePackageInfoList());
            Assert.Empty(unset.GetExtendedAuxiliaryScanCodes());
            Assert.False(unset.GetCustomCatalogInfo());
            Assert.False(unset.GetIsBKCCompliant());
        }

        [Fact]
        public void ABagMadeWithTheConstructorKeepsWhatIsSet()
        {
            var scan = new ExtendedApplicableUpdatesData();
            // A bag made with the constructor accepts settings just as the factory one does.
            scan.SetScanResultCode(ScanReturnCodes.VALID_RESULT);
            scan.AddFailedCatalog("a.cab");

            Assert.Equal(ScanReturnCodes.VALID_RESULT, scan.GetReturnCode());
            Assert.Equal(new[] { "a.cab" }, scan.GetFailedCatalogList());
        }

        private static TorritixUpdatePackageInfo ReadPackage(string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                // Uses the JSON serializer because the bag hands out packages in JSON form.
                return (TorritixUpdatePackageInfo)new DataContractJsonSerializer(typeof(TorritixUpdatePackageInfo)).ReadObject(stream);
            }
        }
    }
}

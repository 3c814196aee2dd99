/*
 * Sends results, requests, inventory, progress and packages out and back through data contract
 * serialization, mostly with TestData.RoundTrip declared for a base type. Each round trip
 * therefore also checks that the derived types are known and come back as themselves. Two tests
 * look at the written form instead: the element name for a software component's class id, and the
 * XmlSerializer output of the notification record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void ScanResultTravelsAsOperationResult()
        {
            var scan = ExtendedApplicableUpdatesData.CreateEmptyExtendedApplicableUpdatesData();
            scan.SetScanResultCode(ExtendedApplicableUpdatesData.ScanReturnCodes.DOWNLOAD_ERROR);
            scan.SetScanAuxiliaryFlags(ExtendedApplicableUpdatesData.AuxiliaryScanCodes.NETWORK_ERROR);
            scan.AddFailedCatalog("catalog.cab");
            scan.SetExtendedAuxiliaryErrorCode(ExtendedApplicableUpdatesData.ExtendedAuxiliaryScanCodes.ROOT_NODE_MISSING);

            // Reading through OperationResult requires ExtendedApplicableUpdatesData to be a known
            // type. The getters then confirm that the code, the flags, the catalog list and the
            // extended codes all survived.
            var read = (ExtendedApplicableUpdatesData)TestData.RoundTrip<OperationResult>(scan);

            Assert.Equal(ExtendedApplicableUpdatesData.ScanReturnCodes.DOWNLOAD_ERROR, read.GetReturnCode());
            Assert.True(read.TestAnyAuxiliaryFlags(ExtendedApplicableUpdatesData.AuxiliaryScanCodes.NETWORK_ERROR));
            Assert.Equal(new[] { "catalog.cab" }, read.GetFailedCatalogList());
            Assert.Equal(new[] { ExtendedApplicableUpdatesData.ExtendedAuxiliaryScanCodes.ROOT_NODE_MISSING }, read.GetExtendedAuxiliaryScanCodes());
        }

        [Fact]
        public void EveryDerivedResultTravelsAsOperationResult()
        {
            var package = TestData.Package(ComponentType.Driver);
            // One instance of each derived result, in a fixed order that the index-based casts
            // below depend on: read[1] is ApplicableUpdatesData and read[12] is the
            // catalog-support result.
            var results = new OperationResult[]
            {
                new InventoryData(),
                new ApplicableUpdatesData(new List<TorritixUpdatePackageInfo> { package }),
                ExtendedApplicableUpdatesData.CreateEmptyExtendedApplicableUpdatesData(),
                new ApplicableIsvUpdatesData(new List<IsvDevice> { new IsvDevice(7, "Device", new IsvDriver("d", "1"), new[] { package }) }),
                new ApplicablePdkAndIsvUpdatesData(new List<TorritixUpdatePackageInfo> { package }, new List<IsvDevice>()),
                new PendingInstallUpdatesData(new ApplicationInfo("App", "1.0"), new List<TorritixUpdatePackageInfo> { package }),
                new UpdatesDownloadResult(new List<UpdateComponentDownloadResult> { new UpdateComponentDownloadResult(DownloadResultCode.Succeeded, package) }),
                new UpdatesApplyResult(new List<UpdateComponentApplyResult> { new UpdateComponentApplyResult(ApplyResultCode.Succeeded, package) }, false),
                new ExtendedUpdatesApplyResult(new List<ExtensibleUpdateComponentApplyResult>(), ExtendedApplicableUpdatesData.CreateEmptyExtendedApplicableUpdatesData(), true),
                new DriverRestoreApplyResult(DateTime.UtcNow, new List<DriverInstallResult> { new DriverInstallResult("Device", true, true, false) }, false),
                new ISVUpdatesApplyResult(new List<ISVUpdateComponentApplyResult> { new ISVUpdateComponentApplyResult(ExtensibleApplyResultCode.Succeeded, package) }, false),
                new ApplyOperationResult(true),
                new IsTorritixCatalogSupportedResult(true)
            };

            // The whole array travels in one call, so the serializer is declared for an array of
            // OperationResult.
            var read = TestData.RoundTrip(results);

            // Comparing the runtime types in order catches any result that comes back as a
            // different type.
            Assert.Equal(results.Select(item => item.GetType()), read.Select(item => item.GetType()));
            Assert.Equal(package, ((ApplicableUpdatesData)read[1]).PdkUpdates.Single());
            Assert.True(((IsTorritixCatalogSupportedResult)read[12]).IsTorritixCatalogSupported);
        }

        [Fact]
        public void RequestsTravelAsOperationRequest()
        {
            var application = new ApplicationInfo("App", "2.0");
            // Both requests travel as the base OperationRequest; the restore request also carries
            // a dictionary of object values.
            var restore = TestData.RoundTrip<OperationRequest>(new DriverRestoreRequest(application, "Restore", true, new Dictionary<string, object> { { ExtendedParameters.FORCE, true } }));
            var apply = TestData.RoundTrip<OperationRequest>(new UpdatesApplyRequest(application, "Apply", new List<TorritixUpdatePackageInfo> { TestData.Package(ComponentType.Bios) }, true));

            // Fields of the base class and of each derived class are both checked after the cast.
            Assert.True(((DriverRestoreRequest)restore).RebootConsent);
            Assert.Equal("App", restore.ApplicationName);
            Assert.Equal("Apply", apply.InvocationName);
            Assert.Single(((UpdatesApplyRequest)apply).UpdateComponents);
        }

        [Fact]
        public void InventoryKeepsItsDeviceSubclasses()
        {
            var devices = new List<InventoryDevice>
            {
                new InventoryTpmDevice(true, 42, "TPM", new List<InventoryApplication>()),
                new InventoryPciDevice("8086", "1028", "1234", "0001", "0", "2", "0", "Network", new List<InventoryApplication> { new InventoryApplication(ComponentType.Driver, "1.0", "A00", "driver", null) })
            };
            // The device list mixes subclasses of InventoryDevice, so each entry must come back as
            // its own subclass.
            var inventory = new Inventory(DateTime.UtcNow, new InventoryOperatingSystem("Vendor", InventoryArchitecture.x64, "10.0", "0"), new InventorySystem("0A1B"), devices);

            var read = (InventoryData)TestData.RoundTrip<OperationResult>(new InventoryData(inventory));

            var tpm = Assert.IsType<InventoryTpmDevice>(read.Inventory.DeviceList[0]);
            Assert.True(tpm.IsTpmImpacted);
            // ComponentId is compared with an unsigned literal, so it must come back as the same
            // unsigned value.
            Assert.Equal(42u, tpm.ComponentId);
            var pci = Assert.IsType<InventoryPciDevice>(read.Inventory.DeviceList[1]);
            Assert.Equal("8086", pci.VendorId);
            Assert.Equal(ComponentType.Driver, pci.Application.Single().ComponentType);
        }

        [Fact]
        public void SoftwareComponentDeviceWritesItsClassIdUnderThePlainName()
        {
            var stream = new MemoryStream();
            // Serialised through the base InventoryDevice so the raw XML can be inspected instead
            // of an object read back.
            new DataContractSerializer(typeof(InventoryDevice)).WriteObject(stream, new InventorySoftwareComponentDevice("{CLSID}", "Software", new List<InventoryApplication>()));

            // The element is matched by name, so changing the data member name of the class id
            // breaks this test.
            Assert.Contains("<softwareComponentClassID>{CLSID}</softwareComponentClassID>", Encoding.UTF8.GetString(stream.ToArray()));
        }

        [Fact]
        public void ProgressKeepsItsFault()
        {
            // Built with a ServiceBusyException, so the progress read back must report a fault
            // whose detail names that type.
            var progress = new OperationProgress(Guid.NewGuid(), "owner", "Scan", "item", 5, 10, 1, 2, ProgressStage.Downloading, 0.5f, 0.25f, false, true, false, false, new ServiceBusyException("busy"));

            var read = TestData.RoundTrip(progress);

            Assert.Equal(ProgressStage.Downloading, read.Stage);
            Assert.True(read.IsFaulted);
            Assert.Equal(typeof(ServiceBusyException).FullName, read.Exception.Detail.Type);
            Assert.Equal("busy", read.Exception.Message);
        }

        [Fact]
        public void PackageKeepsCategoryAndComponentType()
        {
            var package = TestData.Package(ComponentType.Firmware);

            var read = TestData.RoundTrip(package);

            // Equality covers the package as a whole; the next lines check that ComponentType
            // keeps both its identity and its code.
            Assert.Equal(package, read);
            Assert.Equal(ComponentType.Firmware, read.ComponentType);
            // ToString gives the wrapped code, here FRMW.
            Assert.Equal("FRMW", read.ComponentType.ToString());
            Assert.Equal("BIOS", read.Category.Name);
        }

        [Fact]
        public void CustomNotificationTravelsThroughXmlSerializer()
        {
            // XmlSerializer works from public members and names the elements after them, which the
            // Contains check below depends on.
            var serializer = new XmlSerializer(typeof(CustomNotificationXML));
            var writer = new StringWriter();
            // The timestamp is kept as plain text and compared as text, not parsed.
            serializer.Serialize(writer, new CustomNotificationXML { heading = "Heading", body = "Body", timestamp = "2026-12-18" });

            var read = (CustomNotificationXML)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Contains("<heading>Heading</heading>", writer.ToString());
            Assert.Equal("Body", read.body);
            Assert.Equal("2026-12-18", read.timestamp);
        }
    }
}

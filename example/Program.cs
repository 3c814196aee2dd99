/*
 * Builds one package, puts it into a scan result and into a two-entry apply result, and sends each
 * result out and back through RoundTrip. It then reads the copies only through their getters and
 * the legacy conversion. The casts after each RoundTrip call depend on the serializer recognising
 * the derived result types, because it is declared for the base type. The copy is read, not the
 * object that was built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Torritix.Obviria.Update;

namespace Example
{
    /// <summary>
    /// Uses the library as a client of the update service would: builds a scan result and an apply
    /// result, sends each through a DataContractSerializer declared for OperationResult, as WCF
    /// does, and prints what it reads back.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // The same package object is the up-to-date entry of the scan and the component of
            // both apply entries, so all the printed results describe one package.
            var package = new TorritixUpdatePackageInfo(Guid.NewGuid(), "R1234", "System BIOS", "1.2.0", "1.2.0", "2026-12-01",
                Criticality.Urgent, ComponentType.Bios, Category.Bios, true, false, new Uri("https://example.com/bios.exe"),
                "bios.exe", 1024, "abc123", HashAlgorithm.Sha256, "BIOS update", null, false, false, false, true, null);

            var scan = ExtendedApplicableUpdatesData.CreateEmptyExtendedApplicableUpdatesData();
            // The result code is a single value, while the auxiliary flags are bit values that can
            // be combined, so they are set by separate calls.
            scan.SetScanResultCode(ExtendedApplicableUpdatesData.ScanReturnCodes.VALID_RESULT);
            scan.SetScanAuxiliaryFlags(ExtendedApplicableUpdatesData.AuxiliaryScanCodes.RESULTS_FROM_CACHE);
            scan.AddFailedCatalog("https://example.com/catalog.cab");
            scan.AddUpToDateTorritixUpdatePackageInfo(package);

            var scanRead = (ExtendedApplicableUpdatesData)RoundTrip(scan);
            Console.WriteLine("Return code: " + scanRead.GetReturnCode());
            Console.WriteLine("Auxiliary flags: " + string.Join(", ", scanRead.GetAllAuxiliaryFlags()));
            Console.WriteLine("Failed catalogs: " + string.Join(", ", scanRead.GetFailedCatalogList()));
            // Indexing [0] expects the list to hold the one package added above; an empty list
            // would throw here.
            Console.WriteLine("Up-to-date package: " + scanRead.GetUpToDateTorritixUpdatePackageInfoList()[0]);

            var apply = new ExtendedUpdatesApplyResult();
            // UpdateComponentList replaces the entries, and in the tests it is also what
            // recomputes IsRebootRequired, which is printed last.
            apply.UpdateComponentList(new List<ExtensibleUpdateComponentApplyResult>
            {
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.RequiresReboot, package),
                new ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode.IncorrectBIOSPassword, package)
            });

            var applyRead = (ExtendedUpdatesApplyResult)RoundTrip(apply);
            // Each extensible code is mapped back to the older ApplyResultCode set; the tests show
            // that IncorrectBIOSPassword has no legacy counterpart and becomes ExitedWithErrors.
            foreach (var item in applyRead.ConvertToLegacyResults().UpdateComponentApplyResultList)
            {
                Console.WriteLine("Legacy code: " + item.Code);
            }
            Console.WriteLine("Reboot required: " + applyRead.IsRebootRequired);
        }

        private static OperationResult RoundTrip(OperationResult result)
        {
            // Declared for the base type, as a service operation returning OperationResult would
            // be, so the derived type written out must be a known type when it is read back.
            var serializer = new DataContractSerializer(typeof(OperationResult));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, result);
                // Rewinds the stream. Without this, ReadObject would start at the end of the
                // written data and fail.
                stream.Position = 0;
                return (OperationResult)serializer.ReadObject(stream);
            }
        }
    }
}

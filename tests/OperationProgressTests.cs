/*
 * Checks that OperationProgress turns the exception passed in into a fault that carries its type
 * name and message. It also checks the format of the ToString summary, including the case where
 * both counts are zero.
 */
using System;
using System.ServiceModel;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class OperationProgressTests
    {
        [Fact]
        public void ProgressCarriesItsExceptionAsFaultAndSummarises()
        {
            var id = Guid.NewGuid();
            var progress = new OperationProgress(id, "owner", "Apply", "file.exe", 512, 1024, 1, 3, ProgressStage.Downloading, 0.5f, 0.25f, false, true, false, false, new RemoteDownloadException("no network"));

            Assert.Equal("no network", progress.Exception.Message);
            Assert.Equal(typeof(RemoteDownloadException).FullName, progress.Exception.Detail.Type);
            // The fault stored in the progress is recognised by the same helper as a thrown
            // exception.
            Assert.True(RemoteDownloadException.IsRemoteDownloadException(progress.Exception, out _));
            var text = progress.ToString();
            // The summary shows the stage, two progress values to three decimals, the item, and a
            // zero-padded index and count: 1 of 3 prints as 001 / 003.
            Assert.StartsWith("{" + id + "} owner -> Downloading (0.500 ~ 0.250) -> file.exe (001 / 003) | (", text);
            // The last figure matches 512 / 1024 from the constructor, which is 0.500.
            Assert.EndsWith(" = 0.500)", text);
        }

        [Fact]
        public void ProgressWithoutExceptionOrBytesHasNoFaultAndZeroDownload()
        {
            var progress = new OperationProgress(Guid.Empty, "owner", "Scan", "scan", 0, 0, 0, 0, ProgressStage.Scanning, 0f, 0f, false, false, false, true, null);

            Assert.Null(progress.Exception);
            // Both counts are zero here and the figure is 0.000, not NaN.
            Assert.EndsWith(" = 0.000)", progress.ToString());
        }
    }
}

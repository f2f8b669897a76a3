/*
 * Exercises MeetsRequirements against the shipped config and against copies whose memory minimums
 * are altered through Settings.Run.
 */
using Microsoft.VisualBasic.Devices;
using Xunit;

namespace MyNetView.Tests
{
    public class SystemCheckExtensionTests
    {
        [Fact]
        public void MeetsRequirementsWithTheShippedMinimums()
        {
            Assert.True(SystemCheckExtension.MeetsRequirements());
        }

        [Fact]
        public void FailsWhenAMinimumIsAboveThisMachineOrNotANumber()
        {
            // Bytes divided by 1048576 give whole megabytes, truncated.
            ulong totalMB = new ComputerInfo().TotalPhysicalMemory / 1048576;
            // A minimum equal to the machine's total passes, so the comparison is inclusive. One
            // megabyte more fails, free memory cannot exceed total memory, and a non-numeric value
            // fails instead of throwing.
            Assert.True(Settings.Run(() => SystemCheckExtension.MeetsRequirements(), "MinTotalMemoryMB", totalMB.ToString()));
            Assert.False(Settings.Run(() => SystemCheckExtension.MeetsRequirements(), "MinTotalMemoryMB", (totalMB + 1).ToString()));
            Assert.False(Settings.Run(() => SystemCheckExtension.MeetsRequirements(), "MinFreeMemoryMB", (totalMB + 1).ToString()));
            Assert.False(Settings.Run(() => SystemCheckExtension.MeetsRequirements(), "MinFreeMemoryMB", "plenty"));
        }
    }
}

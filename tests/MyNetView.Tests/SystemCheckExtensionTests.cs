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
    }
}

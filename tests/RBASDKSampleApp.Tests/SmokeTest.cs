using Xunit;

namespace RBASDKSampleApp.Tests
{
    public class SmokeTest
    {
        [Fact]
        public void Runs() { Assert.True(true); }
    }
}

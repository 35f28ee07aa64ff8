using Xunit;

namespace ClientTests
{
    // Placeholder until the first job test lands; removed by then.
    public class BuildTests
    {
        [Fact]
        public void ClientAssemblyLoads()
        {
            Assert.NotNull(typeof(Locale.TextDef).Assembly);
        }
    }
}

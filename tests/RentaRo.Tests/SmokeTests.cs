using Xunit;
namespace RentaRo.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Platform_name_comes_from_config()
        {
            Assert.Equal("0", RentaRo.ConfigHelper.GetAppConfig("platform"));
        }
    }
}

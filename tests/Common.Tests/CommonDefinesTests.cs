using OblaVan.RentaDor.Common;
using Xunit;

namespace RentaDor.Tests
{
    public class CommonDefinesTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.NotNull(typeof(CommonDefines));
        }
    }
}

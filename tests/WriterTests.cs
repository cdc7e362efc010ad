using Xunit;
namespace Tests
{
    public class WriterTests
    {
        [Fact]
        public void Dummy() { Assert.True(true); }
    }
}

using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartRefusesANameThatIsNotABoard()
        {
            Assert.Equal(1, Program.Main(new[] { "NoSuchBoard" }));
            Assert.Null(Program.CreateBoard("NoSuchBoard"));
        }
    }
}

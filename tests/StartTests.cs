/*
 * Checks that a started board reads its config file and opens a display showing a config line's
 * text, and that an unknown board name gets exit code 1 and no board.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    public class StartTests
    {
        [Fact]
        public void BoardReadsTheConfigAndOpensItsDisplayWithTheCommentLines()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(13, "本日は終了しました");
                Form board = Ui.Start("addOperationBoard");
                // The display must be the only visible form besides the board, so Single fails
                // when none or several are open.
                Form display = Application.OpenForms.Cast<Form>().Single(form => form != board && form.Visible);
                Assert.Equal("本日は終了しました", display.Text("label6"));
            });
        }

        [Fact]
        public void StartRefusesANameThatIsNotABoard()
        {
            Assert.Equal(1, Program.Main(new[] { "NoSuchBoard" }));
            Assert.Null(Program.CreateBoard("NoSuchBoard"));
        }
    }
}

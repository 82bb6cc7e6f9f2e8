using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BeldeTor100;
using QuavoDex;
using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    /// <summary>TwOperationBoard: two groups of numbers, A (button0001..) and B (button1001..).</summary>
    public class QuavoDexTests
    {
        /// <summary>
        /// Shared by every fact in this class; xUnit runs the facts of one class one at a time by
        /// default, so Start can delete and recreate the folder between them.
        /// </summary>
        private static readonly string Phone = Path.Combine(Path.GetTempPath(), "twboard-phone");

        // The board with phone notification on and its folder at Phone (empty).
        private static Form Start()
        {
            // Removing the old folder first means a fact's file checks only ever see files written
            // during that fact.
            if (Directory.Exists(Phone))
            {
                Directory.Delete(Phone, true);
            }
            Directory.CreateDirectory(Phone);
            Ui.SetConfigLine(25, Phone);
            return Ui.Start("TwOperationBoard");
        }

        private static void Call(Form board, params string[] buttons)
        {
            foreach (string button in buttons)
            {
                board.Press(button);
            }
            // Button3001 confirms, so every call made through here is confirmed once, after all
            // the buttons are pressed.
            board.Press("Button3001");
        }

        private static string[] Waiting(Form display, int first)
        {
            // Reads eight boxes from first on: 11 to 18 for group A, 31 to 38 for group B.
            return Enumerable.Range(first, 8).Select(n => display.Text("textBox" + n)).ToArray();
        }

        [Fact]
        public void StartReadsTheConfigAndCallsTheHundredsOfEachGroup()
        {
            Ui.Run(() =>
            {
                File.Delete(Path.Combine(Ui.Folder, "chime00.wav"));
                File.Delete(Path.Combine(Ui.Folder, "番号案内.jpg"));
                Ui.SetConfigLine(7, "4," + Ui.ConfigLine(7).Substring(2));
                Ui.SetConfigLine(15, "5,101");
                Ui.SetConfigLine(16, "2,201");
                Ui.SetConfigLine(17, "2");
                Ui.SetConfigLine(18, "1");
                Ui.SetConfigLine(25, Path.Combine(Phone, "missing"));
                string seen = null;
                Ui.AnswerMessageBox(DialogResult.OK, text => seen = text);
                Form board = Ui.Start("TwOperationBoard");
                DSPboardC display = Ui.Open<DSPboardC>();

                Assert.Contains("存在しません", seen);
                Assert.True(File.Exists(Path.Combine(Ui.Folder, "chime00.wav")));
                Assert.True(display.Visible);
                Assert.Equal(Screen.AllScreens[1].Bounds.Location, display.Location);
                Assert.Equal(Ui.ConfigLine(8), display.Text("textBox2"));
                Assert.Equal(Ui.ConfigLine(12), display.Text("textBox5"));
                Assert.Equal(DisplayColors.Table[4], display.BackColor);
                Assert.Equal("101", board.Text("textBox9"));
                Assert.Equal("201", board.Text("textBox39"));
                // On start, button0200 in group A is Aqua and button1100 in group B is HotPink,
                // while their neighbours are AliceBlue.
                Assert.Equal(Color.Aqua, board.Find<Button>("button0200").BackColor);
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button0201").BackColor);
                Assert.Equal(Color.HotPink, board.Find<Button>("button1100").BackColor);
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button1101").BackColor);
                // The phone folder is replaced by the program folder: the capture lands there.
                Assert.True(Ui.Until(() => File.Exists(Path.Combine(Ui.Folder, "番号案内.jpg")), 3000));

                // A confirm with nothing marked shows those two numbers with each group's
                // thousands digit: 200 with 5 gives 5200 and 100 with 2 gives 2100.
                board.Press("Button3001");
                Assert.Equal("5200", display.Text("textBox0"));
                Assert.Equal("2100", display.Text("textBox1"));
            });
        }

        [Fact]
        public void CallingShowsEachGroupWithItsOwnThousandsDigit()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(15, "3,1");
                Ui.SetConfigLine(16, "7,1");
                Form board = Start();
                DSPboardC display = Ui.Open<DSPboardC>();
                Button confirm = board.Find<Button>("Button3001");
                board.Press("button0003");
                board.Press("button0007");
                // button0003 is pressed twice, so its mark is cleared and only button0007 stays
                // Gold in group A.
                board.Press("button0003");
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button0003").BackColor);
                Assert.Equal(Color.Gold, board.Find<Button>("button0007").BackColor);
                board.Press("button1004");
                // A marked but unconfirmed call makes the confirm button flash HotPink.
                Assert.True(Ui.Until(() => confirm.BackColor == Color.HotPink, 3000));

                board.Press("Button3001");
                Assert.Equal(Color.AliceBlue, confirm.BackColor);
                // Confirmed calls turn Cyan in group A and Coral in group B.
                Assert.Equal(Color.Cyan, board.Find<Button>("button0007").BackColor);
                Assert.Equal(Color.Coral, board.Find<Button>("button1004").BackColor);
                Assert.Equal("3007", display.Text("textBox0"));
                // Group A shows 3007 with waiting numbers 3001 to 3006, leaving two boxes blank;
                // group B shows 7004 with waiting numbers 7001 to 7003.
                Assert.Equal(new[] { "3001", "3002", "3003", "3004", "3005", "3006", "", "" }, Waiting(display, 11));
                Assert.Equal("7004", display.Text("textBox1"));
                Assert.Equal(new[] { "7001", "7002", "7003", "", "", "", "", "" }, Waiting(display, 31));
                Assert.Equal("3007", board.Text("button2100"));
                Assert.Equal("3006", board.Text("button2106"));
                Assert.Equal("7003", board.Text("button2203"));
                Assert.Matches(@"^ \d\d/\d\d \d\d:\d\d に更新$", display.Text("textBox77"));
                Assert.False(board.Find<TextBox>("textBox15").Visible);
                // The flash: the new current number goes dark and comes back yellow.
                Assert.True(Ui.Until(() => display.textBox0.ForeColor == Color.Black, 3000));
                Assert.True(Ui.Until(() => display.textBox0.ForeColor == Color.Yellow, 3000));

                // Calling 20 in each group leaves more than eight waiting numbers, so the lowest
                // ones are dropped and each group's notice names its highest dropped number, 3011
                // and 7011.
                Call(board, "button0020", "button1020");
                Assert.Equal("3011以下の待ち番号は表示されません", board.Text("textBox15"));
                Assert.True(board.Find<TextBox>("textBox15").Visible);
                Assert.Equal("7011以下の待ち番号は表示されません", board.Text("textBox16"));
                // The first B waiting box now starts at 7012.
                Assert.Equal("7012", display.Text("textBox31"));
            });
        }

        [Fact]
        public void TheTwoWaitingTimesGoToTheirDisplayBoxes()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                DSPboardC display = Ui.Open<DSPboardC>();
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "約10分"; return "button1"; });
                // button4003 sets group A's waiting time, shown in textBox9 and on Button3003;
                // button4004 sets group B's, shown in textBox29.
                board.Press("button4003");
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "約25分"; return "button1"; });
                board.Press("button4004");

                Assert.Equal("約10分", display.Text("textBox9"));
                Assert.Equal("約25分", display.Text("textBox29"));
                Assert.Equal("約10分", board.Text("Button3003"));
                // A lower child index in Controls is nearer the front, so Button3003 lies above
                // button4003 after the change.
                Assert.True(board.Controls.GetChildIndex(board.Find<Button>("Button3003")) <
                    board.Controls.GetChildIndex(board.Find<Button>("button4003")));

                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "待ち時間"; return "button1"; });
                // button3203 also writes group B's waiting time and is then placed above
                // button4004.
                board.Press("button3203");
                Assert.Equal("待ち時間", display.Text("textBox29"));
                Assert.True(board.Controls.GetChildIndex(board.Find<Button>("button4004")) <
                    board.Controls.GetChildIndex(board.Find<Button>("button3203")));
            });
        }

        [Fact]
        public void ChimeButtonPlaysChime00()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                board.Press("Button3002");
                // Reads the private field player by reflection; if the field is renamed, GetField
                // returns null and this line throws NullReferenceException.
                var player = (System.Media.SoundPlayer)typeof(TwOperationBoard)
                    .GetField("player", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(board);
                Assert.Equal(Path.Combine(Ui.Folder, "chime00.wav"), player.SoundLocation);
            });
        }

        [Fact]
        public void SettingsRestartTheChangedGroupAndApplyCommentsAndColour()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                DSPboardC display = Ui.Open<DSPboardC>();
                string moved = Directory.CreateDirectory(Path.Combine(Phone, "moved")).FullName;
                // button0450 in A and button1002 in B are marked before the settings change.
                board.Press("button0450");
                board.Press("button1002");
                Ui.WhenShown<ConfigBoard>(d =>
                {
                    // Changing numComb4 restarts group B, whose marks are cleared and whose
                    // button1300 turns HotPink, while group A keeps button0450.
                    d.Find<NumericUpDown>("numComb4").Value = 3;
                    d.Find<NumericUpDown>("numComb12").Value = 6;
                    d.Find<TextBox>("textCome4").Text = "新しいコメント";
                    d.Find<TextBox>("textPath").Text = moved;
                    return "buttonOK";
                });
                board.Press("Button3004");

                Assert.Equal(Color.Gold, board.Find<Button>("button0450").BackColor);
                Assert.Equal(Color.HotPink, board.Find<Button>("button1300").BackColor);
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button1301").BackColor);
                Assert.Equal("新しいコメント", display.Text("textBox4"));
                Assert.Equal(DisplayColors.Table[6], display.BackColor);
                board.Press("Button3001");
                // After the confirm, A shows 450 and B shows 300, the number flagged after the
                // restart.
                Assert.Equal("450", display.Text("textBox0"));
                Assert.Equal("300", display.Text("textBox1"));
                // The capture now goes to the folder entered in textPath.
                Assert.True(Ui.Until(() => File.Exists(Path.Combine(moved, "番号案内.jpg")), 3000));

                // Changing numResolution ends the board, which is then either closed or hidden.
                Ui.WhenShown<ConfigBoard>(d => { d.Find<NumericUpDown>("numResolution").Value = 1; return "buttonOK"; });
                board.Press("Button3004");
                Assert.True(board.IsDisposed || !board.Visible);
            });
        }

        [Fact]
        public void ExitAsksAndCopiesTheDirectionBoardToThePhoneFolder()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                // Answering No to the exit question keeps the board open.
                Ui.AnswerMessageBox(DialogResult.No);
                board.Press("Button3005");
                Assert.True(board.Visible);

                Ui.Exit(board, "Button3005");
                // On exit, the phone folder must get a byte-for-byte copy of the direction board
                // picture under 番号案内.jpg.
                Assert.Equal(File.ReadAllBytes(Ui.DirectionBoard),
                    File.ReadAllBytes(Path.Combine(Phone, "番号案内.jpg")));
            });
        }

        [Fact]
        public void CaptureAfterStartConfirmAndWaitingTime()
        {
            Ui.Run(() =>
            {
                string local = Path.Combine(Ui.Folder, "imgPS.jpg");
                string phone = Path.Combine(Phone, "番号案内.jpg");
                File.Delete(local);
                Form board = Start();
                // At start both the local imgPS.jpg and the phone copy are written, and the board
                // shows the local file in pictureBox1.
                Assert.True(Ui.Until(() => File.Exists(local) && File.Exists(phone), 3000));
                Assert.Equal(local, board.Find<PictureBox>("pictureBox1").ImageLocation);

                File.Delete(phone);
                Call(board, "button0001");
                Assert.True(Ui.Until(() => File.Exists(phone), 3000));

                File.Delete(phone);
                // The handler only presses button1, leaving the waiting time text as it is;
                // pressing it must still write a new phone copy.
                Ui.WhenShown<WaitingTimeBoard>(d => "button1");
                board.Press("Button3003");
                Assert.True(Ui.Until(() => File.Exists(phone), 3000));
            });
        }

        [Fact]
        public void The1280BoardShowsEverythingTheOtherWould()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(19, "1");
                Ui.SetConfigLine(16, "4,1");
                Form board = Start();
                var display = Ui.Open<QuavoDexM102B.DSPboardC3>();
                Assert.Equal(new Size(1280, 1024), display.ClientSize);
                Assert.Equal(Ui.ConfigLine(9), display.Text("textBox3"));
                // A calls 2 and 9, so A shows 9 with waiting numbers 1 and 3 to 8, as 2 is already
                // called; B calls 5 with thousands digit 4 and shows 4005.
                Call(board, "button0002", "button0009", "button1005");
                Assert.Equal("9", display.Text("textBox0"));
                Assert.Equal(new[] { "1", "3", "4", "5", "6", "7", "8", "" }, Waiting(display, 11));
                Assert.Equal("4005", display.Text("textBox1"));
                // textBox34 is B's fourth waiting box: 4001 in textBox31 up to 4004 in textBox34.
                Assert.Equal("4004", display.Text("textBox34"));
                Assert.True(Ui.Until(() => display.textBox1.ForeColor == Color.Black, 3000));
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "約5分"; return "button1"; });
                board.Press("Button3003");
                Assert.Equal("約5分", display.Text("textBox9"));
            });
        }

        [Fact]
        public void ReopenedNumbersLeaveTheListAndAGroupWithNoneCalledIsBlank()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                DSPboardC display = Ui.Open<DSPboardC>();
                Call(board, "button0005", "button0008", "button1003");
                Assert.Equal("8", display.Text("textBox0"));
                Assert.Equal("3", display.Text("textBox1"));

                // The second press unmarks A's 8 and B's 3, so the same confirm takes them back.
                Call(board, "button0008", "button1003");
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button0008").BackColor);
                // Group A falls back to 5 with waiting numbers 1 to 4.
                Assert.Equal("5", display.Text("textBox0"));
                Assert.Equal(new[] { "1", "2", "3", "4", "", "", "", "" }, Waiting(display, 11));
                // Group B has nothing called, so its number, its waiting list and button2200 are
                // all blank.
                Assert.Equal("", display.Text("textBox1"));
                Assert.Equal(new[] { "", "", "", "", "", "", "", "" }, Waiting(display, 31));
                Assert.Equal("", board.Text("button2200"));
            });
        }

        [Fact]
        public void ThousandsDigitNineHidesThatGroupsButton1000()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(15, "9,1");
                Form board = Start();
                // The tabs are switched to page 9 in both groups before the visibility checks.
                board.Find<TabControl>("TabControl1").SelectedIndex = 9;
                board.Find<TabControl>("TabControl2").SelectedIndex = 9;
                Ui.Pump(100);
                // With thousands digit 9, group A hides button1000, while A's button0999 and B's
                // button2000 stay visible.
                Assert.False(board.Find<Button>("button1000").Visible);
                Assert.True(board.Find<Button>("button0999").Visible);
                Assert.True(board.Find<Button>("button2000").Visible);
                Call(board, "button0999", "button2000");
                // A's 999 with digit 9 gives 9999, and B's button2000 shows as 1000.
                Assert.Equal("9999", Ui.Open<DSPboardC>().Text("textBox0"));
                Assert.Equal("1000", Ui.Open<DSPboardC>().Text("textBox1"));
            });
        }

        [Fact]
        public void WithPhoneNotificationOffNothingGoesToThePhoneFolder()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(24, "0");
                Form board = Start();
                Call(board, "button0001");
                // textBox77 keeps its 更新時間 text and no update time is written.
                Assert.Equal("更新時間", Ui.Open<DSPboardC>().Text("textBox77"));
                Ui.Pump(1300);
                Ui.Exit(board, "Button3005");
                // Neither the calls nor the exit may write any file to the phone folder.
                Assert.Empty(Directory.GetFiles(Phone));
            });
        }
    }
}

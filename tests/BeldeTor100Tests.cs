/*
 * The tests drive the operation board started as "addOperationBoard", together with the display
 * board it opens, through the Ui helper. Each test writes config lines, starts the board, presses
 * buttons by name, and then compares texts, colours, z-order and files on both forms. Every dialog
 * the board opens is answered by a callback registered with Ui.WhenShown or Ui.AnswerMessageBox,
 * and that registration always comes before the press that opens it. Results that arrive later,
 * such as the phone file, the capture, the blink and the flash, are checked through Ui.Until
 * instead of being asserted at once.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BeldeTor100;
using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    /// <summary>addOperationBoard with its display board DSPboardA, as Program starts it.</summary>
    public class BeldeTor100Tests
    {
        /// <summary>
        /// The chime lives in Ui.Folder, and the start test deletes it first, so finding it
        /// afterwards shows that starting the board wrote it.
        /// </summary>
        private static readonly string Chime = Path.Combine(Ui.Folder, "chime00.wav");

        [Fact]
        public void StartMakesTheChimeColoursTheDisplayCallsTheHundredsAndWarnsOfAMissingPhoneFolder()
        {
            Ui.Run(() =>
            {
                File.Delete(Chime);
                File.Delete(Ui.Phone);
                Ui.SetConfigLine(3, "文章３");
                Ui.SetConfigLine(7, "3,文章３");
                Ui.SetConfigLine(17, "2");
                Ui.SetConfigLine(25, "/no/such/folder");
                string warning = null;
                // This is registered before Start because the warning box appears while the board
                // is still starting.
                Ui.AnswerMessageBox(DialogResult.OK, text => warning = text);
                Form board = Ui.Start("addOperationBoard");
                DSPboardA display = Ui.Open<DSPboardA>();

                Assert.True(File.Exists(Chime));
                Assert.Contains("フォルダが存在しません", warning);
                Assert.Equal(DisplayColors.Table[3], display.BackColor);
                // Message 3 follows line 7's colour code and comma.
                Assert.Equal("文章３", board.Text("textBox15"));
                Assert.Equal(Color.Salmon, board.Find<Button>("button0200").BackColor);
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button0201").BackColor);

                // The program folder stands in for the missing phone folder.
                Assert.True(Ui.Until(() => File.Exists(Ui.Phone)));
                board.Press("Button1001");
                Assert.Equal("200", display.Text("textBox0"));
            });
        }

        [Fact]
        public void ConfirmShowsTheCurrentAndEightWaitingNumbersWithTheThousandsDigit()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(15, "2,1");
                Form board = Ui.Start("addOperationBoard");
                DSPboardA display = Ui.Open<DSPboardA>();

                // A second press on the same number clears it again, so button0003 ends up
                // AliceBlue and 2003 appears nowhere on the display.
                board.Press("button0003");
                board.Press("button0003");
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button0003").BackColor);
                // Eleven numbers are pressed. After confirming, 2002 is current, 2004 to 2011 fill
                // the eight waiting boxes, and 2012, the first one that does not fit, is named in
                // textBox14's notice.
                foreach (int number in new[] { 1, 2, 4, 5, 6, 7, 8, 9, 10, 11, 12 })
                {
                    board.Press("button" + number.ToString("D4"));
                }
                // A pressed but unconfirmed number is Salmon; the same button is SpringGreen once
                // it has been confirmed.
                Assert.Equal(Color.Salmon, board.Find<Button>("button0004").BackColor);
                // The HotPink blink of button1014 and the visible label0 come from a timer, so the
                // test waits for them.
                Assert.True(Ui.Until(() => board.Back("button1014") == Color.HotPink && board.Find<Label>("label0").Visible));

                board.Press("Button1001");
                Assert.Equal("2002", display.Text("textBox0"));
                Assert.Equal("2004", display.Text("textBox1"));
                Assert.Equal("2011", display.Text("textBox8"));
                Assert.Equal("2002", board.Text("button2000"));
                Assert.Equal("2011", board.Text("button2008"));
                Assert.Equal("2012以上の番号は表示されません", board.Text("textBox14"));
                Assert.True(board.Find<TextBox>("textBox14").Visible);
                Assert.EndsWith("に更新", display.Text("textBox77"));
                Assert.Equal(Color.SpringGreen, board.Find<Button>("button0004").BackColor);

                // The flash turns the new numbers black on its odd ticks and white again at the end.
                Assert.True(Ui.Until(() => display.textBox1.ForeColor == Color.Black));
                Assert.True(Ui.Until(() => display.textBox1.ForeColor == Color.White));
            });
        }

        [Fact]
        public void AnyOtherResolutionUsesThe1280Display()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(19, "1");
                Form board = Ui.Start("addOperationBoard");
                QuavoDexM222.DSPboardA4 display = Ui.Open<QuavoDexM222.DSPboardA4>();
                Assert.Equal(new Size(1280, 1024), display.Size);
                board.Press("button0001");
                board.Press("button1000");
                board.Press("Button1001");
                Assert.Equal("1", display.Text("textBox0"));
                Assert.Equal("1000", display.Text("textBox1"));
                Assert.True(Ui.Fits(display.textBox1));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.GetType() == typeof(DSPboardA));
            });
        }

        [Fact]
        public void WaitingTimeGoesToTheDisplayAndTheEditedButtonComesToTheFront()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("addOperationBoard");
                DSPboardA display = Ui.Open<DSPboardA>();
                // The callback fills the dialog's textBox1 and returns the name of the dialog
                // button to press.
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "約20分"; return "button1"; });
                board.Press("button1003");
                Assert.Equal("約20分", display.Text("textBox19"));
                Assert.Equal("約20分", board.Text("button1003"));
                // A lower child index lies in front in WinForms, so after an edit through
                // button1003 that button covers button1023.
                Assert.True(board.Controls.GetChildIndex(board.Find<Button>("button1003")) <
                    board.Controls.GetChildIndex(board.Find<Button>("button1023")));

                // Editing through button1023 brings that button to the front instead, and the
                // display shows its text.
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "待ち時間"; return "button1"; });
                board.Press("button1023");
                Assert.Equal("待ち時間", display.Text("textBox19"));
                Assert.True(board.Controls.GetChildIndex(board.Find<Button>("button1023")) <
                    board.Controls.GetChildIndex(board.Find<Button>("button1003")));
            });
        }

        [Fact]
        public void ChimeAgainPlaysTheChime()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("addOperationBoard");
                board.Press("button1004");
                // The board's private field "player" is read by reflection, since the chime leaves
                // no visible trace.
                System.Media.SoundPlayer player = (System.Media.SoundPlayer)board.GetType()
                    .GetField("player", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board);
                Assert.Equal(Chime, player.SoundLocation);
            });
        }

        [Fact]
        public void SettingsReachTheBoardAndTheDisplayAndARestartSettingClosesTheBoard()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("addOperationBoard");
                DSPboardA display = Ui.Open<DSPboardA>();
                Ui.WhenShown<ConfigBoard>(d =>
                {
                    d.Find<TextBox>("textCome1").Text = "新しいコメント";
                    // Message index 3 leaves textBox15 empty, numComb3 set to 1 marks button0100
                    // so that confirming shows "100", and numComb12 set to 4 colours the display
                    // with DisplayColors.Table[4].
                    d.Find<ComboBox>("comboMessage").SelectedIndex = 3;
                    d.Find<NumericUpDown>("numComb3").Value = 1;
                    d.Find<NumericUpDown>("numComb12").Value = 4;
                    return "buttonOK";
                });
                board.Press("button1005");
                Assert.Equal("新しいコメント", display.label1.Text);
                // The board joins the new comment with a full-width space, so only the start of
                // textBox11 is fixed.
                Assert.StartsWith("新しいコメント　", board.Text("textBox11"));
                Assert.Equal("", board.Text("textBox15"));
                Assert.Equal(DisplayColors.Table[4], display.BackColor);
                Assert.Equal(Color.Salmon, board.Find<Button>("button0100").BackColor);
                board.Press("Button1001");
                Assert.Equal("100", display.Text("textBox0"));

                Ui.WhenShown<ConfigBoard>(d => { d.Find<NumericUpDown>("numScreen").Value = 1; return "buttonOK"; });
                board.Press("button1005");
                Assert.True(board.IsDisposed || !board.Visible);
                Assert.Equal("1", Ui.ConfigLine(21));
            });
        }

        [Fact]
        public void ExitAsksThenCopiesTheDirectionBoardToThePhoneFolder()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("addOperationBoard");
                // Answering No to the exit question leaves the board open.
                Ui.AnswerMessageBox(DialogResult.No);
                board.Press("button1006");
                Assert.True(board.Visible);

                // The start-up copy to Ui.Phone is given time to finish before the file is
                // deleted, so that copy cannot pass for the one made on exit.
                Ui.Pump(1500);
                File.Delete(Ui.Phone);
                Ui.Exit(board, "button1006");
                // On exit, Ui.Phone must be a byte-for-byte copy of Ui.DirectionBoard.
                Assert.Equal(File.ReadAllBytes(Ui.DirectionBoard), File.ReadAllBytes(Ui.Phone));
            });
        }

        [Fact]
        public void CaptureIsSavedAfterStartConfirmAndWaitingTimeEdits()
        {
            Ui.Run(() =>
            {
                File.Delete(Ui.Capture);
                File.Delete(Ui.Phone);
                Form board = Ui.Start("addOperationBoard");
                // Starting alone saves the capture and the phone file, and pictureBox1 then shows
                // the capture from its path.
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture) && File.Exists(Ui.Phone)));
                Assert.Equal(Ui.Capture, board.Find<PictureBox>("pictureBox1").ImageLocation);

                // The capture is deleted before each step, so its reappearance is credited to that
                // step alone.
                File.Delete(Ui.Capture);
                board.Press("button0001");
                board.Press("Button1001");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));

                File.Delete(Ui.Capture);
                // This callback presses button1 without editing anything, and a capture is still
                // saved.
                Ui.WhenShown<WaitingTimeBoard>(d => "button1");
                board.Press("button1003");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
            });
        }
    }
}

/*
 * Drives the three-slot boards through Ui in the same pattern: config lines are set before
 * Ui.Start, dialog and message-box answers are queued before the press that opens them, and
 * results are read from the board, its display, the config file and the capture and phone files.
 * Slots gathers the current number and the three waiting numbers from either the display or the
 * board's button mirror, so both can be compared with one array.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BeldeTor100;
using BeldeTorPLUS260E;
using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    /// <summary>
    /// The three-slot boards OBoard1366B1S3 and addOB1366B1S3 with their display boards
    /// DSPboardM1 (1366x768) and DSPboardM2 (1280x1024).
    /// </summary>
    public class BeldeTorPLUS260ETests
    {
        // The current number and the three waiting ones, on the display or on the board's mirror.
        private static string[] Slots(Form form, string first = "textBox0", string rest = "textBox")
        {
            // rest + 1 is string concatenation, so the defaults read textBox0 to textBox3, and
            // button2000 with button200 read button2000 to button2003.
            return new[] { form.Text(first), form.Text(rest + 1), form.Text(rest + 2), form.Text(rest + 3) };
        }

        [Fact]
        public void StartReadsTheConfigShowsTheDisplayAndReplacesAMissingPhoneFolder()
        {
            Ui.Run(() =>
            {
                File.Delete(Path.Combine(Ui.Folder, "chime00.wav"));
                File.Delete(Ui.Phone);
                Ui.SetConfigLine(7, "5,文章");
                Ui.SetConfigLine(17, "2");
                Ui.SetConfigLine(25, "/no/such/phone/folder");
                string seen = null;
                Ui.AnswerMessageBox(DialogResult.OK, text => seen = text);
                Form board = Ui.Start("OBoard1366B1S3");
                DSPboardM1 display = Ui.Open<DSPboardM1>();

                Assert.Contains("フォルダが存在しません", seen);
                Assert.True(File.Exists(Path.Combine(Ui.Folder, "chime00.wav")));
                Assert.True(display.Visible);
                Assert.Equal(Screen.AllScreens[1].Bounds.Location, display.Location);
                Assert.Equal(Ui.ConfigLine(8), display.Text("textBox11"));
                Assert.Equal(Ui.ConfigLine(9), display.Text("textBox12"));
                Assert.Equal(Ui.ConfigLine(8), board.Text("textBox11"));
                Assert.Equal(DisplayColors.Table[5], display.BackColor);
                // All four slots are empty until the first confirm.
                Assert.Equal(new[] { "", "", "", "" }, Slots(display));
                // line 17: the first two hundreds stand called, waiting for 決定
                Assert.Equal(Color.Salmon, board.Back("button200"));
                Assert.Equal(Color.AliceBlue, board.Back("button201"));
                Assert.True(Ui.Until(() => board.Back("button1014") == Color.HotPink));
                // the capture goes to the program folder in place of the missing one
                Assert.True(Ui.Until(() => File.Exists(Ui.Phone)));
            });
        }

        [Fact]
        public void CallingShowsTheHighestCalledAndTheThreeNearestWaitingBelowIt()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(14, "9");
                Ui.SetConfigLine(15, "2,1");
                Form board = Ui.Start("OBoard1366B1S3");
                DSPboardM1 display = Ui.Open<DSPboardM1>();

                // The three presses only mark 3, 5 and 9 as called. Nothing reaches the display
                // until Button1001 confirms, and the test first waits for it to blink HotPink with
                // textBox0 visible.
                board.Press("button3");
                board.Press("button5");
                board.Press("button9");
                Assert.Equal(Color.Salmon, board.Back("button9"));
                Assert.True(Ui.Until(() => board.Back("Button1001") == Color.HotPink
                    && board.Find<TextBox>("textBox0").Visible));
                board.Press("Button1001");

                Assert.Equal(new[] { "2009", "2006", "2007", "2008" }, Slots(display));
                Assert.Equal(new[] { "2009", "2006", "2007", "2008" }, Slots(board, "button2000", "button200"));
                Assert.Equal(Color.Gold, board.Back("button9"));
                Assert.Equal(Color.AliceBlue, board.Back("Button1001"));
                Assert.True(board.Find<TextBox>("textBox14").Visible);
                // 1, 2 and 4 are still uncalled but fall below the three shown, so the note names
                // 2004.
                Assert.Equal("2004以下の待ち番号は表示されません", board.Text("textBox14"));
                Assert.EndsWith(" に更新", display.Text("textBox77"));
                // the changed number flashes, then the colours come back
                Assert.True(Ui.Until(() => display.textBox0.ForeColor == Color.Black));
                Assert.True(Ui.Until(() => display.textBox0.ForeColor == Color.Yellow
                    && display.textBox1.ForeColor == Color.White));

                // a second click takes a called number back
                board.Press("button9");
                Assert.Equal(Color.AliceBlue, board.Back("button9"));
                // After the take-back, 5 is the highest call. The nearest uncalled numbers below
                // it are 4, 2 and 1, and with every waiting number now shown, the note hides.
                Ui.Call(board);
                Assert.Equal(new[] { "2005", "2001", "2002", "2004" }, Slots(display));
                Assert.False(board.Find<TextBox>("textBox14").Visible);
            });
        }

        [Fact]
        public void WaitingTimeGoesToTheDisplayAndTheSetButtonComesOnTop()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OBoard1366B1S3");
                DSPboardM1 display = Ui.Open<DSPboardM1>();
                // depth is the child index, where lower means further in front.
                Func<string, int> depth = name => board.Controls.GetChildIndex(board.Find<Control>(name));
                Assert.True(depth("button1023") < depth("button1003"));

                // Each answer is queued before its press because the waiting-time dialog opens
                // from that press.
                Ui.AnswerWait("約15分");
                board.Press("button1023");
                Assert.Equal("約15分", display.Text("textBox19"));
                Assert.Equal("約15分", board.Text("button1003"));
                Assert.True(depth("button1003") < depth("button1023"));

                Ui.AnswerWait("待ち時間");
                board.Press("button1003");
                Assert.Equal("待ち時間", display.Text("textBox19"));
                Assert.True(depth("button1023") < depth("button1003"));
            });
        }

        [Fact]
        public void ChimeButtonPlaysAgain()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OBoard1366B1S3");
                board.Press("button1004");
                // The only check is that chime00.wav holds the same bytes as sample.wav after the
                // press.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Ui.Folder, "sample.wav")),
                    File.ReadAllBytes(Path.Combine(Ui.Folder, "chime00.wav")));
            });
        }

        [Fact]
        public void SettingsApplyCommentsColourAndHundredsAndARestartSettingCloses()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OBoard1366B1S3");
                DSPboardM1 display = Ui.Open<DSPboardM1>();
                Ui.Call(board, 5);

                // cancel: the hundreds are the same, so the calls stay
                Ui.WhenShown<ConfigBoard>(d => "buttonCancel");
                board.Press("button1005");
                Assert.Equal(Color.Gold, board.Back("button5"));

                Ui.WhenShown<ConfigBoard>(d =>
                {
                    d.Find<TextBox>("textCome1").Text = "新しいコメント";
                    // numComb3 at 1 calls only the first hundred, so 5 is back to Salmon (called,
                    // not confirmed), button100 is Salmon and button101 AliceBlue; numComb12 at 3
                    // picks Table[3].
                    d.Find<NumericUpDown>("numComb3").Value = 1;
                    d.Find<NumericUpDown>("numComb12").Value = 3;
                    return "buttonOK";
                });
                board.Press("button1005");
                Assert.Equal("新しいコメント", display.Text("textBox11"));
                Assert.Equal("新しいコメント", board.Text("textBox11"));
                Assert.Equal(DisplayColors.Table[3], display.BackColor);
                Assert.Equal(Color.Salmon, board.Back("button5"));
                Assert.Equal(Color.Salmon, board.Back("button100"));
                Assert.Equal(Color.AliceBlue, board.Back("button101"));
                Assert.False(board.IsDisposed);

                // Changing the resolution is a restart setting, so the board closes.
                Ui.WhenShown<ConfigBoard>(d => { d.Find<NumericUpDown>("numResolution").Value = 1; return "buttonOK"; });
                board.Press("button1005");
                Assert.True(board.IsDisposed);
            });
        }

        [Fact]
        public void ExitAsksAndCopiesTheDirectionBoardToThePhoneFolder()
        {
            Ui.Run(() =>
            {
                File.Delete(Ui.Capture);
                Form board = Ui.Start("OBoard1366B1S3");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
                Ui.Pump(300);
                string seen = null;
                // Answering No keeps the board open; the second exit goes through Ui.Exit once the
                // phone file is deleted, so the compared copy must be new.
                Ui.AnswerMessageBox(DialogResult.No, text => seen = text);
                board.Press("button1006");
                Assert.Equal("終了しますか？", seen);
                Assert.False(board.IsDisposed);

                File.Delete(Ui.Phone);
                Ui.Exit(board, "button1006");
                Assert.Equal(File.ReadAllBytes(Ui.DirectionBoard), File.ReadAllBytes(Ui.Phone));
            });
        }

        [Fact]
        public void DisplayIsCapturedAfterStartConfirmAndWaitingTimeButNotAfterAnUnchangedConfirm()
        {
            Ui.Run(() =>
            {
                File.Delete(Ui.Capture);
                File.Delete(Ui.Phone);
                Form board = Ui.Start("OBoard1366B1S3");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture) && File.Exists(Ui.Phone)));
                Assert.Equal(Ui.Capture, board.Find<PictureBox>("pictureBox1").ImageLocation);

                // Each capture check deletes the file first. A confirm with a new call writes one,
                // an unchanged confirm leaves none after 1.5 seconds of pumping, and setting a
                // waiting time writes one again.
                File.Delete(Ui.Capture);
                Ui.Call(board, 4);
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));

                File.Delete(Ui.Capture);
                Ui.Call(board);
                Ui.Pump(1500);
                Assert.False(File.Exists(Ui.Capture));

                Ui.AnswerWait("約5分");
                board.Press("button1023");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
            });
        }

        [Fact]
        public void PhoneOffKeepsTheTimeTextAndWritesNoPhonePicture()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(24, "0");
                Ui.SetConfigLine(25, "/no/such/phone/folder");
                File.Delete(Ui.Phone);
                Form board = Ui.Start("OBoard1366B1S3");
                DSPboardM1 display = Ui.Open<DSPboardM1>();
                Ui.Call(board, 2);
                Assert.Equal("更新時間", display.Text("textBox77"));
                File.Delete(Ui.Capture);
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
                Ui.Exit(board, "button1006");
                Assert.False(File.Exists(Ui.Phone));
            });
        }

        [Fact]
        public void Line19PicksTheTallDisplayAndDigit9HidesButton1000()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(14, "9");
                Ui.SetConfigLine(15, "9,1");
                Ui.SetConfigLine(19, "1");
                Form board = Ui.Start("OBoard1366B1S3");
                DSPboardM2 display = Ui.Open<DSPboardM2>();
                Assert.Equal(new Size(1280, 1024), display.ClientSize);
                Assert.False(board.Find<Button>("button1000").Visible);

                // Calling 1 and 3 makes 3 current, and 2 is the only uncalled number below it, so
                // the slots read 9003, 9002 and two blanks.
                Ui.Call(board, 1, 3);
                Assert.Equal(new[] { "9003", "9002", "", "" }, Slots(display));
                Assert.True(Ui.Until(() => display.textBox0.ForeColor == Color.Black));
                Ui.AnswerWait("約10分");
                board.Press("button1023");
                Assert.Equal("約10分", display.Text("textBox19"));
            });
        }

        [Fact]
        public void AddBoardShowsTheEndOfTheUnbrokenRunAndTheCalledNumbersAfterIt()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("addOB1366B1S3");
                DSPboardM1 display = Ui.Open<DSPboardM1>();
                // The unbroken run is 1 to 3, so 3 is current. Of the calls after it, 5, 7 and 8
                // fill the three slots, and 10 is left out: it turns SpringGreen and the note
                // names it.
                Ui.Call(board, 1, 2, 3, 5, 7, 8, 10);
                Assert.Equal(new[] { "3", "5", "7", "8" }, Slots(display));
                Assert.Equal("3", board.Text("button2000"));
                Assert.Equal(Color.SpringGreen, board.Back("button10"));
                Assert.True(board.Find<TextBox>("textBox14").Visible);
                Assert.Equal("10以上の番号は表示されません", board.Text("textBox14"));

                // A second press on 10 takes it back and 4 closes the gap, so the run reaches 5,
                // leaving 7 and 8 waiting and one blank slot.
                Ui.Call(board, 10, 4);
                Assert.Equal(new[] { "5", "7", "8", "" }, Slots(display));
                Assert.False(board.Find<TextBox>("textBox14").Visible);
            });
        }
    }
}

/*
 * xUnit facts drive the OB1366Pic board by pressing its controls by name, then check the
 * DSPboardA2 or DSPboardA3 display, the board's own buttons and the files on disk. Each fact runs
 * inside Ui.Run and may rewrite numbered config lines before Start, so the board reads them as it
 * starts. Dialogs are answered ahead of time: Wait and Settings hand a handler for the next
 * WaitingTimeBoard or ConfigBoard to Ui.WhenShown before pressing the button that opens that
 * dialog. Colour flashes are sampled over a time window with Seen rather than read once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using BeldeTor100;
using QuavoDexK;
using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    /// <summary>The picture board OB1366Pic with its display boards DSPboardA2 and DSPboardA3.</summary>
    public class QuavoDexKTests
    {
        private static Form Start()
        {
            return Ui.Start("OB1366Pic");
        }

        /// <summary>
        /// Reads textBox0 to textBox8, nine boxes; the facts expect the called number at index 0
        /// and the waiting numbers after it.
        /// </summary>
        private static string[] Numbers(Control display)
        {
            return Enumerable.Range(0, 9).Select(i => display.Text("textBox" + i)).ToArray();
        }

        // The colours a control shows while the loop runs for a while.
        private static HashSet<Color> Seen(Func<Color> color, int milliseconds)
        {
            // A set keeps each colour once, so a fact can only ask whether a colour appeared at
            // some point in the window, not how long it lasted or in what order.
            HashSet<Color> seen = new HashSet<Color>();
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // One sample per pass, with Ui.Pump(20) between samples, so a colour shown only
                // briefly between two samples can go unseen.
                seen.Add(color());
                Ui.Pump(20);
            }
            return seen;
        }

        // Starts the board in picture mode 4 with a second picture in imgFolder, deleted after.
        private static void InMode4WithTwoPictures(Action<Form, DSPboardA2> test)
        {
            // The copy is named img02.jpg so the folder holds two pictures to turn through, img01
            // first.
            string second = Path.Combine(Ui.Folder, "imgFolder", "img02.jpg");
            // Overwrite is true so that a copy left behind by an earlier run does not make
            // File.Copy throw.
            File.Copy(Path.Combine(Ui.Folder, "imgFolder", "img01.jpg"), second, true);
            try
            {
                Ui.Run(() =>
                {
                    // Set before Start so the board starts in picture mode 4 with imgFolder as its
                    // source.
                    Ui.SetConfigLine(22, "4,imgFolder");
                    Form board = Start();
                    test(board, Ui.Open<DSPboardA2>());
                });
            }
            finally
            {
                // Runs even when the fact throws, so the copied picture never stays behind for
                // other facts.
                File.Delete(second);
            }
        }

        private static void Wait(Form board, string button, string text)
        {
            // The handler types the text into the dialog's textBox1 and returns "button1"; it is
            // set before the press because the press is what shows the dialog.
            Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = text; return "button1"; });
            board.Press(button);
        }

        private static void Settings(Form board, Action<ConfigBoard> edit)
        {
            // Returning "buttonOK" accepts the edits made by the caller's action on the dialog.
            Ui.WhenShown<ConfigBoard>(d => { edit(d); return "buttonOK"; });
            board.Press("button1005");
        }

        private static void Set(ConfigBoard dialog, string name, int value)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the value lies outside
            // the control's Minimum and Maximum, so a bad value fails the fact here.
            dialog.Find<NumericUpDown>(name).Value = value;
        }

        [Fact]
        public void StartShowsTheConfigOnBoardAndDisplayAndWarnsOfAMissingPhoneFolder()
        {
            Ui.Run(() =>
            {
                // Deleting chime00.wav first lets the assertion below show that starting the board
                // puts it back.
                File.Delete(Path.Combine(Ui.Folder, "chime00.wav"));
                File.Delete(Ui.Phone);
                Ui.SetConfigLine(7, "3" + Ui.ConfigLine(7).Substring(1));
                Ui.SetConfigLine(17, "2");
                // A phone folder that does not exist makes the board show a warning while it
                // starts.
                Ui.SetConfigLine(25, Path.Combine(Ui.Folder, "no such folder"));
                string seen = null;
                // The answer is set up before Start because the warning appears during start; the
                // shown text is kept in seen for the assertion.
                Ui.AnswerMessageBox(DialogResult.OK, text => seen = text);
                Form board = Start();
                DSPboardA2 display = Ui.Open<DSPboardA2>();

                Assert.Contains("フォルダが存在しません", seen);
                Assert.True(File.Exists(Path.Combine(Ui.Folder, "chime00.wav")));
                Assert.Equal(Ui.ConfigLine(8), display.Text("label1"));
                Assert.Equal(Ui.ConfigLine(13), display.Text("label6"));
                Assert.Equal(DisplayColors.Table[3], display.BackColor);
                // Screen.AllScreens[1] throws IndexOutOfRangeException on a machine with only one
                // screen, so this fact needs two.
                Assert.Equal(Screen.AllScreens[1].Bounds.Location, display.Location);
                Assert.Equal(Ui.ConfigLine(5), board.Text("textBox10"));
                // The two config lines are joined by a full-width space.
                Assert.Equal(Ui.ConfigLine(8) + "　" + Ui.ConfigLine(9), board.Text("textBox11"));
                Assert.Equal(Color.Salmon, board.Back("button200"));
                Assert.Equal(Color.AliceBlue, board.Back("button201"));
                // Button1001 flashes HotPink for a while after the start; 1200 ms of samples must
                // include it at least once.
                Assert.Contains(Color.HotPink, Seen(() => board.Back("Button1001"), 1200));
                // The program folder stands in for the phone folder: the capture lands there.
                Assert.True(Ui.Until(() => File.Exists(Ui.Phone)));
            });
        }

        [Fact]
        public void CallingShowsTheHighestNumberTheWaitingOnesAndTheOverflow()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(15, "2,1");
                Form board = Start();
                DSPboardA2 display = Ui.Open<DSPboardA2>();
                // button7 is pressed twice, so its mark is cleared again while button3, button5
                // and button20 stay marked.
                foreach (string number in new[] { "button3", "button5", "button20", "button7", "button7" })
                {
                    board.Press(number);
                }
                Assert.Equal(Color.Salmon, board.Back("button5"));
                Assert.Equal(Color.AliceBlue, board.Back("button7"));
                // Marked but unconfirmed calls make button1010 flash HotPink.
                Assert.Contains(Color.HotPink, Seen(() => board.Back("button1010"), 1200));

                board.Press("Button1001");
                Assert.Equal(new[] { "2020", "2012", "2013", "2014", "2015", "2016", "2017", "2018", "2019" }, Numbers(display));
                Assert.True(Ui.Fits(display.textBox1));
                Assert.Equal("2020", board.Text("button2000"));
                Assert.Equal("2019", board.Text("button2008"));
                // Because 2011 and lower did not fit, textBox14 becomes visible and names the
                // highest hidden number.
                Assert.Equal("2011以下の待ち番号は表示されません", board.Text("textBox14"));
                Assert.True(board.Find<TextBox>("textBox14").Visible);
                // After the confirm, a called number turns from Salmon to Gold.
                Assert.Equal(Color.Gold, board.Back("button5"));
                Assert.Equal(Color.AliceBlue, board.Back("Button1001"));
                Assert.Matches(@"^\d\d/\d\d \d\d:\d\d に更新$", display.Text("textBox77"));
                // The new called number flashes: it turns Black within 4 s and is back to Yellow 3
                // s later.
                Assert.Contains(Color.Black, Seen(() => display.textBox0.ForeColor, 4000));
                Ui.Pump(3000);
                Assert.Equal(Color.Yellow, display.textBox0.ForeColor);
            });
        }

        [Fact]
        public void WaitingTimeGoesToTheDisplayAndTheButton()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                DSPboardA2 display = Ui.Open<DSPboardA2>();
                Wait(board, "button1003", "約15分");
                Assert.Equal("約15分", display.textBox9.Text);
                Assert.Equal("約15分", board.Text("button1003"));
                // In Controls, a lower child index is nearer the front, so the waiting time button
                // last used lies on top of the other one.
                Assert.True(board.Controls.GetChildIndex(board.Find<Button>("button1003"))
                    < board.Controls.GetChildIndex(board.Find<Button>("button1023")));

                // Using button1023 afterwards reverses the order, and its text replaces the
                // display text.
                Wait(board, "button1023", "待ち時間");
                Assert.Equal("待ち時間", display.textBox9.Text);
                Assert.True(board.Controls.GetChildIndex(board.Find<Button>("button1023"))
                    < board.Controls.GetChildIndex(board.Find<Button>("button1003")));
            });
        }

        [Fact]
        public void ChimeButtonPlaysTheChime()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                board.Press("button1004");
                // Only checks that the board stays open after the chime; the sound itself is not
                // checked.
                Assert.True(board.Visible);
            });
        }

        [Fact]
        public void SettingsApplyCommentsColourPicturesAndPhoneFolderAndARestartCloses()
        {
            string folder = Path.Combine(Path.GetTempPath(), "QuavoDexKPhone");
            Directory.CreateDirectory(folder);
            File.Delete(Path.Combine(folder, "番号案内.jpg"));
            Ui.Run(() =>
            {
                Form board = Start();
                DSPboardA2 display = Ui.Open<DSPboardA2>();
                Settings(board, d =>
                {
                    d.Find<TextBox>("textCome1").Text = "新しいコメント";
                    d.Find<TextBox>("textPath").Text = folder;
                    // The asserts below expect this combination to give DisplayColors.Table[4],
                    // picture infopic20.jpg and 12 seconds per picture.
                    Set(d, "numComb12", 4);
                    Set(d, "numComb8", 2);
                    Set(d, "numComb7", 2);
                    // A busy thread pool keeps the first picture loading, as a slow disk would.
                    for (int i = 0; i < 8; i++)
                    {
                        ThreadPool.QueueUserWorkItem(state => Thread.Sleep(300));
                    }
                });
                Assert.Equal("新しいコメント", display.Text("label1"));
                Assert.Equal(DisplayColors.Table[4], display.BackColor);
                Assert.EndsWith("infopic20.jpg", board.Find<PictureBox>("pictureBox3").ImageLocation);
                Assert.EndsWith("infopic20.jpg", display.pictureBox1.ImageLocation);
                Assert.Equal("infopic20.jpg", board.Text("label3"));
                Assert.Equal("12 秒/枚", board.Text("label5"));
                // The capture goes to the folder just entered in textPath.
                Assert.True(Ui.Until(() => File.Exists(Path.Combine(folder, "番号案内.jpg"))));

                Settings(board, d => Set(d, "numThousandA", 1));
                Assert.True(board.IsDisposed);
                Assert.Equal("1,1", Ui.ConfigLine(15));
            });
            // The temporary folder is removed only after the fact passes.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ExitAsksThenLeavesTheDirectionBoardForPhones()
        {
            Ui.Run(() =>
            {
                Form board = Start();
                // Ui.Pump(1500) is called before the exit button is pressed.
                Ui.Pump(1500);
                // Answering No to the exit question must leave the board open.
                Ui.AnswerMessageBox(DialogResult.No);
                board.Press("button1006");
                Assert.False(board.IsDisposed);

                Ui.Exit(board, "button1006");
                // On exit, the file at Ui.Phone must be a byte-for-byte copy of the direction
                // board picture.
                Assert.Equal(File.ReadAllBytes(Ui.DirectionBoard), File.ReadAllBytes(Ui.Phone));
            });
        }

        [Fact]
        public void CaptureFollowsStartConfirmAndWaitingTime()
        {
            Ui.Run(() =>
            {
                // Each capture file is deleted before the step that should write it, so only a
                // fresh capture can pass.
                File.Delete(Ui.Capture);
                Form board = Start();
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
                // The board shows the capture it just wrote in its own pictureBox1.
                Assert.Equal(Ui.Capture, board.Find<PictureBox>("pictureBox1").ImageLocation);

                File.Delete(Ui.Capture);
                board.Press("button5");
                board.Press("Button1001");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));

                File.Delete(Ui.Capture);
                // The phone copy is deleted too, so the waiting time step must write both files
                // again.
                File.Delete(Ui.Phone);
                Wait(board, "button1003", "約5分");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
                Assert.True(File.Exists(Ui.Phone));
            });
        }

        [Fact]
        public void PicturesShowTheModeOrTurnThroughImgFolder()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(22, "1,infopic10");
                Form board = Start();
                Assert.EndsWith("infopic10.jpg", board.Find<PictureBox>("pictureBox3").ImageLocation);
                Assert.EndsWith("infopic10.jpg", Ui.Open<DSPboardA2>().pictureBox1.ImageLocation);
                Assert.Equal("infopic10.jpg", board.Text("label3"));
                Assert.Equal("4 秒/枚", board.Text("label5"));
            });
            InMode4WithTwoPictures((board, display) =>
            {
                Assert.EndsWith("img01.jpg", display.pictureBox1.ImageLocation);
                Assert.Equal("imgFolder内画像", board.Text("label3"));
                // In mode 4 the display moves from img01.jpg to img02.jpg on its own, and the
                // board's pictureBox3 follows.
                Assert.True(Ui.Until(() => display.pictureBox1.ImageLocation.EndsWith("img02.jpg")));
                Assert.EndsWith("img02.jpg", board.Find<PictureBox>("pictureBox3").ImageLocation);
            });
        }

        [Fact]
        public void TheOtherResolutionUsesThe1280BoardAndNineHidesButton1000()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(15, "9,1");
                Ui.SetConfigLine(19, "1");
                Ui.SetConfigLine(22, "2,infopic20");
                Form board = Start();
                QuavoDexM102B.DSPboardA3 display = Ui.Open<QuavoDexM102B.DSPboardA3>();
                Assert.Single(Application.OpenForms.OfType<DSPboardA2>());
                Assert.Equal(new Size(1280, 1024), display.ClientSize);
                // With thousands digit 9, button1000 is hidden.
                Assert.False(board.Find<Button>("button1000").Visible);
                Assert.Equal(Ui.ConfigLine(8), display.Text("label1"));
                Assert.EndsWith("infopic20.jpg", display.pictureBox1.ImageLocation);

                board.Press("button5");
                // Here button1002 is pressed after button5, and the display shows 9005 with the
                // four lower numbers waiting; the four unused boxes are blank.
                board.Press("button1002");
                Assert.Equal(new[] { "9005", "9001", "9002", "9003", "9004", "", "", "", "" }, Numbers(display));
                Assert.True(Ui.Fits(display.textBox1));
                Wait(board, "button1003", "約10分");
                Assert.Equal("約10分", display.textBox9.Text);
            });
        }

        [Fact]
        public void UnmarkingEveryCallBlanksTheDisplayAndAnUnchangedConfirmDoesNotFlash()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(15, "2,1");
                Form board = Start();
                DSPboardA2 display = Ui.Open<DSPboardA2>();
                // Pressing button5 a second time clears its mark, so the second confirm leaves no
                // number called.
                board.Press("button5");
                board.Press("Button1001");
                board.Press("button5");
                board.Press("Button1001");
                // With nothing called, all nine boxes are empty and the overflow notice is hidden.
                Assert.Equal(new string[9].Select(n => "").ToArray(), Numbers(display));
                Assert.False(board.Find<TextBox>("textBox14").Visible);
                // Five seconds let the flash from the earlier confirms run out before the next
                // check.
                Ui.Pump(5000);

                board.Press("Button1001");
                // A confirm that changes nothing must not flash: textBox1 never turns Black in 900
                // ms.
                Assert.DoesNotContain(Color.Black, Seen(() => display.textBox1.ForeColor, 900));
            });
        }

        [Fact]
        public void PhoneOffSkipsTheWarningThePhoneCopiesAndTheUpdateTime()
        {
            Ui.Run(() =>
            {
                File.Delete(Ui.Phone);
                File.Delete(Ui.Capture);
                Ui.SetConfigLine(24, "0");
                Ui.SetConfigLine(25, Path.Combine(Ui.Folder, "no such folder"));
                string seen = null;
                System.Windows.Forms.Timer warning = Ui.AnswerMessageBox(DialogResult.OK, text => seen = text);
                Form board = Start();
                board.Press("button5");
                board.Press("Button1001");
                // With notification off, textBox77 keeps its 更新時間 text instead of an update time,
                // yet the local capture is still written.
                Assert.Equal("更新時間", Ui.Open<DSPboardA2>().textBox77.Text);
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
                Assert.Null(seen);
                warning.Dispose();

                Ui.Exit(board, "button1006");
                // With notification off, exiting must not copy anything to the phone path.
                Assert.False(File.Exists(Ui.Phone));
            });
        }

        [Fact]
        public void SettingsKeepCallsUnlessTheCalledHundredsChangeAndAFixedPictureStopsTheTurning()
        {
            InMode4WithTwoPictures((board, display) =>
            {
                // button150 is called and confirmed before the settings change, so the next lines
                // test whether the call survives.
                board.Press("button150");
                board.Press("Button1001");
                // Setting numComb8 to 0 keeps the call (still Gold), shows なし as the picture name
                // and stops the turning: after 4.5 s the display shows infopic00.jpg and not a
                // picture from imgFolder.
                Settings(board, d => Set(d, "numComb8", 0));
                Assert.Equal(Color.Gold, board.Back("button150"));
                Assert.Equal("なし", board.Text("label3"));
                Ui.Pump(4500);
                Assert.EndsWith("infopic00.jpg", display.pictureBox1.ImageLocation);

                // Changing numComb3 clears the calls: button150 is unmarked again, button100 is
                // Salmon, and a confirm shows 100.
                Settings(board, d => Set(d, "numComb3", 1));
                Assert.Equal(Color.AliceBlue, board.Back("button150"));
                Assert.Equal(Color.Salmon, board.Back("button100"));
                board.Press("Button1001");
                Assert.Equal("100", display.textBox0.Text);
            });
        }
    }
}

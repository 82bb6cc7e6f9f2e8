/*
 * Drives the video boards OB1366Video and addOB1366Video through Ui, pressing their buttons and
 * checking the board and its DSPboardG6 or DSPboardG7 display. Each test runs its body inside
 * Ui.Run. It edits config lines before Ui.Start when it needs a setting, and queues dialog or
 * message-box answers before the press that opens them. Watch catches a brief colour or visibility
 * change, Waiting reads the display's eight waiting slots, and InFront compares z-order. Capture,
 * phone and video files are deleted or created first, so later checks see only what the run itself
 * produced.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxWMPLib;
using BeldeTor100;
using BeldeTorLight150A;
using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    public class BeldeTorLight150ATests
    {
        // Whether seen holds at some moment from now on: the blink and the flash are brief.
        private static Func<bool> Watch(Control control, Func<Control, bool> seen)
        {
            // Checks once right away so a state already present counts, then ORs in a fresh check
            // on every back-colour, fore-colour or visibility change; a state reached only through
            // other events is not seen.
            bool once = seen(control);
            EventHandler look = (sender, e) => once |= seen(control);
            control.BackColorChanged += look;
            control.ForeColorChanged += look;
            control.VisibleChanged += look;
            // The returned function reads the captured flag, so once it turns true it stays true;
            // the handlers are never detached, so they stay on the control for its whole life.
            return () => once;
        }

        private static string[] Waiting(DSPboardG6 display)
        {
            // Reads textBox1 to textBox8 in order, the display's eight waiting slots; a slot with
            // no number reads as an empty string, which the add-variant test relies on.
            return Enumerable.Range(1, 8).Select(i => display.Text("textBox" + i)).ToArray();
        }

        private static bool InFront(Form board, string front, string back)
        {
            // In Windows Forms a lower child index lies nearer the top of the z-order, so true
            // means front is drawn over back.
            return board.Controls.GetChildIndex(board.Controls[front]) < board.Controls.GetChildIndex(board.Controls[back]);
        }

        [Fact]
        public void StartShowsTheConfigOnTheDisplayAndWarnsOfAMissingPhoneFolder()
        {
            Ui.Run(() =>
            {
                // Deleted so that Start must recreate the chime file, which the test checks below.
                File.Delete(Path.Combine(Ui.Folder, "chime00.wav"));
                File.Delete(Ui.Phone);
                Ui.SetConfigLine(7, "3,順番にお呼びしております");
                Ui.SetConfigLine(17, "2");
                // A folder that does not exist makes Start raise the warning answered below and
                // fall back to the program folder for the phone picture.
                Ui.SetConfigLine(25, "/no/such/folder");
                string seen = null;
                // Queued before Start because the warning appears during start-up; the callback
                // keeps the box text for the assertion.
                Ui.AnswerMessageBox(DialogResult.OK, text => seen = text);
                Form board = Ui.Start("OB1366Video");
                DSPboardG6 display = Ui.Open<DSPboardG6>();
                Func<bool> blinked = Watch(board.Find<Label>("label0"), label => label.Visible);

                Assert.Contains("フォルダが存在しません", seen);
                Assert.True(File.Exists(Path.Combine(Ui.Folder, "chime00.wav")));
                Assert.Equal(Screen.AllScreens[1].Bounds.Location, display.Location);
                Assert.Equal("お呼びした番号の方は", display.label1.Text);
                Assert.Equal("次の番号へ進みます", display.label6.Text);
                Assert.Equal(DisplayColors.Table[3], display.BackColor);
                Assert.Equal("お呼びした番号の方は　受付まで", board.Text("textBox11"));
                Assert.Equal(Color.Salmon, board.Find<Button>("button200").BackColor);
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button201").BackColor);
                Assert.True(Ui.Until(blinked), "the confirm lamp blinks");
                // The shipped mp4Video holds no video: the textBox9 panel covers the player.
                Assert.True(InFront(board, "textBox9", "axWindowsMediaPlayer1"));
                Assert.True(Ui.Until(() => File.Exists(Ui.Phone)), "the program folder stands in for the phone folder");
            });
        }

        [Fact]
        public void ConfirmShowsTheHighestCalledTheWaitingBelowAndFlashesTheNewOnes()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OB1366Video");
                DSPboardG6 display = Ui.Open<DSPboardG6>();
                Func<bool> blinked = Watch(board.Find<Button>("Button1001"), button => button.BackColor == Color.HotPink);
                // A first press marks 3 as called (Salmon) but does not confirm it; a second press
                // takes it back to AliceBlue.
                board.Press("button3");
                Assert.Equal(Color.Salmon, board.Find<Button>("button3").BackColor);
                board.Press("button3");
                Assert.Equal(Color.AliceBlue, board.Find<Button>("button3").BackColor);
                Assert.True(Ui.Until(blinked), "the confirm buttons blink");

                Func<bool> flashed = Watch(display.textBox1, box => box.ForeColor == Color.Black);
                // With 5 and 12 called, 12 is the highest and goes to button11. The eight uncalled
                // numbers nearest below it are 11, 10, 9, 8, 7, 6, 4 and 3, since 5 is skipped,
                // and they are shown ascending. That leaves out 1 and 2, so textBox14 names 2 as
                // the limit.
                Ui.Call(board, 5, 12);
                Assert.Equal("12", display.button11.Text);
                Assert.Equal(new[] { "3", "4", "6", "7", "8", "9", "10", "11" }, Waiting(display));
                // button2000 mirrors the current number, and button2001 to button2008 mirror the
                // waiting slots.
                Assert.Equal("12", board.Text("button2000"));
                Assert.Equal("3", board.Text("button2001"));
                Assert.Equal("11", board.Text("button2008"));
                // Gold marks a confirmed call, and the confirm button drops back from its HotPink
                // blink to AliceBlue.
                Assert.Equal(Color.Gold, board.Find<Button>("button12").BackColor);
                Assert.Equal(Color.AliceBlue, board.Find<Button>("Button1001").BackColor);
                Assert.True(board.Find<TextBox>("textBox14").Visible);
                Assert.Equal("2以下の待ち番号は表示されません", board.Text("textBox14"));
                Assert.EndsWith(" に更新", display.textBox77.Text);
                Assert.True(Ui.Until(flashed), "the new numbers flash");
                // When the flash ends, the waiting numbers are white again and the current number
                // is yellow.
                Assert.True(Ui.Until(() => display.textBox1.ForeColor == Color.White && display.button11.ForeColor == Color.Yellow), "the flash ends");
            });
        }

        [Fact]
        public void WaitingTimeGoesToTheDisplayAndTheButtonInFront()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OB1366Video");
                DSPboardG6 display = Ui.Open<DSPboardG6>();
                // Before any waiting time is set, button1023 lies above button1003.
                Assert.True(InFront(board, "button1023", "button1003"));
                // Queued before the press because the dialog opens from it; button1 is the
                // dialog's OK, which hands back the typed text.
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "約10分"; return "button1"; });
                board.Press("button1023");
                Assert.Equal("約10分", display.textBox9.Text);
                Assert.Equal("約10分", board.Text("button1003"));
                // Once a time is set, button1003 shows it and moves in front, so the next press
                // lands on it.
                Assert.True(InFront(board, "button1003", "button1023"));

                // Deleted so that the wait below passes only on a capture made after this second
                // change.
                File.Delete(Ui.Capture);
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "待ち時間"; return "button1"; });
                board.Press("button1003");
                Assert.Equal("待ち時間", display.textBox9.Text);
                // Setting 待ち時間 again sends button1023 back in front.
                Assert.True(InFront(board, "button1023", "button1003"));
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)), "a new capture");
            });
        }

        [Fact]
        public void ChimeButtonPlaysTheChimeFile()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OB1366Video");
                board.Press("button1004");
                // player is private, so it is read by reflection; if no such field exists,
                // GetField returns null and the test fails with a NullReferenceException.
                object player = board.GetType().GetField("player", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(board);
                Assert.Equal(Path.Combine(Ui.Folder, "chime00.wav"), ((System.Media.SoundPlayer)player).SoundLocation);
            });
        }

        [Fact]
        public void SettingsApplyToBoardAndDisplayAndARestartSettingCloses()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OB1366Video");
                DSPboardG6 display = Ui.Open<DSPboardG6>();
                Ui.WhenShown<ConfigBoard>(d =>
                {
                    d.Find<TextBox>("textCome1").Text = "新しいコメント";
                    // A numComb3 of 3 calls the first three hundreds (button300 Salmon), and a
                    // numComb12 of 4 picks Table[4]; the board stays open because neither is a
                    // restart setting.
                    d.Find<NumericUpDown>("numComb3").Value = 3;
                    d.Find<NumericUpDown>("numComb12").Value = 4;
                    return "buttonOK";
                });
                board.Press("button1005");
                Assert.Equal("新しいコメント　受付まで", board.Text("textBox11"));
                Assert.Equal("新しいコメント", display.label1.Text);
                Assert.Equal(DisplayColors.Table[4], display.BackColor);
                Assert.Equal(Color.Salmon, board.Find<Button>("button300").BackColor);
                Assert.False(board.IsDisposed);

                // A changed thousands digit is a restart setting, so OK closes the board.
                Ui.WhenShown<ConfigBoard>(d => { d.Find<NumericUpDown>("numThousandA").Value = 2; return "buttonOK"; });
                board.Press("button1005");
                Assert.True(board.IsDisposed);
            });
        }

        [Fact]
        public void ExitCopiesTheDirectionBoardToThePhoneFolderAndCloses()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("OB1366Video");
                // Deleted after Start so that only the copy made on exit can satisfy the byte
                // comparison.
                File.Delete(Ui.Phone);
                Ui.Exit(board, "button1006");
                Assert.Equal(File.ReadAllBytes(Ui.DirectionBoard), File.ReadAllBytes(Ui.Phone));
            });
        }

        [Fact]
        public void CaptureAfterStartAndConfirmFeedsThePreviewAndThePhoneFolder()
        {
            Ui.Run(() =>
            {
                // Both files are removed first, so the wait proves that start-up itself writes
                // them.
                File.Delete(Ui.Capture);
                File.Delete(Ui.Phone);
                Form board = Ui.Start("OB1366Video");
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture) && File.Exists(Ui.Phone)));
                Assert.Equal(Ui.Capture, board.Find<PictureBox>("pictureBox3").ImageLocation);
                // pictureBox4 holds the last child index, the back of the z-order.
                Assert.Equal(board.Controls.Count - 1, board.Controls.GetChildIndex(board.Controls["pictureBox4"]));

                // With the phone file gone, only a capture made after confirming 7 can bring it
                // back.
                File.Delete(Ui.Phone);
                Ui.Call(board, 7);
                Assert.True(Ui.Until(() => File.Exists(Ui.Phone)), "a capture after confirm");
            });
        }

        [Fact]
        public void VideosPlayInTurnOnPreviewAndDisplayWhichPauseAndMuteActOn()
        {
            // Two empty .mp4 files, one in a subfolder of mp4Video, give the board videos to find;
            // the checks look only at player state and URL, never at the picture.
            string folder = Path.Combine(Ui.Folder, "mp4Video");
            string[] videos = { Path.Combine(folder, "test_a.mp4"), Path.Combine(folder, "test_sub", "test_b.mp4") };
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(videos[1]));
                Array.ForEach(videos, video => File.WriteAllText(video, ""));
                Ui.Run(() =>
                {
                    Form board = Ui.Start("OB1366Video");
                    AxWindowsMediaPlayer preview = board.Find<AxWindowsMediaPlayer>("axWindowsMediaPlayer1");
                    AxWindowsMediaPlayer shown = Ui.Open<DSPboardG6>().axWindowsMediaPlayer2;
                    // True only when the Text of both the preview and the display player contains
                    // the given state.
                    Func<string, bool> both = state => preview.Text.Contains(state) && shown.Text.Contains(state);
                    Assert.True(Ui.Until(() => both("Playing")));
                    Assert.True(InFront(board, "axWindowsMediaPlayer1", "textBox9"));
                    // The preview plays muted, and the display plays with sound.
                    Assert.True(preview.settings.mute);
                    Assert.False(shown.settings.mute);

                    // button1030 pauses both players, button1031 resumes them, and button1032 and
                    // button1033 mute and unmute only the display; the preview stays muted all
                    // along.
                    board.Press("button1030");
                    Assert.True(Ui.Until(() => both("Paused")));
                    board.Press("button1031");
                    Assert.True(Ui.Until(() => both("Playing")));
                    board.Press("button1032");
                    Assert.True(shown.settings.mute);
                    board.Press("button1033");
                    Assert.False(shown.settings.mute);
                    Assert.True(preview.settings.mute);

                    string first = preview.URL, firstShown = shown.URL;
                    Assert.Contains(first, videos);
                    // Waits until both players move past their first URL; each new URL must still
                    // be one of the two test files.
                    Assert.True(Ui.Until(() => preview.URL != first && shown.URL != firstShown), "the next video");
                    Assert.Contains(preview.URL, videos);
                    Assert.Contains(shown.URL, videos);
                });
            }
            finally
            {
                // The files go first because Directory.Delete without recursion throws on a folder
                // that still holds files; mp4Video itself is left in place.
                Array.ForEach(videos, File.Delete);
                Directory.Delete(Path.GetDirectoryName(videos[1]));
            }
        }

        [Fact]
        public void ResolutionOtherThanZeroUsesThe1280DisplayForNumbersWaitingTimeAndVideo()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(19, "1");
                Form board = Ui.Start("OB1366Video");
                DSPboardG7 display = Ui.Open<DSPboardG7>();
                Assert.Single(Application.OpenForms.OfType<DSPboardG6>());
                Assert.Equal(new Size(1280, 1024), display.ClientSize);
                Assert.Equal("お越しください", display.label3.Text);
                Assert.Equal("None", display.axWindowsMediaPlayer3.uiMode);
                // Calling 4 puts 4 on button11 and 3 in textBox3, the third waiting slot after 1
                // and 2.
                Ui.Call(board, 4);
                Assert.Equal("4", display.button11.Text);
                Assert.Equal("3", display.textBox3.Text);
                Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = "約5分"; return "button1"; });
                board.Press("button1023");
                Assert.Equal("約5分", display.textBox9.Text);
                board.Press("button1030");
                Assert.Equal("1", display.textBox11.Text);
            });
        }

        [Fact]
        public void PhoneNotificationOffKeepsTheUpdateTimeAndWritesNothingToThePhoneFolder()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(24, "0");
                File.Delete(Ui.Capture);
                File.Delete(Ui.Phone);
                string seen = null;
                Ui.AnswerMessageBox(DialogResult.Yes, text => seen = text);
                Form board = Ui.Start("OB1366Video");
                DSPboardG6 display = Ui.Open<DSPboardG6>();
                Ui.Call(board, 2);
                Assert.Equal("更新時間", display.textBox77.Text);
                Assert.True(Ui.Until(() => File.Exists(Ui.Capture)));
                board.Press("button1006");
                Assert.Equal("終了しますか？", seen);
                Assert.True(board.IsDisposed);
                Assert.False(File.Exists(Ui.Phone));
            });
        }

        [Fact]
        public void ThousandsDigitIsAddedToEveryShownNumberAndNineHidesButton1000()
        {
            Ui.Run(() =>
            {
                Ui.SetConfigLine(15, "2,1");
                Form board = Ui.Start("OB1366Video");
                DSPboardG6 display = Ui.Open<DSPboardG6>();
                Ui.Call(board, 5, 12);
                Assert.Equal("2012", display.button11.Text);
                Assert.Equal("2003", display.textBox1.Text);
                Assert.Equal("2002以下の待ち番号は表示されません", board.Text("textBox14"));
                // Every open form is disposed so that the second Start begins with no board or
                // display; ToList copies the collection first because disposing a form removes it
                // from OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }

                Ui.SetConfigLine(15, "9,1");
                board = Ui.Start("OB1366Video");
                // Visible reports false for controls on a tab page that is not selected, so the
                // tenth tab, which holds 999 and 1000, is selected first.
                board.Find<TabControl>("TabControl1").SelectedIndex = 9;
                Assert.False(board.Find<Button>("button1000").Visible);
                Assert.True(board.Find<Button>("button999").Visible);
            });
        }

        [Fact]
        public void AddVariantShowsTheEndOfTheUnbrokenRunAndTheCalledAboveIt()
        {
            Ui.Run(() =>
            {
                Form board = Ui.Start("addOB1366Video");
                DSPboardG6 display = Ui.Open<DSPboardG6>();
                // The unbroken run from 1 is 1 and 2, so 2 is current; the called numbers above
                // it, 5 and 7, fill the waiting slots and the other six stay empty. button5 is
                // SpringGreen as a call above the run, and no limit note is needed.
                Ui.Call(board, 1, 2, 5, 7);
                Assert.Equal("2", display.button11.Text);
                Assert.Equal(new[] { "5", "7", "", "", "", "", "", "" }, Waiting(display));
                Assert.Equal(Color.SpringGreen, board.Find<Button>("button5").BackColor);
                Assert.False(board.Find<TextBox>("textBox14").Visible);

                // Nine numbers now lie above the run (5 to 21, odd), one more than the eight slots
                // hold, so 21 drops off and textBox14 names it.
                Ui.Call(board, 9, 11, 13, 15, 17, 19, 21);
                Assert.Equal("21 番から表示されません", board.Text("textBox14"));
                Assert.True(board.Find<TextBox>("textBox14").Visible);
                Assert.Equal(new[] { "5", "7", "9", "11", "13", "15", "17", "19" }, Waiting(display));
            });
        }
    }
}

/*
 * Opens the waiting-time and configuration dialogs directly with ShowDialog, answers each through
 * a handler queued with Ui.WhenShown, and checks the values the dialog hands back and the config
 * lines it writes. Wait and Config set the dialog's input fields, queue the edit and the closing
 * button, then show it. The handler has to be queued first because ShowDialog does not return
 * until the dialog closes.
 */
using System.Windows.Forms;
using BeldeTor100;
using Xunit;

namespace BeldeTorPLUS260E2.Tests
{
    public class DialogTests
    {
        private static string Wait(string caption, string typed, string button)
        {
            // strParam carries the caption in and the result back out.
            WaitingTimeBoard dialog = new WaitingTimeBoard { strParam = caption };
            Ui.WhenShown<WaitingTimeBoard>(d => { d.Find<TextBox>("textBox1").Text = typed; return button; });
            dialog.ShowDialog();
            return dialog.strParam;
        }

        [Fact]
        public void WaitingTimeOkGivesTheEditedTextAndCancelTheOneThatCameIn()
        {
            Ui.Run(() =>
            {
                // button1 returns the typed text, and button2 returns the text that came in
                // unchanged.
                Assert.Equal("約15分", Wait("待ち時間", "約15分", "button1"));
                Assert.Equal("待ち時間", Wait("待ち時間", "約30分", "button2"));
            });
        }

        private static ConfigBoard Config(string button, System.Action<ConfigBoard> edit)
        {
            ConfigBoard dialog = new ConfigBoard
            {
                intComb3 = 0, intComb4 = 0, intNumBlink = 3, intSortFlg = 0, intComb7 = 0, intComb8 = 0,
                intComb10 = 1, intComb12 = 0, strPath = Ui.Folder, strRestart = "PL+0+0+0+0+Keep"
            };
            Ui.WhenShown<ConfigBoard>(d => { edit(d); return button; });
            dialog.ShowDialog();
            return dialog;
        }

        [Fact]
        public void ConfigOkWritesTheValuesWhereTheBoardsReadThem()
        {
            Ui.Run(() =>
            {
                ConfigBoard dialog = Config("buttonOK", d =>
                {
                    d.Find<ComboBox>("comboMessage").SelectedIndex = 1;
                    d.Find<TextBox>("textCome0").Text = "新しい文章";
                    d.Find<TextBox>("textCome4").Text = "新しいコメント";
                    d.Find<NumericUpDown>("numComb3").Value = 2;
                    d.Find<NumericUpDown>("numComb7").Value = 8;
                    d.Find<NumericUpDown>("numComb8").Value = 2;
                    d.Find<NumericUpDown>("numComb12").Value = 5;
                });
                Assert.Equal("新しい文章", dialog.strCome0);
                Assert.Equal("新しいコメント", dialog.strCome4);
                Assert.Equal(2, dialog.intComb3);
                Assert.Equal(5, dialog.intComb12);
                // None of these edits is a restart setting, so strRestart comes back as it went
                // in.
                Assert.Equal("PL+0+0+0+0+Keep", dialog.strRestart);
                Assert.Equal("文章２", Ui.ConfigLine(3));
                Assert.Equal("新しい文章", Ui.ConfigLine(6));
                Assert.StartsWith("5,", Ui.ConfigLine(7));
                Assert.Equal("新しいコメント", Ui.ConfigLine(11));
                Assert.Equal("2", Ui.ConfigLine(17));
                Assert.Equal("2,infopic20", Ui.ConfigLine(22));
                Assert.Equal("08,36 秒/枚", Ui.ConfigLine(23));
                Assert.Equal("0,1", Ui.ConfigLine(15));

                // Message 3 follows line 7's colour code and comma, and is edited without them.
                Config("buttonOK", d =>
                {
                    d.Find<ComboBox>("comboMessage").SelectedIndex = 2;
                    d.Find<TextBox>("textCome0").Text = "閉店まで10分です";
                    d.Find<NumericUpDown>("numComb12").Value = 4;
                });
                Assert.Equal("4,閉店まで10分です", Ui.ConfigLine(7));
                string shown = null;
                // Reopening and cancelling shows the saved message 3 without its colour code.
                Config("buttonCancel", d => shown = d.Find<TextBox>("textCome0").Text);
                Assert.Equal("閉店まで10分です", shown);
            });
        }

        [Fact]
        public void ConfigRestartSettingReturnsExitAndCancelWritesNothing()
        {
            Ui.Run(() =>
            {
                ConfigBoard dialog = Config("buttonOK", d => d.Find<NumericUpDown>("numThousandA").Value = 2);
                Assert.Equal("PL+2+0+0+0+Exit", dialog.strRestart);
                Assert.Equal("2,1", Ui.ConfigLine(15));

                string before = System.IO.File.ReadAllText(Ui.ConfigPath);
                dialog = Config("buttonCancel", d => d.Find<NumericUpDown>("numComb3").Value = 4);
                Assert.Equal(0, dialog.intComb3);
                Assert.Equal("PL+0+0+0+0+Keep", dialog.strRestart);
                Assert.Equal(Ui.ConfigLine(8), dialog.strCome1);
                Assert.Equal(before, System.IO.File.ReadAllText(Ui.ConfigPath));
            });
        }
    }
}

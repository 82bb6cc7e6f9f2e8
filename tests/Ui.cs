using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BeldeTor100;
using Xunit;

// The boards share the program folder's files and one UI.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeldeTorPLUS260E2.Tests
{
    /// <summary>
    /// Runs a test the way the program runs a board: on an STA thread with a message loop, in the
    /// program folder (the test output, where the build copies the runtime files).
    /// </summary>
    public static class Ui
    {
        public static readonly string Folder = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        public static readonly string ConfigPath = Path.Combine(Folder, "configPLUS260.ini");
        public static readonly string Capture = Path.Combine(Folder, "imgPS.jpg");
        public static readonly string Phone = Path.Combine(Folder, "番号案内.jpg");
        public static readonly string DirectionBoard = Path.Combine(Folder, "direction_board.jpg");
        private static readonly string ConfigText = File.ReadAllText(ConfigPath);

        /// <summary>
        /// Runs test on its own STA thread with the shipped configPLUS260.ini, then closes every
        /// form it left open and puts the file back. A test that hangs fails after two minutes.
        /// </summary>
        public static void Run(Action test)
        {
            ExceptionDispatchInfo failure = null;
            File.WriteAllText(ConfigPath, ConfigText);
            Thread thread = new Thread(() =>
            {
                try
                {
                    test();
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            bool ended = thread.Join(TimeSpan.FromMinutes(2));
            File.WriteAllText(ConfigPath, ConfigText);
            Assert.True(ended, "the test did not end");
            failure?.Throw();
        }

        /// <summary>Sets the value of config line n, after its 11-character label.</summary>
        public static void SetConfigLine(int line, string value)
        {
            string[] lines = File.ReadAllLines(ConfigPath);
            lines[line - 1] = lines[line - 1].Substring(0, 11) + value;
            File.WriteAllLines(ConfigPath, lines);
        }

        public static string ConfigLine(int line)
        {
            return File.ReadAllLines(ConfigPath)[line - 1].Substring(11);
        }

        /// <summary>Whether the box's text, as it is drawn, fits the box's width.</summary>
        public static bool Fits(TextBox box)
        {
            return TextRenderer.MeasureText(box.Text, box.Font).Width <= box.Width;
        }

        /// <summary>Runs the message loop for a while.</summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < end);
        }

        /// <summary>
        /// Runs the message loop until done holds, for at most milliseconds (timers run late on a
        /// busy machine); false when it never does.
        /// </summary>
        public static bool Until(Func<bool> done, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Pump(20);
            }
            return done();
        }

        /// <summary>Creates the board as Program does and shows it.</summary>
        public static Form Start(string name)
        {
            Form board = Program.CreateBoard(name);
            board.Show();
            Pump();
            return board;
        }

        /// <summary>The open form of type T, such as the display board.</summary>
        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        public static T Find<T>(this Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static Color Back(this Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single().BackColor;
        }

        public static string Text(this Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single().Text;
        }

        /// <summary>Clicks the named control, also one on a tab page that is not shown.</summary>
        public static void Press(this Control parent, string name)
        {
            Control control = parent.Controls.Find(name, true).Single();
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
            Pump(50);
        }

        /// <summary>Marks the numbers on a single-group board and confirms.</summary>
        public static void Call(Form board, params int[] numbers)
        {
            foreach (int number in numbers)
            {
                board.Press("button" + number);
            }
            board.Press("Button1001");
        }

        /// <summary>Presses the board's exit button, answers its question with Yes and checks that it closed.</summary>
        public static void Exit(Form board, string exitButton)
        {
            AnswerMessageBox(DialogResult.Yes);
            board.Press(exitButton);
            Assert.True(board.IsDisposed, "the board closes");
        }

        /// <summary>Answers the next waiting-time dialog with OK and the text typed.</summary>
        public static void AnswerWait(string typed)
        {
            WhenShown<WaitingTimeBoard>(dialog => { dialog.Find<TextBox>("textBox1").Text = typed; return "button1"; });
        }

        /// <summary>
        /// Answers the next dialog of type T from within the loop that shows it: answer fills it
        /// in and returns the button to press.
        /// </summary>
        public static void WhenShown<T>(Func<T, string> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    dialog.Press(answer(dialog));
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with result and gives its text to seen; disposing the
        /// returned timer stops waiting for it.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerMessageBox(DialogResult result, Action<string> seen = null)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(
                    form => form.Visible && form.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Dispose();
                    seen?.Invoke(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string);
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return timer;
        }
    }
}

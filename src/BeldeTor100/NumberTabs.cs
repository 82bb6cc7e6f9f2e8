using System;
using System.Drawing;
using System.Windows.Forms;

namespace BeldeTor100
{
    /// <summary>
    /// Lays out the ten tab pages of number buttons that every operation board's designer part
    /// holds: page n, named pagePrefix + n, holds the numbers (n-1)*100+1 .. n*100 in a 10x10
    /// grid, each button captioned with its number and wired to the board's click handler.
    /// </summary>
    public static class NumberTabs
    {
        /// <summary>
        /// Adds the pages to tabs and returns the buttons indexed by number (1..1000); the name of
        /// each comes from buttonName.
        /// </summary>
        public static Button[] Fill(TabControl tabs, string pagePrefix, Func<int, string> buttonName,
            EventHandler click)
        {
            Button[] buttons = new Button[1001];
            tabs.SuspendLayout();
            for (int page = 1; page <= 10; page++)
            {
                TabPage tabPage = new TabPage();
                tabPage.Name = pagePrefix + page;
                tabPage.Text = ((page - 1) * 100 + 1) + "～";
                tabPage.BackColor = Color.White;
                for (int i = 0; i < 100; i++)
                {
                    int number = (page - 1) * 100 + i + 1;
                    Button button = new Button();
                    button.Name = buttonName(number);
                    button.Text = number.ToString();
                    button.Font = new Font("Meiryo UI", 11F, FontStyle.Bold);
                    button.BackColor = Color.AliceBlue;
                    button.Location = new Point(6 + i % 10 * 62, 6 + i / 10 * 42);
                    button.Size = new Size(60, 40);
                    button.Click += click;
                    buttons[number] = button;
                    tabPage.Controls.Add(button);
                }
                tabs.TabPages.Add(tabPage);
            }
            tabs.ResumeLayout(false);
            return buttons;
        }

        /// <summary>
        /// Puts one confirm button (caption 決定) on each page, in page order, all wired to the
        /// board's confirm handler. The designer part names the buttons.
        /// </summary>
        public static void AddConfirm(TabControl tabs, EventHandler click, params Button[] confirmButtons)
        {
            for (int page = 0; page < confirmButtons.Length; page++)
            {
                Button button = confirmButtons[page];
                button.Text = "決定";
                button.Font = new Font("Meiryo UI", 16F, FontStyle.Bold);
                button.BackColor = Color.AliceBlue;
                button.Location = new Point(632, 6);
                button.Size = new Size(110, 412);
                button.Click += click;
                tabs.TabPages[page].Controls.Add(button);
            }
        }
    }
}

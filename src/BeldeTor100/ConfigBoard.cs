using System;
using System.IO;
using System.Windows.Forms;

namespace BeldeTor100
{
    /// <summary>
    /// The settings dialog. The board sets the ints, strPath and strRestart before ShowDialog and
    /// reads every field after it; the messages strCome0..6 are read here from configPLUS260.ini.
    /// OK writes the values back into the file where the boards read them; cancel writes nothing.
    /// </summary>
    public partial class ConfigBoard : Form
    {
        public int intComb3, intComb4, intComb7, intComb8, intComb10, intComb12, intNumBlink, intSortFlg;
        public string strPath, strRestart;
        public string strCome0, strCome1, strCome2, strCome3, strCome4, strCome5, strCome6;

        // Line 3 chooses the message of line 5, 6 or 7, or none.
        private static readonly string[] Choices = { "文章１", "文章２", "文章３", "なし" };
        // Line 22 names the picture of each picture mode, as OB1366Pic does.
        private static readonly string[] Pictures = { "infopic00", "infopic10", "infopic20", "infopic30", "imgFolder" };

        private readonly string configPath = Path.Combine(
            AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "configPLUS260.ini");
        private string[] lines;

        public ConfigBoard()
        {
            InitializeComponent();
            comboMessage.Items.AddRange(Choices);
        }

        // The value of config line n, after its 11-character label.
        private string Value(int line)
        {
            return lines[line - 1].Substring(11);
        }

        // The message of choice 0-2 (lines 5-7); line 7's message follows its colour code and a comma.
        private string Message(int choice)
        {
            return choice == 2 ? Value(7).Substring(2) : Value(5 + choice);
        }

        // Writes value over the start of line n's value; the label and the rest of the text stay
        // unless whole is set.
        private void Put(int line, string value, bool whole)
        {
            string old = Value(line);
            lines[line - 1] = lines[line - 1].Substring(0, 11) + value +
                (whole || old.Length <= value.Length ? "" : old.Substring(value.Length));
        }

        private void ConfigBoard_Load(object sender, EventArgs e)
        {
            lines = File.ReadAllLines(configPath);
            int choice = Array.IndexOf(Choices, Value(3));
            strCome0 = choice >= 0 && choice < 3 ? Message(choice) : "";
            strCome1 = Value(8);
            strCome2 = Value(9);
            strCome3 = Value(10);
            strCome4 = Value(11);
            strCome5 = Value(12);
            strCome6 = Value(13);

            comboMessage.SelectedIndex = choice < 0 ? 3 : choice;
            textCome0.Text = strCome0;
            textCome1.Text = strCome1;
            textCome2.Text = strCome2;
            textCome3.Text = strCome3;
            textCome4.Text = strCome4;
            textCome5.Text = strCome5;
            textCome6.Text = strCome6;
            numNumBlink.Value = intNumBlink;
            numComb3.Value = intComb3;
            numComb4.Value = intComb4;
            numSortFlg.Value = intSortFlg;
            numComb8.Value = intComb8;
            numComb7.Value = intComb7;
            numComb10.Value = intComb10;
            numComb12.Value = intComb12;
            textPath.Text = strPath;
            // strRestart is "AA+b+c+d+e+Keep": the thousands digits of lines 15 and 16, the
            // resolution (line 19) and the display screen (line 21).
            numThousandA.Value = (int)char.GetNumericValue(strRestart[3]);
            numThousandB.Value = (int)char.GetNumericValue(strRestart[5]);
            numResolution.Value = (int)char.GetNumericValue(strRestart[7]);
            numScreen.Value = (int)char.GetNumericValue(strRestart[9]);
        }

        // A new message choice shows that line's message for editing.
        private void comboMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            int choice = comboMessage.SelectedIndex;
            textCome0.Text = choice < 3 ? Message(choice) : "";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int choice = comboMessage.SelectedIndex;
            intNumBlink = (int)numNumBlink.Value;
            intComb3 = (int)numComb3.Value;
            intComb4 = (int)numComb4.Value;
            intSortFlg = (int)numSortFlg.Value;
            intComb8 = (int)numComb8.Value;
            intComb7 = (int)numComb7.Value;
            intComb10 = (int)numComb10.Value;
            intComb12 = (int)numComb12.Value;
            strPath = textPath.Text;
            strCome0 = choice < 3 ? textCome0.Text : "";
            strCome1 = textCome1.Text;
            strCome2 = textCome2.Text;
            strCome3 = textCome3.Text;
            strCome4 = textCome4.Text;
            strCome5 = textCome5.Text;
            strCome6 = textCome6.Text;

            // The restart settings apply only at the next start: a change asks the board to close.
            string restart = strRestart.Substring(0, 3) + numThousandA.Value + "+" + numThousandB.Value +
                "+" + numResolution.Value + "+" + numScreen.Value + "+";
            strRestart = restart + (restart == strRestart.Substring(0, 11) ? "Keep" : "Exit");

            Put(3, Choices[choice], true);
            if (choice < 3)
            {
                Put(5 + choice, choice == 2 ? intComb12 + "," + strCome0 : strCome0, true);
            }
            // Line 7's first character is the colour code, also when line 7 is the message.
            Put(7, intComb12.ToString(), false);
            Put(8, strCome1, true);
            Put(9, strCome2, true);
            Put(10, strCome3, true);
            Put(11, strCome4, true);
            Put(12, strCome5, true);
            Put(13, strCome6, true);
            Put(14, intNumBlink.ToString(), false);
            Put(15, numThousandA.Value.ToString(), false);
            Put(16, numThousandB.Value.ToString(), false);
            Put(17, intComb3.ToString(), false);
            Put(18, intComb4.ToString(), false);
            Put(19, numResolution.Value.ToString(), false);
            Put(20, intSortFlg.ToString(), false);
            Put(21, numScreen.Value.ToString(), false);
            Put(22, intComb8 + "," + Pictures[intComb8], true);
            Put(23, intComb7.ToString("00") + "," + (intComb7 * 4 + 4) + " 秒/枚", true);
            Put(24, intComb10.ToString(), false);
            Put(25, strPath, true);
            File.WriteAllLines(configPath, lines);
            Close();
        }
    }
}

namespace BeldeTor100
{
    partial class ConfigBoard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboMessage = new System.Windows.Forms.ComboBox();
            this.textCome0 = new System.Windows.Forms.TextBox();
            this.textCome1 = new System.Windows.Forms.TextBox();
            this.textCome2 = new System.Windows.Forms.TextBox();
            this.textCome3 = new System.Windows.Forms.TextBox();
            this.textCome4 = new System.Windows.Forms.TextBox();
            this.textCome5 = new System.Windows.Forms.TextBox();
            this.textCome6 = new System.Windows.Forms.TextBox();
            this.numNumBlink = new System.Windows.Forms.NumericUpDown();
            this.numComb3 = new System.Windows.Forms.NumericUpDown();
            this.numComb4 = new System.Windows.Forms.NumericUpDown();
            this.numSortFlg = new System.Windows.Forms.NumericUpDown();
            this.numComb8 = new System.Windows.Forms.NumericUpDown();
            this.numComb7 = new System.Windows.Forms.NumericUpDown();
            this.numComb10 = new System.Windows.Forms.NumericUpDown();
            this.numComb12 = new System.Windows.Forms.NumericUpDown();
            this.textPath = new System.Windows.Forms.TextBox();
            this.numThousandA = new System.Windows.Forms.NumericUpDown();
            this.numThousandB = new System.Windows.Forms.NumericUpDown();
            this.numResolution = new System.Windows.Forms.NumericUpDown();
            this.numScreen = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // one row a setting: its caption, then its control
            // 
            this.comboMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMessage.SelectedIndexChanged += new System.EventHandler(this.comboMessage_SelectedIndexChanged);
            this.AddRow("comboMessage", "表示する文章", this.comboMessage, 0);
            this.AddRow("textCome0", "文章", this.textCome0, 0);
            this.AddRow("textCome1", "コメント１", this.textCome1, 0);
            this.AddRow("textCome2", "コメント２", this.textCome2, 0);
            this.AddRow("textCome3", "コメント３", this.textCome3, 0);
            this.AddRow("textCome4", "コメント４", this.textCome4, 0);
            this.AddRow("textCome5", "コメント５", this.textCome5, 0);
            this.AddRow("textCome6", "コメント６", this.textCome6, 0);
            this.AddRow("numNumBlink", "ブリンク回数", this.numNumBlink, 9);
            this.AddRow("numComb3", "呼出済（百の位）", this.numComb3, 9);
            this.AddRow("numComb4", "呼出済（百の位）B", this.numComb4, 9);
            this.AddRow("numSortFlg", "並び順", this.numSortFlg, 9);
            this.AddRow("numComb8", "画像", this.numComb8, 4);
            this.AddRow("numComb7", "切替間隔", this.numComb7, 99);
            this.AddRow("numComb10", "スマホ通知（1=する）", this.numComb10, 1);
            this.AddRow("numComb12", "表示色", this.numComb12, 9);
            this.AddRow("textPath", "スマホ通知用フォルダ", this.textPath, 0);
            this.AddRow("numThousandA", "千の位（再起動）", this.numThousandA, 9);
            this.AddRow("numThousandB", "千の位B（再起動）", this.numThousandB, 9);
            this.AddRow("numResolution", "解像度（再起動）", this.numResolution, 9);
            this.AddRow("numScreen", "表示画面（再起動）", this.numScreen, 9);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(300, 12 + 21 * 30);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 32);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(410, 12 + 21 * 30);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 32);
            this.buttonCancel.Text = "キャンセル";
            // 
            // ConfigBoard
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(522, 56 + 21 * 30);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConfigBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.ConfigBoard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Places a caption and its control on the next row; a NumericUpDown gets 0..maximum.
        private void AddRow(string name, string caption, System.Windows.Forms.Control control, int maximum)
        {
            int top = 12 + this.rows * 30;
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Location = new System.Drawing.Point(12, top + 3);
            label.Size = new System.Drawing.Size(170, 20);
            label.Text = caption;
            control.Name = name;
            control.Location = new System.Drawing.Point(190, top);
            control.Size = new System.Drawing.Size(control is System.Windows.Forms.NumericUpDown ? 80 : 320, 24);
            if (control is System.Windows.Forms.NumericUpDown)
            {
                ((System.Windows.Forms.NumericUpDown)control).Maximum = maximum;
            }
            this.Controls.Add(label);
            this.Controls.Add(control);
            this.rows++;
        }

        private int rows;
        private System.Windows.Forms.ComboBox comboMessage;
        private System.Windows.Forms.TextBox textCome0;
        private System.Windows.Forms.TextBox textCome1;
        private System.Windows.Forms.TextBox textCome2;
        private System.Windows.Forms.TextBox textCome3;
        private System.Windows.Forms.TextBox textCome4;
        private System.Windows.Forms.TextBox textCome5;
        private System.Windows.Forms.TextBox textCome6;
        private System.Windows.Forms.NumericUpDown numNumBlink;
        private System.Windows.Forms.NumericUpDown numComb3;
        private System.Windows.Forms.NumericUpDown numComb4;
        private System.Windows.Forms.NumericUpDown numSortFlg;
        private System.Windows.Forms.NumericUpDown numComb8;
        private System.Windows.Forms.NumericUpDown numComb7;
        private System.Windows.Forms.NumericUpDown numComb10;
        private System.Windows.Forms.NumericUpDown numComb12;
        private System.Windows.Forms.TextBox textPath;
        private System.Windows.Forms.NumericUpDown numThousandA;
        private System.Windows.Forms.NumericUpDown numThousandB;
        private System.Windows.Forms.NumericUpDown numResolution;
        private System.Windows.Forms.NumericUpDown numScreen;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}

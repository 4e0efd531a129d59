using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// The right-to-left message box behind FarsiMSG. ButtonTypes picks the buttons (OK, OK and
    /// Cancel, Yes and No, Yes, No and Cancel), laid out from the right, and DefaultButton picks
    /// which of them Enter presses and which has the focus (Btn1 is the rightmost). Escape presses
    /// the last button. It is built from plain WinForms controls only, so it opens even where the
    /// library's settings cannot be read.
    /// </summary>
    public class frmMessage : Form
    {
        private Label lblMessage;
        private Panel pnlButtons;
        private List<Button> Buttons = new List<Button>();

        public frmMessage(string msg)
            : this(msg, "", FarsiMSGBtn.OK, FarsiMSGDefaultBtn.Btn1)
        {
        }

        public frmMessage(string msg, string caption)
            : this(msg, caption, FarsiMSGBtn.OK, FarsiMSGDefaultBtn.Btn1)
        {
        }

        public frmMessage(string msg, FarsiMSGBtn ButtonTypes, FarsiMSGDefaultBtn DefaultButton)
            : this(msg, "", ButtonTypes, DefaultButton)
        {
        }

        public frmMessage(string msg, string caption, FarsiMSGBtn ButtonTypes, FarsiMSGDefaultBtn DefaultButton)
        {
            this.InitializeComponent();
            this.Text = caption;
            this.lblMessage.Text = msg;

            switch (ButtonTypes)
            {
                case FarsiMSGBtn.OKCancel:
                    AddButton("تایید", DialogResult.OK);
                    AddButton("انصراف", DialogResult.Cancel);
                    break;
                case FarsiMSGBtn.YesNo:
                    AddButton("بله", DialogResult.Yes);
                    AddButton("خیر", DialogResult.No);
                    break;
                case FarsiMSGBtn.YesNoCancel:
                    AddButton("بله", DialogResult.Yes);
                    AddButton("خیر", DialogResult.No);
                    AddButton("انصراف", DialogResult.Cancel);
                    break;
                default:
                    AddButton("تایید", DialogResult.OK);
                    break;
            }

            // A default button beyond the buttons shown falls back to the first one.
            int index = (int)DefaultButton;
            if (index < 0 || index >= Buttons.Count) index = 0;
            this.AcceptButton = Buttons[index];
            this.CancelButton = Buttons[Buttons.Count - 1];
            this.ActiveControl = Buttons[index];

            // The box is as wide as the text or the buttons need, but at least 260 pixels.
            Size textSize = this.lblMessage.GetPreferredSize(this.lblMessage.MaximumSize);
            int buttonsWidth = Buttons.Count * 86 + 10;
            int width = Math.Max(260, Math.Max(textSize.Width + 40, buttonsWidth + 20));
            this.ClientSize = new Size(width, textSize.Height + 30 + this.pnlButtons.Height);
            this.lblMessage.Location = new Point(width - 20 - textSize.Width, 15);
            this.lblMessage.Size = textSize;
            for (int i = 0; i < Buttons.Count; i++)
            {
                Buttons[i].Location = new Point(width - 10 - (i + 1) * 86, 8);
            }
        }

        private void AddButton(string text, DialogResult result)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.DialogResult = result;
            btn.Size = new Size(80, 28);
            btn.FlatStyle = FlatStyle.System;
            btn.TabIndex = Buttons.Count;
            Buttons.Add(btn);
            this.pnlButtons.Controls.Add(btn);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.pnlButtons = new Panel();
            this.SuspendLayout();
            this.lblMessage.AutoSize = false;
            this.lblMessage.MaximumSize = new Size(460, 0);
            this.lblMessage.Location = new Point(20, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RightToLeft = RightToLeft.Yes;
            this.lblMessage.TextAlign = ContentAlignment.TopRight;
            this.pnlButtons.BackColor = Color.FromArgb(240, 240, 240);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 44;
            this.pnlButtons.Name = "pnlButtons";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(260, 120);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessage";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

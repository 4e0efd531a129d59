/*
 * Fills cmbPrinter with the installed printers, using each printer's name as both key and text. It
 * then preselects the name stored as the "DefaultPrinter" state. Save writes the chosen name back
 * under the same state arguments and sets FormResult to OK; cancel leaves it Cancel.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Picks the user's printer from the installed ones and saves it as the "DefaultPrinter" state
    /// that PrinterManager.GetUserPrinter reads. After a save FormResult is OK.
    /// </summary>
    public class frmSetPrinters : Form
    {
        public DialogResult FormResult = DialogResult.Cancel;
        public Combo cmbPrinter = new Combo();
        public Button btnSave = new Button();
        public Button btnCancel = new Button();

        public frmSetPrinters()
        {
            Text = "چاپگر";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            Label lblPrinter = new Label();
            lblPrinter.Text = "چاپگر";
            lblPrinter.Location = new Point(250, 15);
            lblPrinter.Size = new Size(60, 20);
            cmbPrinter.Location = new Point(10, 12);
            cmbPrinter.Size = new Size(230, 24);
            btnSave.Text = "ذخیره";
            btnSave.Location = new Point(165, 52);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "انصراف";
            btnCancel.Location = new Point(80, 52);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblPrinter, cmbPrinter, btnSave, btnCancel });
            AcceptButton = btnSave;

            int Id = 0;
            // Ids count from 1 in the order that PrinterSettings.InstalledPrinters reports the
            // printers.
            foreach (string s in PrinterSettings.InstalledPrinters)
            {
                Id++;
                cmbPrinter.AddItem(new ComboItem(Id, s, s));
            }
            // Uses the same first three arguments as the Add in btnSave_Click, so a saved name is
            // read back here. The last argument, an empty string, is the value used when nothing
            // was saved.
            cmbPrinter.SelectedKey = new LastState().GetState(1, "", "DefaultPrinter", "");
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            // With no printer chosen, the message is shown and the form stays open with FormResult
            // still Cancel.
            if (cmbPrinter.SelectedKey == null)
            {
                FarsiMSG.Show("چاپگری انتخاب نشده است");
                return;
            }
            // Stores the printer's name, which is the item's key, not its Id.
            new LastState().Add(1, "", "DefaultPrinter", cmbPrinter.SelectedKey);
            FormResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * A small dialog that adds or edits the Title of one row in the table named by a SimpleTableTypes
 * value. The constructor builds the controls and, for a positive id, loads that row's Title into
 * the box. btnSave either updates that row, or inserts a new one and keeps its identity in
 * CurrentItemId. It then sets FormResult to OK and closes. Callers read FormResult and
 * CurrentItemId after the dialog closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Adds (Id 0) or edits the Title of one row of a simple table. After a save FormResult is OK
    /// and CurrentItemId holds the row's id.
    /// </summary>
    public class frmSimpleTableEdit : Form
    {
        public DialogResult FormResult = DialogResult.Cancel;
        public long CurrentItemId = 0;
        public SimpleTableTypes Table;
        public TextBox txtTitle = new TextBox();
        public Button btnSave = new Button();
        public Button btnCancel = new Button();

        public frmSimpleTableEdit(SimpleTableTypes Table, long Id)
        {
            this.Table = Table;
            CurrentItemId = Id;
            Text = "مشخصه";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            Label lbl = new Label();
            lbl.Text = "عنوان";
            lbl.Location = new Point(250, 15);
            lbl.Size = new Size(60, 20);
            txtTitle.Location = new Point(10, 12);
            txtTitle.Size = new Size(230, 24);
            btnSave.Text = "ذخیره";
            btnSave.Location = new Point(165, 50);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "انصراف";
            btnCancel.Location = new Point(80, 50);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lbl, txtTitle, btnSave, btnCancel });
            // Pressing Enter in the title box saves, just as the Save button does.
            AcceptButton = btnSave;

            // An Id of zero or below means a new row, so the box starts empty and nothing is read.
            if (Id > 0)
            {
                DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
                db.ResetDB();
                // The enum member's name is used as the table name, so each member has to match a
                // table that has Id and Title columns.
                db.TableName = Table.ToString();
                db.Condition = "Id=" + Id.ToString();
                txtTitle.Text = db.GetValueAsString("Title");
                db.DisConnect();
            }
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.ResetDB();
            db.TableName = Table.ToString();
            // The title is stored exactly as typed: it is not trimmed, and an empty title is
            // accepted.
            db.AddFieldValue("Title", txtTitle.Text);
            if (CurrentItemId > 0)
            {
                db.Condition = "Id=" + CurrentItemId.ToString();
                db.Update();
            }
            else
            {
                // After an insert, CurrentItemId holds the new row's identity, which is how a
                // caller learns the id of the added row.
                CurrentItemId = db.InsertAndGetIdentity();
            }
            db.DisConnect();
            FormResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without a save leaves FormResult at its starting value, Cancel.
            Close();
        }
    }
}

/*
 * A dialog that adds or edits one row of Users: its user name, first name and last name. The
 * constructor lays out three labelled boxes through AddRow and, for a positive UserId, fills them
 * from the matching row. btnSave writes all three fields back: it updates the row for an existing
 * id, or inserts a row and keeps the new identity in CurrentItemId. FormResult becomes OK only
 * after a save, so a caller that sees Cancel knows nothing was written.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Adds (UserId 0) or edits a user's name fields in Users. After a save FormResult is OK and
    /// CurrentItemId holds the user's id.
    /// </summary>
    public class frmUserEdit : Form
    {
        public DialogResult FormResult = DialogResult.Cancel;
        public long CurrentItemId = 0;
        public TextBox txtUserName = new TextBox();
        public TextBox txtFirstName = new TextBox();
        public TextBox txtLastName = new TextBox();
        public Button btnSave = new Button();
        public Button btnCancel = new Button();

        public frmUserEdit(long UserId)
        {
            CurrentItemId = UserId;
            Text = "کاربر";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 150);
            // The rows sit 32 pixels apart, at 12, 44 and 76, which leaves room for the buttons at
            // 112.
            AddRow("نام کاربری", txtUserName, 12);
            AddRow("نام", txtFirstName, 44);
            AddRow("نام خانوادگی", txtLastName, 76);
            btnSave.Text = "ذخیره";
            btnSave.Location = new Point(165, 112);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "انصراف";
            btnCancel.Location = new Point(80, 112);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // The labels and text boxes were already added by AddRow, so only the two buttons are
            // added here.
            Controls.AddRange(new Control[] { btnSave, btnCancel });
            AcceptButton = btnSave;

            if (UserId > 0)
            {
                DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
                db.ResetDB();
                db.TableName = "Users";
                db.Condition = "Id=" + UserId.ToString();
                DataTable dt = db.LoadRecords();
                db.DisConnect();
                // If no row matches the id, the boxes stay empty while CurrentItemId keeps the id,
                // so a later save still takes the update path.
                if (dt.Rows.Count > 0)
                {
                    txtUserName.Text = dt.Rows[0]["UserName"].ToString();
                    txtFirstName.Text = dt.Rows[0]["FirstName"].ToString();
                    txtLastName.Text = dt.Rows[0]["LastName"].ToString();
                }
            }
        }

        /// <summary>
        /// Places the label to the right of its box, 3 pixels lower, so its text lines up with the
        /// box's text. For example, top 12 puts the box at y 12 and the label at y 15.
        /// </summary>
        private void AddRow(string caption, TextBox txt, int top)
        {
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.Location = new Point(230, top + 3);
            lbl.Size = new Size(85, 20);
            txt.Location = new Point(10, top);
            txt.Size = new Size(210, 24);
            Controls.Add(lbl);
            Controls.Add(txt);
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.ResetDB();
            db.TableName = "Users";
            // All three boxes are written on every save, as typed. Nothing is trimmed or checked,
            // so empty values are stored as empty strings.
            db.AddFieldValue("UserName", txtUserName.Text);
            db.AddFieldValue("FirstName", txtFirstName.Text);
            db.AddFieldValue("LastName", txtLastName.Text);
            // Update or insert is chosen by CurrentItemId. For an existing user that is the UserId
            // passed to the constructor.
            if (CurrentItemId > 0)
            {
                db.Condition = "Id=" + CurrentItemId.ToString();
                db.Update();
            }
            else
            {
                CurrentItemId = db.InsertAndGetIdentity();
            }
            db.DisConnect();
            FormResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Builds a small right-to-left dialog in code and fills cmbOstan from the Ostan table, sorted by
 * Title. On save it inserts a City row with the typed title and the chosen Ostan's id, then
 * closes. Callers read FormResult and CurrentItemId after the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Adds a city to an Ostan. After a save FormResult is OK and CurrentItemId holds the new
    /// city's id.
    /// </summary>
    public class frmSelectCity : Form
    {
        /// <summary>
        /// Stays Cancel unless btnSave_Click gets past the insert. Closing the form any other way
        /// leaves it Cancel.
        /// </summary>
        public DialogResult FormResult = DialogResult.Cancel;
        /// <summary>
        /// Remains 0 after a cancel. A save sets it to the identity that InsertAndGetIdentity
        /// returns.
        /// </summary>
        public long CurrentItemId = 0;
        public Combo cmbOstan = new Combo();
        public TextBox txtTitle = new TextBox();
        public Button btnSave = new Button();
        public Button btnCancel = new Button();

        public frmSelectCity()
        {
            Text = "شهر";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 120);
            Label lblOstan = new Label();
            lblOstan.Text = "استان";
            lblOstan.Location = new Point(250, 15);
            lblOstan.Size = new Size(60, 20);
            cmbOstan.Location = new Point(10, 12);
            cmbOstan.Size = new Size(230, 24);
            Label lblTitle = new Label();
            lblTitle.Text = "شهر";
            lblTitle.Location = new Point(250, 47);
            lblTitle.Size = new Size(60, 20);
            txtTitle.Location = new Point(10, 44);
            txtTitle.Size = new Size(230, 24);
            btnSave.Text = "ذخیره";
            btnSave.Location = new Point(165, 82);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Text = "انصراف";
            btnCancel.Location = new Point(80, 82);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblOstan, cmbOstan, lblTitle, txtTitle, btnSave, btnCancel });
            AcceptButton = btnSave;

            // The Ostan list is read once, when the form is built. ResetDB clears the object
            // before TableName and OrderBy are set, as btnSave_Click also does.
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.ResetDB();
            db.TableName = "Ostan";
            db.OrderBy = "Title";
            DataTable dt = db.LoadRecords();
            db.DisConnect();
            foreach (DataRow dr in dt.Rows)
            {
                // The Id is parsed from its text, so an empty Id cell throws FormatException. Its
                // text also becomes the item's key.
                long Id = Convert.ToInt64(dr["Id"].ToString());
                cmbOstan.AddItem(new ComboItem(Id, Id.ToString(), dr["Title"].ToString()));
            }
            // Selects the first Ostan by Title, so a save without touching the combo still sends
            // an OstanId.
            cmbOstan.SelectFirstItem();
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.ResetDB();
            db.TableName = "City";
            db.AddFieldValue("Title", txtTitle.Text);
            db.AddFieldValue("OstanId", cmbOstan.SelectedId);
            // FormResult is set only after this returns, so an exception during the insert leaves
            // it Cancel.
            CurrentItemId = db.InsertAndGetIdentity();
            db.DisConnect();
            FormResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FormResult stays Cancel and CurrentItemId stays 0.
            Close();
        }
    }
}

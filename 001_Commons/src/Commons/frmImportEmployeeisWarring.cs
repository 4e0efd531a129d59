/*
 * Confirmation dialog shown before personnel data are imported; the caller reads FormResult after
 * it closes.
 */
namespace Commons
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// هشدار پیش از درون ریزی اطلاعات پرسنل؛ FormResult تنها با تایید کاربر true می شود
    /// </summary>
    public class frmImportEmployeeisWarring : Form
    {
        /// <summary>
        /// Starts false, so closing from the title bar leaves it false; Enter presses btnOk and
        /// Escape btnCancel through AcceptButton and CancelButton.
        /// </summary>
        public bool FormResult = false;

        private Label lblWarning;
        private Button btnOk;
        private Button btnCancel;

        public frmImportEmployeeisWarring()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            FormResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FormResult = false;
            Close();
        }

        private void InitializeComponent()
        {
            lblWarning = new Label();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            //
            //lblWarning
            //
            lblWarning.Font = new Font("Tahoma", 9F);
            lblWarning.ForeColor = Color.Maroon;
            lblWarning.Location = new Point(12, 12);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new Size(376, 60);
            lblWarning.Text = "اطلاعات پرسنل از فایل های انتخاب شده درون ریزی و اطلاعات موجود به روز رسانی می شود. آیا ادامه می دهید؟";
            lblWarning.TextAlign = ContentAlignment.MiddleCenter;
            //
            //btnOk
            //
            btnOk.Location = new Point(208, 80);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(90, 28);
            btnOk.Text = "تایید";
            btnOk.Click += new EventHandler(btnOk_Click);
            //
            //btnCancel
            //
            btnCancel.Location = new Point(102, 80);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(90, 28);
            btnCancel.Text = "انصراف";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            //
            //frmImportEmployeeisWarring
            //
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 120);
            Controls.Add(lblWarning);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Font = new Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmImportEmployeeisWarring";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Text = "هشدار";
            ResumeLayout(false);
        }
    }
}

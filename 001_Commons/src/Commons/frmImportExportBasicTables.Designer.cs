namespace Commons
{
    partial class frmImportExportBasicTables
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.btnLocation = new System.Windows.Forms.Button();
            this.txtLoc = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.EmpContractNoIncreased = new Commons.NumberBox();
            this.EmployeeCodeIncreased = new Commons.NumberBox();
            this.ClientCodeIncreased = new Commons.NumberBox();
            this.ContractNoIncreased = new Commons.NumberBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.ForeColor = System.Drawing.Color.ForestGreen;
            this.label2.Location = new System.Drawing.Point(31, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 21);
            this.label2.TabIndex = 115;
            this.label2.Text = "آدرس فایل :";
            // 
            // btnLocation
            // 
            this.btnLocation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnLocation.ForeColor = System.Drawing.Color.Navy;
            this.btnLocation.Image = global::Commons.Properties.Resources.htz_browse;
            this.btnLocation.Location = new System.Drawing.Point(5, 36);
            this.btnLocation.Name = "btnLocation";
            this.btnLocation.Size = new System.Drawing.Size(25, 25);
            this.btnLocation.TabIndex = 1;
            this.btnLocation.UseVisualStyleBackColor = false;
            this.btnLocation.Click += new System.EventHandler(this.btnFld_Click);
            // 
            // txtLoc
            // 
            this.txtLoc.BackColor = System.Drawing.Color.Ivory;
            this.txtLoc.Location = new System.Drawing.Point(163, 36);
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(339, 26);
            this.txtLoc.TabIndex = 0;
            this.txtLoc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnImport.Enabled = false;
            this.btnImport.Font = new System.Drawing.Font("Sylfaen", 10F);
            this.btnImport.ForeColor = System.Drawing.Color.Maroon;
            this.btnImport.Location = new System.Drawing.Point(524, 86);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(15, 14);
            this.btnImport.TabIndex = 123;
            this.btnImport.Text = "Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnExport.Enabled = false;
            this.btnExport.Font = new System.Drawing.Font("Sylfaen", 10F);
            this.btnExport.ForeColor = System.Drawing.Color.Maroon;
            this.btnExport.Location = new System.Drawing.Point(503, 86);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(15, 14);
            this.btnExport.TabIndex = 124;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(24, 78);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(478, 35);
            this.progressBar1.TabIndex = 125;
            // 
            // frmImportExportBasicTables
            // 
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(523, 125);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.txtLoc);
            this.Controls.Add(this.btnLocation);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(541, 172);
            this.MinimumSize = new System.Drawing.Size(541, 172);
            this.Name = "frmImportExportBasicTables";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تنظیمات تبدیل پایگاه های داده";
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnLocation, 0);
            this.Controls.SetChildIndex(this.txtLoc, 0);
            this.Controls.SetChildIndex(this.btnImport, 0);
            this.Controls.SetChildIndex(this.btnExport, 0);
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLocation;
        private System.Windows.Forms.TextBox txtLoc;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Commons.NumberBox EmpContractNoIncreased;
        private Commons.NumberBox EmployeeCodeIncreased;
        private Commons.NumberBox ClientCodeIncreased;
        private Commons.NumberBox ContractNoIncreased;
    }
}

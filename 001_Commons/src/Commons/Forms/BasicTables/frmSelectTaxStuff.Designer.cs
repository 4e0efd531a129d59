using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Commons.Forms.BasicTables
{
    partial class frmSelectTaxStuff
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectTaxStuff));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.GB1 = new System.Windows.Forms.GroupBox();
            this.chkIsIrani = new System.Windows.Forms.CheckBox();
            this.chkIsGeneral = new System.Windows.Forms.CheckBox();
            this.chkIsService = new System.Windows.Forms.CheckBox();
            this.chkHalfFee = new System.Windows.Forms.CheckBox();
            this.chkOnlyService = new System.Windows.Forms.CheckBox();
            this.chkArzeshAfzoodePercent = new System.Windows.Forms.CheckBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnSHOW = new System.Windows.Forms.Button();
            this.lblHelp = new System.Windows.Forms.Label();
            this.ContextMenuImages = new System.Windows.Forms.ImageList(this.components);
            this.GRD = new Janus.Windows.GridEX.GridEX();
            this.btnCANCEL = new System.Windows.Forms.Button();
            this.btnPreviousPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.GB1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GRD)).BeginInit();
            this.SuspendLayout();
            // 
            // GB1
            // 
            this.GB1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(242)))), ((int)(((byte)(237)))));
            this.GB1.Controls.Add(this.chkIsIrani);
            this.GB1.Controls.Add(this.chkIsGeneral);
            this.GB1.Controls.Add(this.chkIsService);
            this.GB1.Controls.Add(this.chkHalfFee);
            this.GB1.Controls.Add(this.chkOnlyService);
            this.GB1.Controls.Add(this.chkArzeshAfzoodePercent);
            this.GB1.Controls.Add(this.txtTitle);
            this.GB1.Controls.Add(this.label3);
            this.GB1.Controls.Add(this.txtCode);
            this.GB1.Controls.Add(this.btnSHOW);
            this.GB1.Controls.Add(this.lblHelp);
            this.GB1.Location = new System.Drawing.Point(5, 30);
            this.GB1.Name = "GB1";
            this.GB1.Size = new System.Drawing.Size(1193, 199);
            this.GB1.TabIndex = 57;
            this.GB1.TabStop = false;
            this.GB1.Text = "روش استعلام کالا و خدما";
            // 
            // chkIsIrani
            // 
            this.chkIsIrani.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkIsIrani.Location = new System.Drawing.Point(13, 143);
            this.chkIsIrani.Name = "chkIsIrani";
            this.chkIsIrani.Size = new System.Drawing.Size(228, 30);
            this.chkIsIrani.TabIndex = 64;
            this.chkIsIrani.Text = "فقط فراورده های تولیدی داخلی";
            this.chkIsIrani.UseVisualStyleBackColor = true;
            // 
            // chkIsGeneral
            // 
            this.chkIsGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkIsGeneral.Location = new System.Drawing.Point(49, 113);
            this.chkIsGeneral.Name = "chkIsGeneral";
            this.chkIsGeneral.Size = new System.Drawing.Size(88, 30);
            this.chkIsGeneral.TabIndex = 63;
            this.chkIsGeneral.Text = "کالا";
            this.chkIsGeneral.UseVisualStyleBackColor = true;
            // 
            // chkIsService
            // 
            this.chkIsService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkIsService.Location = new System.Drawing.Point(143, 113);
            this.chkIsService.Name = "chkIsService";
            this.chkIsService.Size = new System.Drawing.Size(98, 30);
            this.chkIsService.TabIndex = 62;
            this.chkIsService.Text = "خدمت";
            this.chkIsService.UseVisualStyleBackColor = true;
            // 
            // chkHalfFee
            // 
            this.chkHalfFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkHalfFee.Location = new System.Drawing.Point(550, 143);
            this.chkHalfFee.Name = "chkHalfFee";
            this.chkHalfFee.Size = new System.Drawing.Size(98, 30);
            this.chkHalfFee.TabIndex = 61;
            this.chkHalfFee.Text = "نصف هزینه";
            this.chkHalfFee.UseVisualStyleBackColor = true;
            // 
            // chkOnlyService
            // 
            this.chkOnlyService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOnlyService.Location = new System.Drawing.Point(350, 143);
            this.chkOnlyService.Name = "chkOnlyService";
            this.chkOnlyService.Size = new System.Drawing.Size(128, 30);
            this.chkOnlyService.TabIndex = 61;
            this.chkOnlyService.Text = "فقط ارائه خدمت";
            this.chkOnlyService.UseVisualStyleBackColor = true;
            // 
            // chkArzeshAfzoodePercent
            // 
            this.chkArzeshAfzoodePercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.chkArzeshAfzoodePercent.Location = new System.Drawing.Point(680, 143);
            this.chkArzeshAfzoodePercent.Name = "chkArzeshAfzoodePercent";
            this.chkArzeshAfzoodePercent.Size = new System.Drawing.Size(218, 30);
            this.chkArzeshAfzoodePercent.TabIndex = 61;
            this.chkArzeshAfzoodePercent.Text = "نمایش فقط آیتم هایی دارای نرخ";
            this.chkArzeshAfzoodePercent.UseVisualStyleBackColor = true;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTitle.Location = new System.Drawing.Point(261, 82);
            this.txtTitle.MaxLength = 150000;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(349, 30);
            this.txtTitle.TabIndex = 60;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(15, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(238, 30);
            this.label3.TabIndex = 59;
            this.label3.Text = "شرح کالا و خدمت";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCode
            // 
            this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCode.Location = new System.Drawing.Point(261, 43);
            this.txtCode.MaxLength = 150000;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(349, 30);
            this.txtCode.TabIndex = 53;
            // 
            // btnSHOW
            // 
            this.btnSHOW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSHOW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(208)))));
            this.btnSHOW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSHOW.Image = global::Commons.Properties.Resources.search;
            this.btnSHOW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSHOW.Location = new System.Drawing.Point(477, 3);
            this.btnSHOW.Name = "btnSHOW";
            this.btnSHOW.Size = new System.Drawing.Size(160, 30);
            this.btnSHOW.TabIndex = 2;
            this.btnSHOW.Text = "نمایش";
            this.btnSHOW.UseVisualStyleBackColor = false;
            this.btnSHOW.Click += new System.EventHandler(this.btnSHOW_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lblHelp.AutoEllipsis = true;
            this.lblHelp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblHelp.Location = new System.Drawing.Point(15, 43);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(238, 30);
            this.lblHelp.TabIndex = 52;
            this.lblHelp.Text = "کد کالا و خدمت";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ContextMenuImages
            // 
            this.ContextMenuImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ContextMenuImages.ImageStream")));
            this.ContextMenuImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ContextMenuImages.Images.SetKeyName(0, "10401.png");
            this.ContextMenuImages.Images.SetKeyName(1, "81172.gif");
            this.ContextMenuImages.Images.SetKeyName(2, "82157.gif");
            this.ContextMenuImages.Images.SetKeyName(3, "82739.gif");
            this.ContextMenuImages.Images.SetKeyName(4, "100920.png");
            this.ContextMenuImages.Images.SetKeyName(5, "100933.png");
            this.ContextMenuImages.Images.SetKeyName(6, "10332.png");
            this.ContextMenuImages.Images.SetKeyName(7, "100919.png");
            this.ContextMenuImages.Images.SetKeyName(8, "10342.png");
            // 
            // GRD
            // 
            this.GRD.AllowColumnDrag = false;
            this.GRD.AlternatingColors = true;
            this.GRD.AlternatingRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.GRD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            gridEXLayout1.LayoutString = resources.GetString("GRD_DesignTimeLayout.LayoutString");
            this.GRD.DesignTimeLayout = gridEXLayout1;
            this.GRD.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.GRD.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.GRD.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GRD.FrozenColumns = 1;
            this.GRD.GroupByBoxVisible = false;
            this.GRD.HideSelection = Janus.Windows.GridEX.HideSelection.WhenFocusIn;
            this.GRD.ImageList = this.ContextMenuImages;
            this.GRD.LinkFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.GRD.Location = new System.Drawing.Point(5, 239);
            this.GRD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.GRD.Name = "GRD";
            this.GRD.Size = new System.Drawing.Size(1191, 210);
            this.GRD.TabIndex = 58;
            this.GRD.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnFirst;
            this.GRD.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.GRD.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.GRD_RowDoubleClick);
            this.GRD.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.GRD_LinkClicked);
            // 
            // btnCANCEL
            // 
            this.btnCANCEL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCANCEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(208)))));
            this.btnCANCEL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCANCEL.Image = global::Commons.Properties.Resources.deleteitem;
            this.btnCANCEL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCANCEL.Location = new System.Drawing.Point(6, 455);
            this.btnCANCEL.Name = "btnCANCEL";
            this.btnCANCEL.Size = new System.Drawing.Size(160, 30);
            this.btnCANCEL.TabIndex = 2;
            this.btnCANCEL.Text = "خروج";
            this.btnCANCEL.UseVisualStyleBackColor = false;
            this.btnCANCEL.Click += new System.EventHandler(this.btnCANCEL_Click);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreviousPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(208)))));
            this.btnPreviousPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousPage.Image = global::Commons.Properties.Resources.Previous;
            this.btnPreviousPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreviousPage.Location = new System.Drawing.Point(296, 455);
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.Size = new System.Drawing.Size(190, 30);
            this.btnPreviousPage.TabIndex = 2;
            this.btnPreviousPage.Text = "صفحه قبلی";
            this.btnPreviousPage.UseVisualStyleBackColor = false;
            this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(208)))));
            this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextPage.Image = global::Commons.Properties.Resources.next;
            this.btnNextPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNextPage.Location = new System.Drawing.Point(597, 455);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(300, 30);
            this.btnNextPage.TabIndex = 2;
            this.btnNextPage.Text = "صفحه بعدی";
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // frmSelectTaxStuff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1204, 490);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnPreviousPage);
            this.Controls.Add(this.btnCANCEL);
            this.Controls.Add(this.GRD);
            this.Controls.Add(this.GB1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectTaxStuff";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتخاب کالا/خدمت";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSelectTaxStuff_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectTaxStuff_KeyDown);
            this.GB1.ResumeLayout(false);
            this.GB1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GRD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB1;
        private System.Windows.Forms.Button btnSHOW;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.CheckBox chkArzeshAfzoodePercent;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.ImageList ContextMenuImages;
        private GridEX GRD;
        private Button btnCANCEL;
        public System.Windows.Forms.CheckBox chkOnlyService;
        private System.Windows.Forms.CheckBox chkHalfFee;
        private Button btnNextPage;
        private Button btnPreviousPage;
        private CheckBox chkIsService;
        private CheckBox chkIsGeneral;
        private CheckBox chkIsIrani;
    }
}

/*
 * A paging bar for a WinForms screen. It shows the current page and the page count, and lets the
 * user change page with four clickable images, or by pressing Enter in the page box or leaving it.
 * It raises PageChanged only when the page really changes. The host calls SetMaxPage, for instance
 * with GetAllPages of a row count, to load the count and reset to page 1. It then reads GetPageNo
 * or GetLimitStatment to fetch that page's rows. Every navigation path ends in raiseevent, which
 * clamps the box to 1..max before RaisPageChangedEvent compares it with the stored page.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Commons
{
	


    [System.ComponentModel.DefaultEvent("PageChanged")]
    public class ucPaging : System.Windows.Forms.UserControl
	{
		#region 'variables
		private int _MaxPageNo = 0;
		/// <summary>
		/// Page last reported through PageChanged or reset by SetMaxPage; the event fires only when
		/// the box differs from it.
		/// </summary>
		private int _PageNo = 0;
		/// <summary>
		/// Zero or less means the shared PageSize is used instead.
		/// </summary>
		private int _CustomPageSize = 0;
		/// <summary>
		/// While true, RaisPageChangedEvent returns without doing anything, so programmatic edits
		/// of the page box are not reported.
		/// </summary>
		private bool _PauseAutoLayout = false;
		#endregion


		#region 'constructor
        public ucPaging() 
		{
			
			//This call is required by the Windows.Forms Form Designer.
			InitializeComponent();

			// PageSize is static, so replacing a non-positive setting with 10 here changes it for
			// every instance.
			if(PageSize <= 0)
				PageSize = 10;

			SetSizeAndLocation();
		}
		#endregion


		#region 'methods
        public static int PageSize = 
            ParametersManager.GetIntValue(GeneralParameters.MaxRowsCount);


		public void SetSizeAndLocation()
		{
            NUD_CurrentPage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 178);
            NUD_MaxPages.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 178);
			lbl.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 178);
			lbl.Location = new System.Drawing.Point(38,0);
			lbl.Size = new System.Drawing.Size(110,24);
			// The label spans the first-page button and the page box, so it lies beneath them.
			lbl.SendToBack();

			// Width 270 is five 32-pixel slots plus the 110-pixel label; height (9.75+5)*1.5
			// truncates to 22.
			this.Width = 5 * 32 + 110;
			this.Height = (int)((9.75F+5) * 1.5);
			
		
			pb_pre.Size = new Size(32,24);
			pb_last.Size = new Size(32,24);
			pb_first.Size = new Size(32,24);
			pb_next.Size = new Size(32,24);	
			
			

			pb_next.Size = new Size(32,24);
			// Left to right: pb_next, whose click runs pb_pre_Click and steps back; pb_first; the
			// label with the current page box at 72; pb_last, which steps forward; pb_pre, which
			// jumps to the last page; then the page count at 212.
			pb_next.Location = new Point(0,0);
			pb_first.Location = new Point(32,0);
			pb_last.Location = new Point(38+110,0);
			pb_pre.Location = new Point(38+110+32,0);

			NUD_MaxPages.Size = new Size(36,24);
			NUD_MaxPages.Location = new Point(38+110+64,1);
			
			NUD_CurrentPage.Size = new Size(36,24);
			NUD_CurrentPage.Location = new Point(72,1);
		}


		/// <summary>
		/// Ceiling division of rows by the page size: 25 rows at 10 per page gives m=5,
		/// (25-5)/10=2, plus 1 makes 3 pages; 0 rows gives 0.
		/// </summary>
		public int GetAllPages(int rows)
		{
			int pagesize = PageSize;
			if(_CustomPageSize > 0)
				pagesize = _CustomPageSize;
			
			int m = rows % pagesize;
			int pages = (rows-m) / pagesize;
			if(m>0)
				pages+=1;

			return pages;
		}

		private void ucPaging_Resize(object sender, System.EventArgs e)
		{
			SetSizeAndLocation();
		}

		private void NUD_CurrentPage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				raiseevent();
			}
		}


		public void SetCustomPageSize(int ps)
		{
			_CustomPageSize = ps;
		}
		public int GetPageNo()
		{
			return _PageNo;
		}
		public int GetMaxPageNo()
		{
			return _MaxPageNo;
		}

		public string GetLimitStatment()
		{
		

			int pagesize = PageSize;
			if(_CustomPageSize > 0)
				pagesize = _CustomPageSize;

			// Row offset of the page start: page 3 at 10 rows gives 20; page 0, before any
			// SetMaxPage, would give -10 and is clamped to 0.
			int from  = (_PageNo -1) * pagesize;
			if(from < 0)
				from = 0;

			return DBAccess.GetLimitStatement(from, pagesize);
		}
		public void SetMaxPage(int max)
		{
			_MaxPageNo = max ;
			NUD_MaxPages.Value = max;
			// Setting _PageNo to 1 along with the box means a later raiseevent on page 1 finds no
			// change and stays silent.
			_PageNo = 1;
			_PauseAutoLayout = true;
			NUD_CurrentPage.Value = _PageNo;
			_PauseAutoLayout = false;
		}


		private void ucPaging_Leave(object sender, System.EventArgs e)
		{
			raiseevent();
		}


		private void raiseevent()
		{
			_PauseAutoLayout = true;
			// Clamp to 1..max; with max 0 the value goes to 1 and then back to 0.
			if(NUD_CurrentPage.Value <1)
				NUD_CurrentPage.Value = 1;
			if(NUD_CurrentPage.Value > _MaxPageNo)
				NUD_CurrentPage.Value = _MaxPageNo;
			_PauseAutoLayout = false;

			RaisPageChangedEvent();
		}


        private void pb_pre_Click(object sender, EventArgs e)
		{
			// From page 1 this gives 0, which raiseevent lifts back to 1 with no event.
			if(NUD_CurrentPage.Value >0)
				NUD_CurrentPage.Value = NUD_CurrentPage.Value-1 ;


			raiseevent();
		}

        private void pb_first_Click(object sender, EventArgs e)
		{
			if(NUD_CurrentPage.Value > 1)
				NUD_CurrentPage.Value = 1;

			raiseevent();
		}

        private void pb_next_Click(object sender, EventArgs e)
		{
			if(NUD_CurrentPage.Value < _MaxPageNo)
				NUD_CurrentPage.Value = NUD_CurrentPage.Value+1;


			raiseevent();
		}

        private void pb_last_Click(object sender, EventArgs e)
		{
			if(NUD_CurrentPage.Value < _MaxPageNo)
				NUD_CurrentPage.Value = _MaxPageNo;


			raiseevent();
		}
		#endregion

		#region 'events
        public delegate void PageChangedCompletedEventHandler(object sender, EventArgs e);
 
        public event PageChangedCompletedEventHandler PageChanged;
		
		public void RaisPageChangedEvent()
		{
			if(_PauseAutoLayout == true)
			{
			}
			else
			{
				// Same page means no event, so repeated clicks at either end or Enter on an
				// unchanged page stay silent.
				if(_PageNo==NUD_CurrentPage.Value)
					return;

				_PageNo = (int)NUD_CurrentPage.Value;
				// Any exception from a handler is swallowed, and _PageNo already holds the new
				// page.
				try
				{
					EventArgs _event = new EventArgs();
					if(PageChanged!=null)
						PageChanged(this,_event);
				}
				catch
				{
				}
			}
        }
		#endregion
		#region 'Dispose
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region 'Designer Code
     



        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pb_next = new System.Windows.Forms.PictureBox();
            this.pb_first = new System.Windows.Forms.PictureBox();
            this.pb_last = new System.Windows.Forms.PictureBox();
            this.pb_pre = new System.Windows.Forms.PictureBox();
            this.lbl = new Commons.RenvebexLbl();
            this.NUD_MaxPages = new Commons.NumberBox();
            this.NUD_CurrentPage = new Commons.NumberBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_first)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_last)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_pre)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_next
            // 
            this.pb_next.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_next.Image = global::Commons.Properties.Resources.Pre_icon;
            this.pb_next.Location = new System.Drawing.Point(2, 1);
            this.pb_next.Margin = new System.Windows.Forms.Padding(2);
            this.pb_next.Name = "pb_next";
            this.pb_next.Size = new System.Drawing.Size(30, 29);
            this.pb_next.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_next.TabIndex = 1;
            this.pb_next.TabStop = false;
            this.pb_next.Click += new System.EventHandler(this.pb_pre_Click);
            // 
            // pb_first
            // 
            this.pb_first.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_first.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_first.Image = global::Commons.Properties.Resources.First_icon;
            this.pb_first.Location = new System.Drawing.Point(34, 1);
            this.pb_first.Margin = new System.Windows.Forms.Padding(2);
            this.pb_first.Name = "pb_first";
            this.pb_first.Size = new System.Drawing.Size(30, 29);
            this.pb_first.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_first.TabIndex = 2;
            this.pb_first.TabStop = false;
            this.pb_first.Click += new System.EventHandler(this.pb_first_Click);
            // 
            // pb_last
            // 
            this.pb_last.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_last.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_last.Image = global::Commons.Properties.Resources.Next_icon;
            this.pb_last.Location = new System.Drawing.Point(190, 1);
            this.pb_last.Margin = new System.Windows.Forms.Padding(2);
            this.pb_last.Name = "pb_last";
            this.pb_last.Size = new System.Drawing.Size(30, 29);
            this.pb_last.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_last.TabIndex = 3;
            this.pb_last.TabStop = false;
            this.pb_last.Click += new System.EventHandler(this.pb_next_Click);
            // 
            // pb_pre
            // 
            this.pb_pre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_pre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_pre.Image = global::Commons.Properties.Resources.Last_icon;
            this.pb_pre.Location = new System.Drawing.Point(220, 1);
            this.pb_pre.Margin = new System.Windows.Forms.Padding(2);
            this.pb_pre.Name = "pb_pre";
            this.pb_pre.Size = new System.Drawing.Size(30, 29);
            this.pb_pre.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pb_pre.TabIndex = 4;
            this.pb_pre.TabStop = false;
            this.pb_pre.Click += new System.EventHandler(this.pb_last_Click);
            // 
            // lbl
            // 
            this.lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl.AutoEllipsis = true;
            this.lbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl.ForeColor = System.Drawing.Color.DimGray;
            this.lbl.Location = new System.Drawing.Point(44, 1);
            this.lbl.Margin = new System.Windows.Forms.Padding(2);
            this.lbl.Name = "lbl";
            this.lbl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl.Size = new System.Drawing.Size(110, 24);
            this.lbl.TabIndex = 5;
            this.lbl.Text = " صفحة من 1 من";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl.ToolTipText = "page No 1 from total";
            // 
            // NUD_MaxPages
            // 
            this.NUD_MaxPages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.NUD_MaxPages.BackColor = System.Drawing.SystemColors.Window;
            this.NUD_MaxPages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NUD_MaxPages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.NUD_MaxPages.Location = new System.Drawing.Point(156, 0);
            this.NUD_MaxPages.Margin = new System.Windows.Forms.Padding(2);
            this.NUD_MaxPages.MaxLength = 3;
            this.NUD_MaxPages.Name = "NUD_MaxPages";
            this.NUD_MaxPages.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.NUD_MaxPages.ReadOnly = true;
            this.NUD_MaxPages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NUD_MaxPages.SelectedText = "";
            this.NUD_MaxPages.SelectionLength = 0;
            this.NUD_MaxPages.SelectionStart = 0;
            this.NUD_MaxPages.ShowUpDownButtons = false;
            this.NUD_MaxPages.ShowZeroValue = true;
            this.NUD_MaxPages.Size = new System.Drawing.Size(36, 29);
            this.NUD_MaxPages.TabIndex = 8;
            this.NUD_MaxPages.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_MaxPages.UseAsCurrency = false;
            this.NUD_MaxPages.UseAsDouble = false;
            this.NUD_MaxPages.Value = 0;
            this.NUD_MaxPages.ValueDouble = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // NUD_CurrentPage
            // 
            this.NUD_CurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_CurrentPage.BackColor = System.Drawing.SystemColors.Window;
            this.NUD_CurrentPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NUD_CurrentPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.NUD_CurrentPage.Location = new System.Drawing.Point(82, 1);
            this.NUD_CurrentPage.Margin = new System.Windows.Forms.Padding(2);
            this.NUD_CurrentPage.MaxLength = 3;
            this.NUD_CurrentPage.Name = "NUD_CurrentPage";
            this.NUD_CurrentPage.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.NUD_CurrentPage.ReadOnly = true;
            this.NUD_CurrentPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NUD_CurrentPage.SelectedText = "";
            this.NUD_CurrentPage.SelectionLength = 0;
            this.NUD_CurrentPage.SelectionStart = 0;
            this.NUD_CurrentPage.ShowUpDownButtons = false;
            this.NUD_CurrentPage.ShowZeroValue = true;
            this.NUD_CurrentPage.Size = new System.Drawing.Size(36, 29);
            this.NUD_CurrentPage.TabIndex = 9;
            this.NUD_CurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_CurrentPage.UseAsCurrency = false;
            this.NUD_CurrentPage.UseAsDouble = false;
            this.NUD_CurrentPage.Value = 0;
            this.NUD_CurrentPage.ValueDouble = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NUD_CurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NUD_CurrentPage_KeyDown);
            this.NUD_CurrentPage.Leave += new System.EventHandler(this.ucPaging_Leave);
            // 
            // ucPaging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pb_last);
            this.Controls.Add(this.pb_pre);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.NUD_MaxPages);
            this.Controls.Add(this.pb_first);
            this.Controls.Add(this.pb_next);
            this.Controls.Add(this.NUD_CurrentPage);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ucPaging";
            this.Size = new System.Drawing.Size(254, 32);
            this.Resize += new System.EventHandler(this.ucPaging_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pb_next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_first)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_last)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_pre)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region 'define control from prog
        private NumberBox NUD_CurrentPage;
        private System.Windows.Forms.PictureBox pb_next;
        private System.Windows.Forms.PictureBox pb_first;
        private NumberBox NUD_MaxPages;
        private RenvebexLbl lbl;
        private System.Windows.Forms.PictureBox pb_last;
        private System.Windows.Forms.PictureBox pb_pre;
        #endregion
    }
}

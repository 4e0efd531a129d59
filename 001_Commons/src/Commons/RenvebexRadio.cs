/*
 * Wraps one RadioButton in a user control and makes radios exclusive by a string Group rather than
 * by container. Checking one, whether through Checked, the inner button or the arrow keys,
 * unchecks every other control of exactly this type under the same parent that has an equal Group.
 * Each real change raises CheckedChanged. Up and Down move focus and the check through the group
 * in TabOrder order, wrapping at the ends.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Commons 
{
   [System.ComponentModel.DefaultEvent("CheckedChanged")]

   public class RenvebexRadio : UserControl 
   {
      #region Members
      public System.Windows.Forms.RadioButton rdo;
      /// <summary>
      /// Radios that never set Group all share the empty group and exclude one another.
      /// </summary>
      string _group = "";
      /// <summary>
      /// Radios left at this default tie in the TabOrder sort.
      /// </summary>
      int _taborder = 1000;
      private System.ComponentModel.IContainer components = null;

      #endregion

      #region Constructor
      public RenvebexRadio() 
      {
         InitializeComponent();
      }

      #endregion

      #region Properties

      public String Caption 
      {
         get 
         {
            return rdo.Text;
         }
         set 
         {
            rdo.Text = value;
         }
      }

      public String Group 
      {
         get 
         {
            return _group;
         }
         set 
         {
            _group = value;
         }
      }

      public int TabOrder 
      {
         get 
         {
            return _taborder;
         }
         set 
         {
            _taborder = value;
         }
      }

      public bool Checked 
      {
         get 
         {
            return rdo.Checked;
         }
         set 
         {
            // The inner radio's CheckedChanged handler raises this control's event on a real change.
            rdo.Checked = value;
            // Setting true on an already checked inner button raises no inner event, so calling
            // this here still enforces exclusivity.
            if (rdo.Checked) UnCheckOtherRadio();
         }
      }

      #endregion


      #region Setting Check Value

      /// <summary>
      /// Each instance wraps its own RadioButton, so WinForms automatic exclusivity never spans
      /// instances. This unchecks same-group RenvebexRadio siblings under the same parent by hand.
      /// Subclasses fail the exact type check and are skipped.
      /// </summary>
      private void UnCheckOtherRadio() 
      {
         // Unchecking and an unparented control both stop here. This is also what ends the chain
         // when a sibling being unchecked re-enters through its own handler.
         if (rdo.Checked == false || this.Parent == null) 
         {
            return;
         }
         foreach (Control thisControl in this.Parent.Controls) 
         {
            if (thisControl.GetType() != typeof(RenvebexRadio)) 
            {
               continue;
            }
            RenvebexRadio thisRadio = (RenvebexRadio)thisControl;
            if (thisRadio.Equals(this)) 
            {
               continue;
            }
            if (!thisRadio.Group.Equals(this.Group)) 
            {
               continue;
            }
            // Goes through the sibling's Checked setter. The sibling's inner handler then raises
            // that sibling's CheckedChanged.
            thisRadio.Checked = false;
         }
      }

      #endregion

      #region Handling Check

      private void rdo_CheckedChanged(object sender, EventArgs e) 
      {
         if (rdo.Checked) 
         {
            UnCheckOtherRadio();
         }
         // Raised for unchecking as well as checking, after the siblings have already been
         // cleared.
         RaisCheckedChangedEvent();
      }

      #endregion

      #region Value Changed Event
      public delegate void CheckedChangedCompletedEventHandler(object sender, System.EventArgs e);
      public event CheckedChangedCompletedEventHandler CheckedChanged;
      public void RaisCheckedChangedEvent() 
      {
         try 
         {
            System.EventArgs e = new System.EventArgs();
            if ((CheckedChanged != null)) 
            {
               CheckedChanged(this, e);
            }
         }
         catch { }

      }

      #endregion

      #region Focusing Children

      /// <summary>
      /// Returns same-group radios of exactly this type under Parent, including this one,
      /// selection-sorted by ascending TabOrder. TabOrders 3, 1, 2 come back as 1, 2, 3. Parent
      /// must be non-null.
      /// </summary>
      private List<RenvebexRadio> GetAllRadios() 
      {
         List<RenvebexRadio> items = new List<RenvebexRadio>();
         foreach (Control thisControl in this.Parent.Controls) 
         {
            if (thisControl.GetType() != typeof(RenvebexRadio)) 
            {
               continue;
            }
            RenvebexRadio thisRadio = (RenvebexRadio)thisControl;
            if (!thisRadio.Group.Equals(this.Group)) 
            {
               continue;
            }
            items.Add(thisRadio);
         }
         for (int i = 0; i < items.Count - 1; i += 1) 
         {
            int minindex = i;
            for (int j = i + 1; j < items.Count; j += 1) 
            {
               if (items[j].TabOrder < items[minindex].TabOrder) minindex = j;
            }
            if (minindex != i) 
            {
               RenvebexRadio t = items[i];
               items[i] = items[minindex];
               items[minindex] = t;
            }
         }
         return items;
      }

      public RenvebexRadio GetNextRadioToFocus() 
      {
         List<RenvebexRadio> items = GetAllRadios();
         // A lone radio is its own next.
         if (items.Count <= 1) return this;
         for (int i = 0; i < items.Count; i += 1) 
         {
            if (items[i].Equals(this)) 
            {
               // Wraps around: from the last radio of three, this returns the first.
               if (i < items.Count - 1) return items[i + 1];
               else return items[0];
            }
         }
         // Reached when this is not in the list, for example in a subclass instance, which the
         // exact type check excludes.
         return this;
      }

      public RenvebexRadio GetPreRadioToFocus() 
      {
         List<RenvebexRadio> items = GetAllRadios();
         if (items.Count <= 1) return this;
         for (int i = 0; i < items.Count; i += 1) 
         {
            if (items[i].Equals(this)) 
            {
               // Wraps around: from the first radio, this returns the last.
               if (i > 0) return items[i - 1];
               else return items[items.Count - 1];
            }
         }
         return this;
      }

      #endregion

      #region Handle Key
      /// <summary>
      /// Only Up and Down are handled, and the key is consumed. For a lone radio the target is this
      /// one, so it is refocused and checked.
      /// </summary>
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
      {
         RenvebexRadio nextRadio = null;
         if (keyData == Keys.Down) 
         {
            nextRadio = this.GetNextRadioToFocus();
         }
         if (keyData == Keys.Up) 
         {
            nextRadio = GetPreRadioToFocus();
         }
         if (nextRadio != null) 
         {
            nextRadio.Focus();
            // Checking the target unchecks this one through the group logic.
            nextRadio.Checked = true;
            return true;
         }
         else
            return base.ProcessCmdKey(ref msg, keyData);
      }

      #endregion

      protected override void Dispose(bool disposing) 
      {
         if (disposing && (components != null)) 
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// The inner button fills the control. Its CheckedChanged wiring is the only path that links
      /// clicks on it to this control's event.
      /// </summary>
      private void InitializeComponent() 
      {
         this.rdo = new System.Windows.Forms.RadioButton();
         this.SuspendLayout();
         // 
         // rdo
         // 
         this.rdo.AutoEllipsis = true;
         this.rdo.Dock = System.Windows.Forms.DockStyle.Fill;
         this.rdo.Location = new System.Drawing.Point(0, 0);
         this.rdo.Name = "rdo";
         this.rdo.Size = new System.Drawing.Size(150, 24);
         this.rdo.TabIndex = 0;
         this.rdo.TabStop = true;
         this.rdo.Text = "rdo";
         this.rdo.UseVisualStyleBackColor = true;
         this.rdo.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
         // 
         // RenvebexRadio
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.rdo);
         this.Name = "RenvebexRadio";
         this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
         this.Size = new System.Drawing.Size(150, 24);
         this.ResumeLayout(false);
      }

      #endregion
   }
}

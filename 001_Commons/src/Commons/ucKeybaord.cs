/*
 * An on-screen keyboard control whose buttons type characters into whatever Control is assigned to
 * ActiveInput. The designer code creates and places the keys. The constructor then groups them
 * into a digit pad and a larger letter and symbol pad, strips their images, sets their fonts and
 * attaches their click handlers. A press arrives either as a real click or through
 * RaiseButtonClick, which maps a string to a key and calls the same handler, so both paths type
 * the key's Text. Enter hides the control, and RaiseGridValueChanged lets other code fire a
 * GridValueChanged event carrying a Janus GridEX and column.
 */
using Commons;
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    public partial class ucKeybaord : UserControl
    {
        #region " Windows Form Designer generated code "

        /// <summary>
        /// InitializeComponent must run before anything else here, because the pads and handlers
        /// below use button fields it creates, and those fields are all null until it runs.
        /// </summary>
        public ucKeybaord()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            ValidGridTags.Add("TXT");
            ValidGridTags.Add("CHK");
            ValidGridTags.Add("SEP");
            ValidGridTags.Add("ATHRZ"); 
            ValidGridTags.Add("CMB");

            // NumPad gets the eleven digit and dot keys, which the loop below wires to
            // btnKeyBord_Click.
            NumPad.AddRange(new RenvebexBtn[] { btn7, btn8, btn9, btn4, btn5, btn6, btn1, btn2, btn3, btn0, btnDot });

            // calcPad collects 41 keys over five AddRange calls, four of ten keys and then btnC,
            // and all of them are wired to btnNum_Click. A new key added in the designer types
            // nothing until it joins one of these lists or gets its own handler.
            calcPad.AddRange(new RenvebexBtn[] { btnComma, btnSemicolon, btnColon, btnApostrophe, btnOpenParen, btnCloseParen, btnPercent, btnHash, btnAt, btnQuestion });
            calcPad.AddRange(new RenvebexBtn[] { btnP, btnY, btnX, btnW, btnR, btnadd, btn_sub, btn_mul, btn_div, btnEquals });
            calcPad.AddRange(new RenvebexBtn[] { btnN, btnF, btnS, btnA, btnQ, btnI, btnE, btnV, btnM, btnH });
            calcPad.AddRange(new RenvebexBtn[] { btnB, btnG, btnU, btnK, btnD, btnT, btnL, btnJ, btnO, btnZ });
            calcPad.AddRange(new RenvebexBtn[] { btnC });
            foreach (RenvebexBtn btn in NumPad)
            {
                // InitializeComponent loaded a resource image for every key; clearing it here
                // leaves only the Text on the face.
                btn.Image = null;
                btn.TextAlign = ContentAlignment.MiddleCenter;
                // Each key gets its own Font, so digits end up at 14 pt bold instead of the
                // designer's 16 pt.
                btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btn.TextAlign = ContentAlignment.MiddleCenter;
                // The pad keys are subscribed only here, since InitializeComponent attaches no
                // Click handler to them. Running this loop twice would type each character twice.
                btn.Click += new System.EventHandler(this.btnKeyBord_Click);
            }
            btn_back.Image = null;

            btn_back.TextAlign = ContentAlignment.MiddleCenter;
            // btn_back goes from the designer's 16 pt bold to 10 pt regular.
            btn_back.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_back.TextAlign = ContentAlignment.MiddleCenter;
            // btn_back ("|<") deletes one character; btn_clr ("Clear") below empties the input.
            btn_back.Click += new System.EventHandler(this.btnBack_Click);

            btn_clr.Image = null;

            btn_clr.TextAlign = ContentAlignment.MiddleCenter;
            // This replaces the designer's 4 pt font on btn_clr with 10 pt.
            btn_clr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_clr.TextAlign = ContentAlignment.MiddleCenter;
            btn_clr.Click += new System.EventHandler(this.btnClr_Click);
            foreach (RenvebexBtn btn in calcPad)
            {
                btn.Image = null;

                btn.TextAlign = ContentAlignment.MiddleCenter;
                // Letter, symbol and operator keys go from the designer's 16 or 18 pt bold to 10
                // pt regular.
                btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btn.TextAlign = ContentAlignment.MiddleCenter;
                btn.Click += new System.EventHandler(this.btnNum_Click);
            }

            btn_enter.Image = null;

            btn_clr.TextAlign = ContentAlignment.MiddleCenter;
            // btn_enter and btn_Attrb also move from 4 pt to 10 pt; their Click handlers are
            // attached in InitializeComponent, not in this constructor.
            btn_enter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_enter.TextAlign = ContentAlignment.MiddleCenter;

            btn_Attrb.Image = null;
            btn_clr.TextAlign = ContentAlignment.MiddleCenter;
            btn_Attrb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_Attrb.TextAlign = ContentAlignment.MiddleCenter;
        }

        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. The base call runs in
            // both cases and disposes the child buttons.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucKeybaord));
            this.btnC = new Commons.RenvebexBtn();
            this.btnJ = new Commons.RenvebexBtn();
            this.btnG = new Commons.RenvebexBtn();
            this.btnU = new Commons.RenvebexBtn();
            this.btnK = new Commons.RenvebexBtn();
            this.btnD = new Commons.RenvebexBtn();
            this.btnT = new Commons.RenvebexBtn();
            this.btnL = new Commons.RenvebexBtn();
            this.btnV = new Commons.RenvebexBtn();
            this.btnO = new Commons.RenvebexBtn();
            this.btnZ = new Commons.RenvebexBtn();
            this.btnN = new Commons.RenvebexBtn();
            this.btnF = new Commons.RenvebexBtn();
            this.btnS = new Commons.RenvebexBtn();
            this.btnA = new Commons.RenvebexBtn();
            this.btnQ = new Commons.RenvebexBtn();
            this.btnI = new Commons.RenvebexBtn();
            this.btnE = new Commons.RenvebexBtn();
            this.btnM = new Commons.RenvebexBtn();
            this.btnH = new Commons.RenvebexBtn();
            this.btnB = new Commons.RenvebexBtn();
            this.btnP = new Commons.RenvebexBtn();
            this.btnY = new Commons.RenvebexBtn();
            this.btnX = new Commons.RenvebexBtn();
            this.btnW = new Commons.RenvebexBtn();
            this.btnR = new Commons.RenvebexBtn();
            this.btnadd = new Commons.RenvebexBtn();
            this.btn_sub = new Commons.RenvebexBtn();
            this.btn_mul = new Commons.RenvebexBtn();
            this.btn_div = new Commons.RenvebexBtn();
            this.btnEquals = new Commons.RenvebexBtn();
            this.btnComma = new Commons.RenvebexBtn();
            this.btnSemicolon = new Commons.RenvebexBtn();
            this.btnColon = new Commons.RenvebexBtn();
            this.btnApostrophe = new Commons.RenvebexBtn();
            this.btnOpenParen = new Commons.RenvebexBtn();
            this.btnCloseParen = new Commons.RenvebexBtn();
            this.btnPercent = new Commons.RenvebexBtn();
            this.btnHash = new Commons.RenvebexBtn();
            this.btnAt = new Commons.RenvebexBtn();
            this.btnQuestion = new Commons.RenvebexBtn();
            this.btn_clr = new Commons.RenvebexBtn();
            this.btn0 = new Commons.RenvebexBtn();
            this.btn_back = new Commons.RenvebexBtn();
            this.btn3 = new Commons.RenvebexBtn();
            this.btn2 = new Commons.RenvebexBtn();
            this.btn1 = new Commons.RenvebexBtn();
            this.btn6 = new Commons.RenvebexBtn();
            this.btn5 = new Commons.RenvebexBtn();
            this.btn4 = new Commons.RenvebexBtn();
            this.btn9 = new Commons.RenvebexBtn();
            this.btn8 = new Commons.RenvebexBtn();
            this.btn7 = new Commons.RenvebexBtn();
            this.btnDot = new Commons.RenvebexBtn();
            this.btn_Attrb = new Commons.RenvebexBtn();
            this.btn_enter = new Commons.RenvebexBtn();
            this.SuspendLayout();
            // 
            // btnC
            // 
            this.btnC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnC.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnC.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnC.ForeColor = System.Drawing.Color.Navy;
            this.btnC.Image = ((System.Drawing.Image)(resources.GetObject("btnC.Image")));
            this.btnC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnC.Location = new System.Drawing.Point(279, 84);
            this.btnC.Name = "btnC";
            this.btnC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnC.Size = new System.Drawing.Size(70, 55);
            this.btnC.TabIndex = 8;
            this.btnC.TabStop = false;
            this.btnC.Text = "C";
            this.btnC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnC.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnC.ToolTipText = "";
            this.btnC.UseVisualStyleBackColor = false;
            // 
            // btnJ
            // 
            this.btnJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnJ.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJ.ForeColor = System.Drawing.Color.Navy;
            this.btnJ.Image = ((System.Drawing.Image)(resources.GetObject("btnJ.Image")));
            this.btnJ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnJ.Location = new System.Drawing.Point(279, 141);
            this.btnJ.Name = "btnJ";
            this.btnJ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnJ.Size = new System.Drawing.Size(70, 55);
            this.btnJ.TabIndex = 22;
            this.btnJ.TabStop = false;
            this.btnJ.Text = "J";
            this.btnJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnJ.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnJ.ToolTipText = "";
            this.btnJ.UseVisualStyleBackColor = false;
            // 
            // btnG
            // 
            this.btnG.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnG.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnG.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnG.ForeColor = System.Drawing.Color.Navy;
            this.btnG.Image = ((System.Drawing.Image)(resources.GetObject("btnG.Image")));
            this.btnG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnG.Location = new System.Drawing.Point(348, 84);
            this.btnG.Name = "btnG";
            this.btnG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnG.Size = new System.Drawing.Size(70, 55);
            this.btnG.TabIndex = 15;
            this.btnG.TabStop = false;
            this.btnG.Text = "G";
            this.btnG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnG.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnG.ToolTipText = "";
            this.btnG.UseVisualStyleBackColor = false;
            // 
            // btnU
            // 
            this.btnU.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnU.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnU.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnU.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnU.ForeColor = System.Drawing.Color.Navy;
            this.btnU.Image = ((System.Drawing.Image)(resources.GetObject("btnU.Image")));
            this.btnU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnU.Location = new System.Drawing.Point(837, 141);
            this.btnU.Name = "btnU";
            this.btnU.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnU.Size = new System.Drawing.Size(70, 55);
            this.btnU.TabIndex = 64;
            this.btnU.TabStop = false;
            this.btnU.Text = "u";
            this.btnU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnU.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnU.ToolTipText = "";
            this.btnU.UseVisualStyleBackColor = false;
            // 
            // btnK
            // 
            this.btnK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnK.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnK.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnK.ForeColor = System.Drawing.Color.Navy;
            this.btnK.Image = ((System.Drawing.Image)(resources.GetObject("btnK.Image")));
            this.btnK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnK.Location = new System.Drawing.Point(419, 141);
            this.btnK.Name = "btnK";
            this.btnK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnK.Size = new System.Drawing.Size(70, 55);
            this.btnK.TabIndex = 28;
            this.btnK.TabStop = false;
            this.btnK.Text = "K";
            this.btnK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnK.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnK.ToolTipText = "";
            this.btnK.UseVisualStyleBackColor = false;
            // 
            // btnD
            // 
            this.btnD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnD.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnD.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnD.ForeColor = System.Drawing.Color.Navy;
            this.btnD.Image = ((System.Drawing.Image)(resources.GetObject("btnD.Image")));
            this.btnD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnD.Location = new System.Drawing.Point(210, 84);
            this.btnD.Name = "btnD";
            this.btnD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnD.Size = new System.Drawing.Size(70, 55);
            this.btnD.TabIndex = 7;
            this.btnD.TabStop = false;
            this.btnD.Text = "D";
            this.btnD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnD.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnD.ToolTipText = "";
            this.btnD.UseVisualStyleBackColor = false;
            // 
            // btnT
            // 
            this.btnT.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnT.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnT.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnT.ForeColor = System.Drawing.Color.Navy;
            this.btnT.Image = ((System.Drawing.Image)(resources.GetObject("btnT.Image")));
            this.btnT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnT.Location = new System.Drawing.Point(698, 84);
            this.btnT.Name = "btnT";
            this.btnT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnT.Size = new System.Drawing.Size(70, 55);
            this.btnT.TabIndex = 50;
            this.btnT.TabStop = false;
            this.btnT.Text = "T";
            this.btnT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnT.ToolTipText = "";
            this.btnT.UseVisualStyleBackColor = false;
            // 
            // btnL
            // 
            this.btnL.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnL.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnL.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnL.ForeColor = System.Drawing.Color.Navy;
            this.btnL.Image = ((System.Drawing.Image)(resources.GetObject("btnL.Image")));
            this.btnL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnL.Location = new System.Drawing.Point(489, 141);
            this.btnL.Name = "btnL";
            this.btnL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnL.Size = new System.Drawing.Size(70, 55);
            this.btnL.TabIndex = 30;
            this.btnL.TabStop = false;
            this.btnL.Text = "L";
            this.btnL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnL.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnL.ToolTipText = "";
            this.btnL.UseVisualStyleBackColor = false;
            // 
            // btnV
            // 
            this.btnV.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnV.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnV.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnV.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnV.ForeColor = System.Drawing.Color.Navy;
            this.btnV.Image = ((System.Drawing.Image)(resources.GetObject("btnV.Image")));
            this.btnV.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnV.Location = new System.Drawing.Point(767, 198);
            this.btnV.Name = "btnV";
            this.btnV.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnV.Size = new System.Drawing.Size(70, 55);
            this.btnV.TabIndex = 113;
            this.btnV.TabStop = false;
            this.btnV.Text = "V";
            this.btnV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnV.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnV.ToolTipText = "";
            this.btnV.UseVisualStyleBackColor = false;
            // 
            // btnO
            // 
            this.btnO.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnO.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnO.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnO.ForeColor = System.Drawing.Color.Navy;
            this.btnO.Image = ((System.Drawing.Image)(resources.GetObject("btnO.Image")));
            this.btnO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnO.Location = new System.Drawing.Point(906, 141);
            this.btnO.Name = "btnO";
            this.btnO.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnO.Size = new System.Drawing.Size(70, 55);
            this.btnO.TabIndex = 73;
            this.btnO.TabStop = false;
            this.btnO.Text = "o";
            this.btnO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnO.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnO.ToolTipText = "";
            this.btnO.UseVisualStyleBackColor = false;
            // 
            // btnZ
            // 
            this.btnZ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnZ.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZ.ForeColor = System.Drawing.Color.Navy;
            this.btnZ.Image = ((System.Drawing.Image)(resources.GetObject("btnZ.Image")));
            this.btnZ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZ.Location = new System.Drawing.Point(976, 198);
            this.btnZ.Name = "btnZ";
            this.btnZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnZ.Size = new System.Drawing.Size(70, 55);
            this.btnZ.TabIndex = 126;
            this.btnZ.TabStop = false;
            this.btnZ.Text = "z";
            this.btnZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZ.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnZ.ToolTipText = "";
            this.btnZ.UseVisualStyleBackColor = false;
            // 
            // btnN
            // 
            this.btnN.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnN.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnN.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnN.ForeColor = System.Drawing.Color.Navy;
            this.btnN.Image = ((System.Drawing.Image)(resources.GetObject("btnN.Image")));
            this.btnN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnN.Location = new System.Drawing.Point(628, 198);
            this.btnN.Name = "btnN";
            this.btnN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnN.Size = new System.Drawing.Size(70, 55);
            this.btnN.TabIndex = 94;
            this.btnN.TabStop = false;
            this.btnN.Text = "N";
            this.btnN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnN.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnN.ToolTipText = "";
            this.btnN.UseVisualStyleBackColor = false;
            // 
            // btnF
            // 
            this.btnF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnF.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnF.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnF.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnF.ForeColor = System.Drawing.Color.Navy;
            this.btnF.Image = ((System.Drawing.Image)(resources.GetObject("btnF.Image")));
            this.btnF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnF.Location = new System.Drawing.Point(629, 84);
            this.btnF.Name = "btnF";
            this.btnF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnF.Size = new System.Drawing.Size(70, 55);
            this.btnF.TabIndex = 47;
            this.btnF.TabStop = false;
            this.btnF.Text = "F";
            this.btnF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnF.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnF.ToolTipText = "";
            this.btnF.UseVisualStyleBackColor = false;
            // 
            // btnS
            // 
            this.btnS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnS.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnS.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnS.ForeColor = System.Drawing.Color.Navy;
            this.btnS.Image = ((System.Drawing.Image)(resources.GetObject("btnS.Image")));
            this.btnS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnS.Location = new System.Drawing.Point(140, 84);
            this.btnS.Name = "btnS";
            this.btnS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnS.Size = new System.Drawing.Size(70, 55);
            this.btnS.TabIndex = 6;
            this.btnS.TabStop = false;
            this.btnS.Text = "S";
            this.btnS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnS.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnS.ToolTipText = "";
            this.btnS.UseVisualStyleBackColor = false;
            // 
            // btnA
            // 
            this.btnA.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnA.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnA.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnA.ForeColor = System.Drawing.Color.Navy;
            this.btnA.Image = ((System.Drawing.Image)(resources.GetObject("btnA.Image")));
            this.btnA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnA.Location = new System.Drawing.Point(72, 84);
            this.btnA.Name = "btnA";
            this.btnA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnA.Size = new System.Drawing.Size(70, 55);
            this.btnA.TabIndex = 5;
            this.btnA.TabStop = false;
            this.btnA.Text = "A";
            this.btnA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnA.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnA.ToolTipText = "";
            this.btnA.UseVisualStyleBackColor = false;
            // 
            // btnQ
            // 
            this.btnQ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnQ.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQ.ForeColor = System.Drawing.Color.Navy;
            this.btnQ.Image = ((System.Drawing.Image)(resources.GetObject("btnQ.Image")));
            this.btnQ.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQ.Location = new System.Drawing.Point(905, 84);
            this.btnQ.Name = "btnQ";
            this.btnQ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnQ.Size = new System.Drawing.Size(70, 55);
            this.btnQ.TabIndex = 78;
            this.btnQ.TabStop = false;
            this.btnQ.Text = "q";
            this.btnQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQ.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnQ.ToolTipText = "";
            this.btnQ.UseVisualStyleBackColor = false;
            // 
            // btnI
            // 
            this.btnI.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnI.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnI.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI.ForeColor = System.Drawing.Color.Navy;
            this.btnI.Image = ((System.Drawing.Image)(resources.GetObject("btnI.Image")));
            this.btnI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnI.Location = new System.Drawing.Point(767, 141);
            this.btnI.Name = "btnI";
            this.btnI.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnI.Size = new System.Drawing.Size(70, 55);
            this.btnI.TabIndex = 63;
            this.btnI.TabStop = false;
            this.btnI.Text = "i";
            this.btnI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnI.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnI.ToolTipText = "";
            this.btnI.UseVisualStyleBackColor = false;
            // 
            // btnE
            // 
            this.btnE.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnE.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnE.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnE.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnE.ForeColor = System.Drawing.Color.Navy;
            this.btnE.Image = ((System.Drawing.Image)(resources.GetObject("btnE.Image")));
            this.btnE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnE.Location = new System.Drawing.Point(768, 84);
            this.btnE.Name = "btnE";
            this.btnE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnE.Size = new System.Drawing.Size(70, 55);
            this.btnE.TabIndex = 57;
            this.btnE.TabStop = false;
            this.btnE.Text = "e";
            this.btnE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnE.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnE.ToolTipText = "";
            this.btnE.UseVisualStyleBackColor = false;
            // 
            // btnM
            // 
            this.btnM.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnM.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnM.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnM.ForeColor = System.Drawing.Color.Navy;
            this.btnM.Image = ((System.Drawing.Image)(resources.GetObject("btnM.Image")));
            this.btnM.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnM.Location = new System.Drawing.Point(698, 198);
            this.btnM.Name = "btnM";
            this.btnM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnM.Size = new System.Drawing.Size(70, 55);
            this.btnM.TabIndex = 109;
            this.btnM.TabStop = false;
            this.btnM.Text = "M";
            this.btnM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnM.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnM.ToolTipText = "";
            this.btnM.UseVisualStyleBackColor = false;
            // 
            // btnH
            // 
            this.btnH.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnH.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnH.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnH.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnH.ForeColor = System.Drawing.Color.Navy;
            this.btnH.Image = ((System.Drawing.Image)(resources.GetObject("btnH.Image")));
            this.btnH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnH.Location = new System.Drawing.Point(559, 84);
            this.btnH.Name = "btnH";
            this.btnH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnH.Size = new System.Drawing.Size(70, 55);
            this.btnH.TabIndex = 43;
            this.btnH.TabStop = false;
            this.btnH.Text = "H";
            this.btnH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnH.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnH.ToolTipText = "";
            this.btnH.UseVisualStyleBackColor = false;
            // 
            // btnB
            // 
            this.btnB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnB.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnB.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnB.ForeColor = System.Drawing.Color.Navy;
            this.btnB.Image = ((System.Drawing.Image)(resources.GetObject("btnB.Image")));
            this.btnB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnB.Location = new System.Drawing.Point(559, 198);
            this.btnB.Name = "btnB";
            this.btnB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnB.Size = new System.Drawing.Size(70, 55);
            this.btnB.TabIndex = 86;
            this.btnB.TabStop = false;
            this.btnB.Text = "B";
            this.btnB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnB.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnB.ToolTipText = "";
            this.btnB.UseVisualStyleBackColor = false;
            // 
            // btnP
            // 
            this.btnP.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnP.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnP.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnP.ForeColor = System.Drawing.Color.Navy;
            this.btnP.Image = ((System.Drawing.Image)(resources.GetObject("btnP.Image")));
            this.btnP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnP.Location = new System.Drawing.Point(975, 141);
            this.btnP.Name = "btnP";
            this.btnP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnP.Size = new System.Drawing.Size(70, 55);
            this.btnP.TabIndex = 79;
            this.btnP.TabStop = false;
            this.btnP.Text = "p";
            this.btnP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnP.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnP.ToolTipText = "";
            this.btnP.UseVisualStyleBackColor = false;
            // 
            // btnY
            // 
            this.btnY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnY.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnY.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnY.ForeColor = System.Drawing.Color.Navy;
            this.btnY.Image = ((System.Drawing.Image)(resources.GetObject("btnY.Image")));
            this.btnY.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnY.Location = new System.Drawing.Point(837, 84);
            this.btnY.Name = "btnY";
            this.btnY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnY.Size = new System.Drawing.Size(70, 55);
            this.btnY.TabIndex = 71;
            this.btnY.TabStop = false;
            this.btnY.Text = "y";
            this.btnY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnY.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnY.ToolTipText = "";
            this.btnY.UseVisualStyleBackColor = false;
            // 
            // btnX
            // 
            this.btnX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnX.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnX.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnX.ForeColor = System.Drawing.Color.Navy;
            this.btnX.Image = ((System.Drawing.Image)(resources.GetObject("btnX.Image")));
            this.btnX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnX.Location = new System.Drawing.Point(907, 198);
            this.btnX.Name = "btnX";
            this.btnX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnX.Size = new System.Drawing.Size(70, 55);
            this.btnX.TabIndex = 125;
            this.btnX.TabStop = false;
            this.btnX.Text = "x";
            this.btnX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnX.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnX.ToolTipText = "";
            this.btnX.UseVisualStyleBackColor = false;
            // 
            // btnW
            // 
            this.btnW.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnW.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnW.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnW.ForeColor = System.Drawing.Color.Navy;
            this.btnW.Image = ((System.Drawing.Image)(resources.GetObject("btnW.Image")));
            this.btnW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnW.Location = new System.Drawing.Point(977, 84);
            this.btnW.Name = "btnW";
            this.btnW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnW.Size = new System.Drawing.Size(70, 55);
            this.btnW.TabIndex = 76;
            this.btnW.TabStop = false;
            this.btnW.Text = "w";
            this.btnW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnW.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnW.ToolTipText = "";
            this.btnW.UseVisualStyleBackColor = false;
            // 
            // btnR
            // 
            this.btnR.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnR.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnR.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnR.ForeColor = System.Drawing.Color.Navy;
            this.btnR.Image = ((System.Drawing.Image)(resources.GetObject("btnR.Image")));
            this.btnR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnR.Location = new System.Drawing.Point(489, 84);
            this.btnR.Name = "btnR";
            this.btnR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnR.Size = new System.Drawing.Size(70, 55);
            this.btnR.TabIndex = 36;
            this.btnR.TabStop = false;
            this.btnR.Text = "R";
            this.btnR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnR.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnR.ToolTipText = "";
            this.btnR.UseVisualStyleBackColor = false;
            // 
            // btnadd
            // 
            this.btnadd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnadd.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnadd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnadd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnadd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnadd.ForeColor = System.Drawing.Color.Navy;
            this.btnadd.Image = ((System.Drawing.Image)(resources.GetObject("btnadd.Image")));
            this.btnadd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnadd.Location = new System.Drawing.Point(1567, 255);
            this.btnadd.Name = "btnadd";
            this.btnadd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnadd.Size = new System.Drawing.Size(70, 55);
            this.btnadd.TabIndex = 186;
            this.btnadd.TabStop = false;
            this.btnadd.Text = "+";
            this.btnadd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnadd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnadd.ToolTipText = "";
            this.btnadd.UseVisualStyleBackColor = false;
            // 
            // btn_sub
            // 
            this.btn_sub.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_sub.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn_sub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_sub.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn_sub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_sub.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_sub.ForeColor = System.Drawing.Color.Navy;
            this.btn_sub.Image = ((System.Drawing.Image)(resources.GetObject("btn_sub.Image")));
            this.btn_sub.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_sub.Location = new System.Drawing.Point(1567, 86);
            this.btn_sub.Name = "btn_sub";
            this.btn_sub.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_sub.Size = new System.Drawing.Size(70, 55);
            this.btn_sub.TabIndex = 156;
            this.btn_sub.TabStop = false;
            this.btn_sub.Text = "-";
            this.btn_sub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_sub.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_sub.ToolTipText = "";
            this.btn_sub.UseVisualStyleBackColor = false;
            // 
            // btn_mul
            // 
            this.btn_mul.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_mul.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn_mul.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_mul.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn_mul.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_mul.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_mul.ForeColor = System.Drawing.Color.Navy;
            this.btn_mul.Image = ((System.Drawing.Image)(resources.GetObject("btn_mul.Image")));
            this.btn_mul.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_mul.Location = new System.Drawing.Point(1567, 141);
            this.btn_mul.Name = "btn_mul";
            this.btn_mul.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_mul.Size = new System.Drawing.Size(70, 55);
            this.btn_mul.TabIndex = 100;
            this.btn_mul.TabStop = false;
            this.btn_mul.Text = "*";
            this.btn_mul.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_mul.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_mul.ToolTipText = "";
            this.btn_mul.UseVisualStyleBackColor = false;
            // 
            // btn_div
            // 
            this.btn_div.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_div.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn_div.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_div.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn_div.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_div.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_div.ForeColor = System.Drawing.Color.Navy;
            this.btn_div.Image = ((System.Drawing.Image)(resources.GetObject("btn_div.Image")));
            this.btn_div.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_div.Location = new System.Drawing.Point(1567, 193);
            this.btn_div.Name = "btn_div";
            this.btn_div.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_div.Size = new System.Drawing.Size(70, 55);
            this.btn_div.TabIndex = 174;
            this.btn_div.TabStop = false;
            this.btn_div.Text = "/";
            this.btn_div.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_div.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_div.ToolTipText = "";
            this.btn_div.UseVisualStyleBackColor = false;
            // 
            // btnEquals
            // 
            this.btnEquals.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEquals.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnEquals.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEquals.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnEquals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEquals.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEquals.ForeColor = System.Drawing.Color.Navy;
            this.btnEquals.Image = ((System.Drawing.Image)(resources.GetObject("btnEquals.Image")));
            this.btnEquals.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEquals.Location = new System.Drawing.Point(1048, 312);
            this.btnEquals.Name = "btnEquals";
            this.btnEquals.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnEquals.Size = new System.Drawing.Size(70, 55);
            this.btnEquals.TabIndex = 189;
            this.btnEquals.TabStop = false;
            this.btnEquals.Text = "=";
            this.btnEquals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEquals.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEquals.ToolTipText = "";
            this.btnEquals.UseVisualStyleBackColor = false;
            // 
            // btnComma
            // 
            this.btnComma.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnComma.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnComma.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComma.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnComma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComma.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComma.ForeColor = System.Drawing.Color.Navy;
            this.btnComma.Image = ((System.Drawing.Image)(resources.GetObject("btnComma.Image")));
            this.btnComma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComma.Location = new System.Drawing.Point(1048, 141);
            this.btnComma.Name = "btnComma";
            this.btnComma.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnComma.Size = new System.Drawing.Size(70, 55);
            this.btnComma.TabIndex = 157;
            this.btnComma.TabStop = false;
            this.btnComma.Text = ",";
            this.btnComma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnComma.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnComma.ToolTipText = "";
            this.btnComma.UseVisualStyleBackColor = false;
            // 
            // btnSemicolon
            // 
            this.btnSemicolon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSemicolon.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnSemicolon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSemicolon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnSemicolon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSemicolon.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSemicolon.ForeColor = System.Drawing.Color.Navy;
            this.btnSemicolon.Image = ((System.Drawing.Image)(resources.GetObject("btnSemicolon.Image")));
            this.btnSemicolon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSemicolon.Location = new System.Drawing.Point(1118, 141);
            this.btnSemicolon.Name = "btnSemicolon";
            this.btnSemicolon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSemicolon.Size = new System.Drawing.Size(70, 55);
            this.btnSemicolon.TabIndex = 163;
            this.btnSemicolon.TabStop = false;
            this.btnSemicolon.Text = ";";
            this.btnSemicolon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSemicolon.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSemicolon.ToolTipText = "";
            this.btnSemicolon.UseVisualStyleBackColor = false;
            // 
            // btnColon
            // 
            this.btnColon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnColon.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnColon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnColon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnColon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnColon.ForeColor = System.Drawing.Color.Navy;
            this.btnColon.Image = ((System.Drawing.Image)(resources.GetObject("btnColon.Image")));
            this.btnColon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColon.Location = new System.Drawing.Point(1189, 141);
            this.btnColon.Name = "btnColon";
            this.btnColon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnColon.Size = new System.Drawing.Size(70, 55);
            this.btnColon.TabIndex = 158;
            this.btnColon.TabStop = false;
            this.btnColon.Text = ":";
            this.btnColon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnColon.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnColon.ToolTipText = "";
            this.btnColon.UseVisualStyleBackColor = false;
            // 
            // btnApostrophe
            // 
            this.btnApostrophe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnApostrophe.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnApostrophe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApostrophe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnApostrophe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApostrophe.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApostrophe.ForeColor = System.Drawing.Color.Navy;
            this.btnApostrophe.Image = ((System.Drawing.Image)(resources.GetObject("btnApostrophe.Image")));
            this.btnApostrophe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApostrophe.Location = new System.Drawing.Point(1259, 141);
            this.btnApostrophe.Name = "btnApostrophe";
            this.btnApostrophe.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnApostrophe.Size = new System.Drawing.Size(70, 55);
            this.btnApostrophe.TabIndex = 162;
            this.btnApostrophe.TabStop = false;
            this.btnApostrophe.Text = "'";
            this.btnApostrophe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApostrophe.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnApostrophe.ToolTipText = "";
            this.btnApostrophe.UseVisualStyleBackColor = false;
            // 
            // btnOpenParen
            // 
            this.btnOpenParen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpenParen.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnOpenParen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenParen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnOpenParen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenParen.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenParen.ForeColor = System.Drawing.Color.Navy;
            this.btnOpenParen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenParen.Image")));
            this.btnOpenParen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenParen.Location = new System.Drawing.Point(1049, 198);
            this.btnOpenParen.Name = "btnOpenParen";
            this.btnOpenParen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOpenParen.Size = new System.Drawing.Size(70, 55);
            this.btnOpenParen.TabIndex = 181;
            this.btnOpenParen.TabStop = false;
            this.btnOpenParen.Text = "(";
            this.btnOpenParen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpenParen.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnOpenParen.ToolTipText = "";
            this.btnOpenParen.UseVisualStyleBackColor = false;
            // 
            // btnCloseParen
            // 
            this.btnCloseParen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCloseParen.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnCloseParen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseParen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnCloseParen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseParen.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseParen.ForeColor = System.Drawing.Color.Navy;
            this.btnCloseParen.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseParen.Image")));
            this.btnCloseParen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseParen.Location = new System.Drawing.Point(1119, 198);
            this.btnCloseParen.Name = "btnCloseParen";
            this.btnCloseParen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnCloseParen.Size = new System.Drawing.Size(70, 55);
            this.btnCloseParen.TabIndex = 182;
            this.btnCloseParen.TabStop = false;
            this.btnCloseParen.Text = ")";
            this.btnCloseParen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCloseParen.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCloseParen.ToolTipText = "";
            this.btnCloseParen.UseVisualStyleBackColor = false;
            // 
            // btnPercent
            // 
            this.btnPercent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPercent.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnPercent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPercent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnPercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPercent.ForeColor = System.Drawing.Color.Navy;
            this.btnPercent.Image = ((System.Drawing.Image)(resources.GetObject("btnPercent.Image")));
            this.btnPercent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPercent.Location = new System.Drawing.Point(1189, 198);
            this.btnPercent.Name = "btnPercent";
            this.btnPercent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnPercent.Size = new System.Drawing.Size(70, 55);
            this.btnPercent.TabIndex = 183;
            this.btnPercent.TabStop = false;
            this.btnPercent.Text = "%";
            this.btnPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPercent.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPercent.ToolTipText = "";
            this.btnPercent.UseVisualStyleBackColor = false;
            // 
            // btnHash
            // 
            this.btnHash.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnHash.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnHash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHash.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnHash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHash.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHash.ForeColor = System.Drawing.Color.Navy;
            this.btnHash.Image = ((System.Drawing.Image)(resources.GetObject("btnHash.Image")));
            this.btnHash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHash.Location = new System.Drawing.Point(1049, 255);
            this.btnHash.Name = "btnHash";
            this.btnHash.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnHash.Size = new System.Drawing.Size(70, 55);
            this.btnHash.TabIndex = 165;
            this.btnHash.TabStop = false;
            this.btnHash.Text = "#";
            this.btnHash.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHash.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnHash.ToolTipText = "";
            this.btnHash.UseVisualStyleBackColor = false;
            // 
            // btnAt
            // 
            this.btnAt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAt.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnAt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnAt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAt.ForeColor = System.Drawing.Color.Navy;
            this.btnAt.Image = ((System.Drawing.Image)(resources.GetObject("btnAt.Image")));
            this.btnAt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAt.Location = new System.Drawing.Point(1119, 255);
            this.btnAt.Name = "btnAt";
            this.btnAt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAt.Size = new System.Drawing.Size(70, 55);
            this.btnAt.TabIndex = 184;
            this.btnAt.TabStop = false;
            this.btnAt.Text = "@";
            this.btnAt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAt.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAt.ToolTipText = "";
            this.btnAt.UseVisualStyleBackColor = false;
            // 
            // btnQuestion
            // 
            this.btnQuestion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnQuestion.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuestion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuestion.ForeColor = System.Drawing.Color.Navy;
            this.btnQuestion.Image = ((System.Drawing.Image)(resources.GetObject("btnQuestion.Image")));
            this.btnQuestion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuestion.Location = new System.Drawing.Point(1189, 255);
            this.btnQuestion.Name = "btnQuestion";
            this.btnQuestion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnQuestion.Size = new System.Drawing.Size(70, 55);
            this.btnQuestion.TabIndex = 187;
            this.btnQuestion.TabStop = false;
            this.btnQuestion.Text = "?";
            this.btnQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuestion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnQuestion.ToolTipText = "";
            this.btnQuestion.UseVisualStyleBackColor = false;
            // 
            // btn_clr
            // 
            this.btn_clr.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_clr.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn_clr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_clr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn_clr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_clr.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_clr.ForeColor = System.Drawing.Color.Navy;
            this.btn_clr.Image = ((System.Drawing.Image)(resources.GetObject("btn_clr.Image")));
            this.btn_clr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_clr.Location = new System.Drawing.Point(1189, 369);
            this.btn_clr.Margin = new System.Windows.Forms.Padding(2);
            this.btn_clr.Name = "btn_clr";
            this.btn_clr.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_clr.Size = new System.Drawing.Size(70, 55);
            this.btn_clr.TabIndex = 194;
            this.btn_clr.TabStop = false;
            this.btn_clr.Text = "Clear";
            this.btn_clr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_clr.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_clr.ToolTipText = "";
            this.btn_clr.UseVisualStyleBackColor = false;
            // 
            // btn0
            // 
            this.btn0.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn0.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0.ForeColor = System.Drawing.Color.Navy;
            this.btn0.Image = ((System.Drawing.Image)(resources.GetObject("btn0.Image")));
            this.btn0.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn0.Location = new System.Drawing.Point(907, 312);
            this.btn0.Margin = new System.Windows.Forms.Padding(2);
            this.btn0.Name = "btn0";
            this.btn0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn0.Size = new System.Drawing.Size(70, 55);
            this.btn0.TabIndex = 133;
            this.btn0.TabStop = false;
            this.btn0.Text = "0";
            this.btn0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn0.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn0.ToolTipText = "";
            this.btn0.UseVisualStyleBackColor = false;
            // 
            // btn_back
            // 
            this.btn_back.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_back.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn_back.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_back.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_back.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_back.ForeColor = System.Drawing.Color.Navy;
            this.btn_back.Image = ((System.Drawing.Image)(resources.GetObject("btn_back.Image")));
            this.btn_back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_back.Location = new System.Drawing.Point(1012, 369);
            this.btn_back.Margin = new System.Windows.Forms.Padding(2);
            this.btn_back.Name = "btn_back";
            this.btn_back.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_back.Size = new System.Drawing.Size(70, 55);
            this.btn_back.TabIndex = 179;
            this.btn_back.TabStop = false;
            this.btn_back.Text = "|<";
            this.btn_back.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_back.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_back.ToolTipText = "";
            this.btn_back.UseVisualStyleBackColor = false;
            // 
            // btn3
            // 
            this.btn3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn3.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn3.ForeColor = System.Drawing.Color.Navy;
            this.btn3.Image = ((System.Drawing.Image)(resources.GetObject("btn3.Image")));
            this.btn3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn3.Location = new System.Drawing.Point(977, 255);
            this.btn3.Margin = new System.Windows.Forms.Padding(2);
            this.btn3.Name = "btn3";
            this.btn3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn3.Size = new System.Drawing.Size(70, 55);
            this.btn3.TabIndex = 103;
            this.btn3.TabStop = false;
            this.btn3.Text = "3";
            this.btn3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn3.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn3.ToolTipText = "";
            this.btn3.UseVisualStyleBackColor = false;
            // 
            // btn2
            // 
            this.btn2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn2.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.ForeColor = System.Drawing.Color.Navy;
            this.btn2.Image = ((System.Drawing.Image)(resources.GetObject("btn2.Image")));
            this.btn2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn2.Location = new System.Drawing.Point(907, 369);
            this.btn2.Margin = new System.Windows.Forms.Padding(2);
            this.btn2.Name = "btn2";
            this.btn2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn2.Size = new System.Drawing.Size(70, 55);
            this.btn2.TabIndex = 134;
            this.btn2.TabStop = false;
            this.btn2.Text = "2";
            this.btn2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn2.ToolTipText = "";
            this.btn2.UseVisualStyleBackColor = false;
            // 
            // btn1
            // 
            this.btn1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn1.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.ForeColor = System.Drawing.Color.Navy;
            this.btn1.Image = ((System.Drawing.Image)(resources.GetObject("btn1.Image")));
            this.btn1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn1.Location = new System.Drawing.Point(837, 255);
            this.btn1.Margin = new System.Windows.Forms.Padding(2);
            this.btn1.Name = "btn1";
            this.btn1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn1.Size = new System.Drawing.Size(70, 55);
            this.btn1.TabIndex = 115;
            this.btn1.TabStop = false;
            this.btn1.Text = "1";
            this.btn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn1.ToolTipText = "";
            this.btn1.UseVisualStyleBackColor = false;
            // 
            // btn6
            // 
            this.btn6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn6.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6.ForeColor = System.Drawing.Color.Navy;
            this.btn6.Image = ((System.Drawing.Image)(resources.GetObject("btn6.Image")));
            this.btn6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn6.Location = new System.Drawing.Point(977, 198);
            this.btn6.Margin = new System.Windows.Forms.Padding(2);
            this.btn6.Name = "btn6";
            this.btn6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn6.Size = new System.Drawing.Size(70, 55);
            this.btn6.TabIndex = 123;
            this.btn6.TabStop = false;
            this.btn6.Text = "6";
            this.btn6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn6.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn6.ToolTipText = "";
            this.btn6.UseVisualStyleBackColor = false;
            // 
            // btn5
            // 
            this.btn5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn5.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5.ForeColor = System.Drawing.Color.Navy;
            this.btn5.Image = ((System.Drawing.Image)(resources.GetObject("btn5.Image")));
            this.btn5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn5.Location = new System.Drawing.Point(907, 198);
            this.btn5.Margin = new System.Windows.Forms.Padding(2);
            this.btn5.Name = "btn5";
            this.btn5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn5.Size = new System.Drawing.Size(70, 55);
            this.btn5.TabIndex = 122;
            this.btn5.TabStop = false;
            this.btn5.Text = "5";
            this.btn5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn5.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn5.ToolTipText = "";
            this.btn5.UseVisualStyleBackColor = false;
            // 
            // btn4
            // 
            this.btn4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn4.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4.ForeColor = System.Drawing.Color.Navy;
            this.btn4.Image = ((System.Drawing.Image)(resources.GetObject("btn4.Image")));
            this.btn4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn4.Location = new System.Drawing.Point(837, 198);
            this.btn4.Margin = new System.Windows.Forms.Padding(2);
            this.btn4.Name = "btn4";
            this.btn4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn4.Size = new System.Drawing.Size(70, 55);
            this.btn4.TabIndex = 121;
            this.btn4.TabStop = false;
            this.btn4.Text = "4";
            this.btn4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn4.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn4.ToolTipText = "";
            this.btn4.UseVisualStyleBackColor = false;
            // 
            // btn9
            // 
            this.btn9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn9.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn9.ForeColor = System.Drawing.Color.Navy;
            this.btn9.Image = ((System.Drawing.Image)(resources.GetObject("btn9.Image")));
            this.btn9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn9.Location = new System.Drawing.Point(977, 141);
            this.btn9.Margin = new System.Windows.Forms.Padding(2);
            this.btn9.Name = "btn9";
            this.btn9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn9.Size = new System.Drawing.Size(70, 55);
            this.btn9.TabIndex = 124;
            this.btn9.TabStop = false;
            this.btn9.Text = "9";
            this.btn9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn9.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn9.ToolTipText = "";
            this.btn9.UseVisualStyleBackColor = false;
            // 
            // btn8
            // 
            this.btn8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn8.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn8.ForeColor = System.Drawing.Color.Navy;
            this.btn8.Image = ((System.Drawing.Image)(resources.GetObject("btn8.Image")));
            this.btn8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn8.Location = new System.Drawing.Point(907, 255);
            this.btn8.Margin = new System.Windows.Forms.Padding(2);
            this.btn8.Name = "btn8";
            this.btn8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn8.Size = new System.Drawing.Size(70, 55);
            this.btn8.TabIndex = 127;
            this.btn8.TabStop = false;
            this.btn8.Text = "8";
            this.btn8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn8.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn8.ToolTipText = "";
            this.btn8.UseVisualStyleBackColor = false;
            // 
            // btn7
            // 
            this.btn7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn7.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7.ForeColor = System.Drawing.Color.Navy;
            this.btn7.Image = ((System.Drawing.Image)(resources.GetObject("btn7.Image")));
            this.btn7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn7.Location = new System.Drawing.Point(907, 141);
            this.btn7.Margin = new System.Windows.Forms.Padding(2);
            this.btn7.Name = "btn7";
            this.btn7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn7.Size = new System.Drawing.Size(70, 55);
            this.btn7.TabIndex = 130;
            this.btn7.TabStop = false;
            this.btn7.Text = "7";
            this.btn7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn7.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn7.ToolTipText = "";
            this.btn7.UseVisualStyleBackColor = false;
            // 
            // btnDot
            // 
            this.btnDot.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDot.BackColor = System.Drawing.Color.LemonChiffon;
            this.btnDot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btnDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDot.ForeColor = System.Drawing.Color.Navy;
            this.btnDot.Image = ((System.Drawing.Image)(resources.GetObject("btnDot.Image")));
            this.btnDot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDot.Location = new System.Drawing.Point(977, 312);
            this.btnDot.Margin = new System.Windows.Forms.Padding(2);
            this.btnDot.Name = "btnDot";
            this.btnDot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnDot.Size = new System.Drawing.Size(70, 55);
            this.btnDot.TabIndex = 132;
            this.btnDot.TabStop = false;
            this.btnDot.Text = ".";
            this.btnDot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDot.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnDot.ToolTipText = "";
            this.btnDot.UseVisualStyleBackColor = false;
            // 
            // btn_Attrb
            // 
            this.btn_Attrb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Attrb.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn_Attrb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Attrb.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn_Attrb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Attrb.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Attrb.ForeColor = System.Drawing.Color.Navy;
            this.btn_Attrb.Image = ((System.Drawing.Image)(resources.GetObject("btn_Attrb.Image")));
            this.btn_Attrb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Attrb.Location = new System.Drawing.Point(1336, 427);
            this.btn_Attrb.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Attrb.Name = "btn_Attrb";
            this.btn_Attrb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Attrb.Size = new System.Drawing.Size(70, 55);
            this.btn_Attrb.TabIndex = 197;
            this.btn_Attrb.TabStop = false;
            this.btn_Attrb.Text = "Attrb";
            this.btn_Attrb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Attrb.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_Attrb.ToolTipText = "";
            this.btn_Attrb.UseVisualStyleBackColor = false;
            this.btn_Attrb.Click += new System.EventHandler(this.btnAttrb_Click);
            // 
            // btn_enter
            // 
            this.btn_enter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_enter.BackColor = System.Drawing.Color.LemonChiffon;
            this.btn_enter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_enter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(166)))), ((int)(((byte)(220)))));
            this.btn_enter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_enter.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_enter.ForeColor = System.Drawing.Color.Navy;
            this.btn_enter.Image = ((System.Drawing.Image)(resources.GetObject("btn_enter.Image")));
            this.btn_enter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_enter.Location = new System.Drawing.Point(1189, 427);
            this.btn_enter.Margin = new System.Windows.Forms.Padding(2);
            this.btn_enter.Name = "btn_enter";
            this.btn_enter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_enter.Size = new System.Drawing.Size(70, 55);
            this.btn_enter.TabIndex = 195;
            this.btn_enter.TabStop = false;
            this.btn_enter.Text = "Enter";
            this.btn_enter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_enter.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_enter.ToolTipText = "";
            this.btn_enter.UseVisualStyleBackColor = false;
            this.btn_enter.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // ucKeybaord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.Controls.Add(this.btn_Attrb);
            this.Controls.Add(this.btn_enter);
            this.Controls.Add(this.btnDot);
            this.Controls.Add(this.btnC);
            this.Controls.Add(this.btnJ);
            this.Controls.Add(this.btnG);
            this.Controls.Add(this.btnU);
            this.Controls.Add(this.btnK);
            this.Controls.Add(this.btnD);
            this.Controls.Add(this.btnT);
            this.Controls.Add(this.btnL);
            this.Controls.Add(this.btnV);
            this.Controls.Add(this.btnO);
            this.Controls.Add(this.btnZ);
            this.Controls.Add(this.btnN);
            this.Controls.Add(this.btnF);
            this.Controls.Add(this.btnS);
            this.Controls.Add(this.btnA);
            this.Controls.Add(this.btnQ);
            this.Controls.Add(this.btnI);
            this.Controls.Add(this.btnE);
            this.Controls.Add(this.btnM);
            this.Controls.Add(this.btnH);
            this.Controls.Add(this.btnB);
            this.Controls.Add(this.btnP);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnX);
            this.Controls.Add(this.btnW);
            this.Controls.Add(this.btnR);
            this.Controls.Add(this.btnadd);
            this.Controls.Add(this.btn_sub);
            this.Controls.Add(this.btn_mul);
            this.Controls.Add(this.btn_div);
            this.Controls.Add(this.btnEquals);
            this.Controls.Add(this.btnComma);
            this.Controls.Add(this.btnSemicolon);
            this.Controls.Add(this.btnColon);
            this.Controls.Add(this.btnApostrophe);
            this.Controls.Add(this.btnOpenParen);
            this.Controls.Add(this.btnCloseParen);
            this.Controls.Add(this.btnPercent);
            this.Controls.Add(this.btnHash);
            this.Controls.Add(this.btnAt);
            this.Controls.Add(this.btnQuestion);
            this.Controls.Add(this.btn_clr);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.btn_back);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn7);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucKeybaord";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(1642, 489);
            this.Resize += new System.EventHandler(this.ucKeybaord_Resize);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These are the keys created by InitializeComponent; the Text set there is the exact
        /// string a press types.
        /// </summary>
        private RenvebexBtn btnC;
        private RenvebexBtn btnJ;
        private RenvebexBtn btnG;
        private RenvebexBtn btnU;
        private RenvebexBtn btnK;
        private RenvebexBtn btnD;
        private RenvebexBtn btnT;
        private RenvebexBtn btnL;
        private RenvebexBtn btnV;
        private RenvebexBtn btnO;
        private RenvebexBtn btnZ;
        private RenvebexBtn btnN;
        private RenvebexBtn btnF;
        private RenvebexBtn btnS;
        private RenvebexBtn btnA;
        private RenvebexBtn btnQ;
        private RenvebexBtn btnI;
        private RenvebexBtn btnE;
        private RenvebexBtn btnM;
        private RenvebexBtn btnH;
        private RenvebexBtn btnB;
        private RenvebexBtn btnP;
        private RenvebexBtn btnY;
        private RenvebexBtn btnX;
        private RenvebexBtn btnW;
        private RenvebexBtn btnR;
        private RenvebexBtn btnadd;
        private RenvebexBtn btn_sub;
        private RenvebexBtn btn_mul;
        private RenvebexBtn btn_div;
        private RenvebexBtn btnEquals;
        private RenvebexBtn btnComma;
        private RenvebexBtn btnSemicolon;
        private RenvebexBtn btnColon;
        private RenvebexBtn btnApostrophe;
        private RenvebexBtn btnOpenParen;
        private RenvebexBtn btnCloseParen;
        private RenvebexBtn btnPercent;
        private RenvebexBtn btnHash;
        private RenvebexBtn btnAt;
        private RenvebexBtn btnQuestion;
        private RenvebexBtn btn_clr;
        private RenvebexBtn btn0;
        private RenvebexBtn btn_back;
        private RenvebexBtn btn3;
        private RenvebexBtn btn2;
        private RenvebexBtn btn1;
        private RenvebexBtn btn6;
        private RenvebexBtn btn5;
        private RenvebexBtn btn4;
        private RenvebexBtn btn9;
        private RenvebexBtn btn8;
        private RenvebexBtn btn7;
        private RenvebexBtn btnDot;
        private RenvebexBtn btn_Attrb;
        private RenvebexBtn btn_enter;

        #endregion

        /// <summary>
        /// ActiveInput is the target of every key and must be set by callers before typing. Clear
        /// does nothing while it is null, and the other handlers pass it to Functions as it is.
        /// </summary>
        public Control ActiveInput;

        /// <summary>
        /// NumPad and calcPad are used by the constructor to apply styling and handlers in bulk.
        /// </summary>
        private List<RenvebexBtn> NumPad = new List<RenvebexBtn>();

        private List<RenvebexBtn> calcPad = new List<RenvebexBtn>();

        /// <summary>
        /// The constructor fills this list with five tags, and because it is public, other code can
        /// read it or add to it.
        /// </summary>
        public List<string> ValidGridTags = new List<string>();
        /// <summary>
        /// The sender is this keyboard, and the args carry the grid and column passed to
        /// RaiseGridValueChanged.
        /// </summary>
        public delegate void GridValueChangedCompletedEventHandler(object sender, GridValueChangedEventArgs e);

        public event GridValueChangedCompletedEventHandler GridValueChanged;

        /// <summary>
        /// RaiseButtonClick lets outside code press a key by its label. Matching is exact and
        /// case-sensitive and follows each key's own casing: "u", "q" and "o" match but "U", "Q"
        /// and "O" do not, while "A", "N" and "C" match only in upper case. A string with no case,
        /// such as "Enter", does nothing. Each case passes the matching button as sender with null
        /// EventArgs, so "p" reaches btnP and types its Text "p".
        /// </summary>
        public void RaiseButtonClick(string ch)
        {
            switch (ch)
            {
                // Digit and dot cases go through btnKeyBord_Click and the rest go through
                // btnNum_Click, which mirrors the two pads; both handlers make the same typing
                // call.
                case "0":
                    btnKeyBord_Click(btn0, null);
                    break;
                case "7":
                    btnKeyBord_Click(btn7, null);
                    break;
                case "8":
                    btnKeyBord_Click(btn8, null);
                    break;
                case "9":
                    btnKeyBord_Click(btn9, null);
                    break;
                case "4":
                    btnKeyBord_Click(btn4, null);
                    break;
                case "5":
                    btnKeyBord_Click(btn5, null);
                    break;
                case "6":
                    btnKeyBord_Click(btn6, null);
                    break;
                case "1":
                    btnKeyBord_Click(btn1, null);
                    break;
                case "2":
                    btnKeyBord_Click(btn2, null);
                    break;
                case "3":
                    btnKeyBord_Click(btn3, null);
                    break;
                case ".":
                    btnKeyBord_Click(btnDot, null);
                    break;
                // "Clear" and "Back" go straight to their handlers, which do not read the sender.
                // "<Back>" and "<Return>" are what Functions.HandleKeyDown sends.
                case "Clear":
                    btnClr_Click(btn_back, null);
                    break;
                case "<Back>":
                case "Back":
                    btnBack_Click(btn_clr, null);
                    break;
                // "<Return>" hides the keyboard just as the Enter key does.
                case "<Return>":
                    btnDone_Click(btn_enter, null);
                    break;
                case ",":
                    btnNum_Click(btnComma, null);
                    break;
                case ";":
                    btnNum_Click(btnSemicolon, null);
                    break;
                case ":":
                    btnNum_Click(btnColon, null);
                    break;
                case "'":
                    btnNum_Click(btnApostrophe, null);
                    break;
                case "(":
                    btnNum_Click(btnOpenParen, null);
                    break;
                case ")":
                    btnNum_Click(btnCloseParen, null);
                    break;
                case "%":
                    btnNum_Click(btnPercent, null);
                    break;
                case "#":
                    btnNum_Click(btnHash, null);
                    break;
                case "@":
                    btnNum_Click(btnAt, null);
                    break;
                case "?":
                    btnNum_Click(btnQuestion, null);
                    break;
                case "p":
                    btnNum_Click(btnP, null);
                    break;
                case "y":
                    btnNum_Click(btnY, null);
                    break;
                case "x":
                    btnNum_Click(btnX, null);
                    break;
                case "w":
                    btnNum_Click(btnW, null);
                    break;
                case "R":
                    btnNum_Click(btnR, null);
                    break;
                case "+":
                    btnNum_Click(btnadd, null);
                    break;
                case "-":
                    btnNum_Click(btn_sub, null);
                    break;
                case "*":
                    btnNum_Click(btn_mul, null);
                    break;
                case "/":
                    btnNum_Click(btn_div, null);
                    break;
                case "=":
                    btnNum_Click(btnEquals, null);
                    break;
                case "N":
                    btnNum_Click(btnN, null);
                    break;
                case "F":
                    btnNum_Click(btnF, null);
                    break;
                case "S":
                    btnNum_Click(btnS, null);
                    break;
                case "A":
                    btnNum_Click(btnA, null);
                    break;
                case "q":
                    btnNum_Click(btnQ, null);
                    break;
                case "i":
                    btnNum_Click(btnI, null);
                    break;
                case "e":
                    btnNum_Click(btnE, null);
                    break;
                case "V":
                    btnNum_Click(btnV, null);
                    break;
                case "M":
                    btnNum_Click(btnM, null);
                    break;
                case "H":
                    btnNum_Click(btnH, null);
                    break;
                case "B":
                    btnNum_Click(btnB, null);
                    break;
                case "G":
                    btnNum_Click(btnG, null);
                    break;
                case "u":
                    btnNum_Click(btnU, null);
                    break;
                case "K":
                    btnNum_Click(btnK, null);
                    break;
                case "D":
                    btnNum_Click(btnD, null);
                    break;
                case "T":
                    btnNum_Click(btnT, null);
                    break;
                case "L":
                    btnNum_Click(btnL, null);
                    break;
                case "J":
                    btnNum_Click(btnJ, null);
                    break;
                case "o":
                    btnNum_Click(btnO, null);
                    break;
                case "z":
                    btnNum_Click(btnZ, null);
                    break;
                // "C" types the letter C; the clear command is the string "Clear".
                case "C":
                    btnNum_Click(btnC, null);
                    break;
            }
        }

        /// <summary>
        /// Any resize snaps the control back to the designer size of 1642 by 489, so docking or
        /// anchoring in a parent cannot stretch the key layout. Setting a size that is already
        /// current raises no further Resize, so the nested call ends after one pass.
        /// </summary>
        private void ucKeybaord_Resize(object sender, EventArgs e)
        {
            this.Width = 1642;
            this.Height = 489;
        }

        /// <summary>
        /// RaiseGridValueChanged fires GridValueChanged with the given grid and column, passing
        /// null values along unchecked. This class never calls it, so other code decides when a
        /// grid edit counts as finished. Any exception, including one thrown by a subscriber, is
        /// caught and dropped: the caller never sees it, and subscribers after the failing one are
        /// not invoked.
        /// </summary>
        public void RaiseGridValueChanged(GridEX Grid, GridEXColumn Column)
        {
            try
            {
                var ea = new GridValueChangedEventArgs();
                ea.Grid = Grid;
                ea.Column = Column;
                // The event field is null when there are no subscribers.
                if (GridValueChanged != null)
                {
                    GridValueChanged(this, ea);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Digit and dot keys: the key's text goes into ActiveInput at the caret, replacing any
        /// selection.
        /// </summary>
        private void btnKeyBord_Click(object sender, EventArgs e)
        {
            // The cast needs sender to be a Control, and both the Click wiring and
            // RaiseButtonClick supply a button. The handler never reads e, which is why
            // RaiseButtonClick can pass null.
            Functions.TypeIntoInput(ActiveInput, ((Control)sender).Text);
        }

        /// <summary>
        /// Letter, symbol and operator keys type their text the same way.
        /// </summary>
        private void btnNum_Click(object sender, EventArgs e)
        {
            // This is the same call as the digit handler, so a change to one pad's typing must be
            // made in both handlers for the pads to stay alike.
            Functions.TypeIntoInput(ActiveInput, ((Control)sender).Text);
        }

        /// <summary>
        /// "Clear" empties ActiveInput.
        /// </summary>
        private void btnClr_Click(object sender, EventArgs e)
        {
            // Assigning Text raises the target's TextChanged when it held text; an empty target is
            // left as it was.
            if (ActiveInput != null)
            {
                ActiveInput.Text = "";
            }
        }

        /// <summary>
        /// "|<" deletes the selection, or the character before the caret.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // This handler passes ActiveInput to Functions.BackspaceInput without its own null
            // test.
            Functions.BackspaceInput(ActiveInput);
        }

        /// <summary>
        /// "Enter" ends typing: the keyboard hides and ActiveInput keeps its last target.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // Hiding is the only effect: ActiveInput stays as it was, no event is raised, and the
            // parent decides when to show the control again.
            this.Visible = false;
        }

        /// <summary>
        /// The code gives the "Attrb" key no task of its own, so a press changes nothing.
        /// </summary>
        private void btnAttrb_Click(object sender, EventArgs e)
        {
        }
    }
}

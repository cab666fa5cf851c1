/*
 * Edits one remap row as two mirrored groups of four cascading combo boxes: input, channel and two
 * option levels, then output, channel and two option levels. The eight choices are packed into the
 * eight RowBytes of a RemapRow. The constructor fills the input and output lists from a
 * Rem_Device. An external Value change is parsed into Row, and Up_ToUser then selects the matching
 * entries. User selections run through the SelectedIndexChanged handlers, which refill dependent
 * combos, and the SkipInput and SkipOutput stacks delay Up_ToVal until the outermost handler
 * returns. The myUpdate and myValueUpdate flags stop these two directions from feeding back into
 * each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Devices;


namespace Rensatix.RemapTest
{
    public class Rem_RowControl : ValueControl
    {
        #region Members

        /// <summary>
        /// Order matters: entries 0 to 3 are the input side and 4 to 7 the output side, and entry i
        /// maps to RowBytes[i] in both Up_ToVal and Up_ToUser.
        /// </summary>
        List<ComboBox> cbs = new List<ComboBox>();
        /// <summary>
        /// Working copy of the row that the combos read from and write to, kept separate from
        /// Value.
        /// </summary>
        RemapRow Row = new RemapRow();

        public Rem_Device RemapDevice;

        /// <summary>
        /// Set only while Up_ToVal assigns Value, so the ValueChanged handler does not push that
        /// same row back into the combos.
        /// </summary>
        bool myValueUpdate = false;

        /// <summary>
        /// Stack of input-side handler indices (0 to 3) that are currently running. Nested handlers
        /// fired by programmatic selection push onto it as well.
        /// </summary>
        List<int> SkipInput = new List<int>();
        /// <summary>
        /// True while Up_ToUser drives the combos. The Up_Input and Up_Output helpers then skip
        /// bookkeeping, so loading a row never writes it back.
        /// </summary>
        bool myUpdate = false;
        List<int> SkipOutput = new List<int>();

        #endregion

        #region Constructor

        public Rem_RowControl()
        {
            InitializeComponent();

            cbs.Add(ui_cb_Input);
            cbs.Add(ui_cb_InCh);
            cbs.Add(ui_cb_InAdv1);
            cbs.Add(ui_cb_InAdv2);

            cbs.Add(ui_cb_Output);
            cbs.Add(ui_cb_OutCh);
            cbs.Add(ui_cb_OutAdv1);
            cbs.Add(ui_cb_OutAdv2);

            // Option labels start blank and option combos start disabled until a selected input or
            // output offers sub-options.
            ui_lb_InAdv1.Text = "";
            ui_lb_InAdv2.Text = "";
            ui_lb_OutAdv1.Text = "";
            ui_lb_OutAdv2.Text = "";

            ui_cb_InAdv1.Enabled = false;
            ui_cb_InAdv2.Enabled = false;
            ui_cb_OutAdv1.Enabled = false;
            ui_cb_OutAdv2.Enabled = false;

            ValueChanged += new PropertyChangedEventHandler(Rem_RowControl_ValueChanged);
        }

        /// <summary>
        /// Builds a row for a device. It lists every device input and output, then shows the
        /// current Row through Up_ToUser.
        /// </summary>
        public Rem_RowControl(Rem_Device dd):
            this()
        {
            RemapDevice = dd;
             

            foreach (Rem_Input inp in RemapDevice.Inputs)
            {
                ui_cb_Input.Items.Add(inp);
            }

            foreach (Rem_Output out1 in RemapDevice.Outputs)
            {
                ui_cb_Output.Items.Add(out1);
            }


            Up_ToUser();
        } 
        #endregion

        #region Methods

        void Rem_RowControl_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            // Row is rebuilt by parsing Value's string form instead of being assigned Value
            // itself.
            RemapRow Row1 = (RemapRow)Value;
            Row = RemapRow.Parse(Row1.ToString());

            // Row is refreshed even for changes made by Up_ToVal, but the combos are re-driven
            // only for changes coming from outside.
            if (myValueUpdate) { return; }
            Up_ToUser();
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ui_lb_OutAdv2 = new System.Windows.Forms.Label();
            this.ui_lb_InAdv2 = new System.Windows.Forms.Label();
            this.ui_cb_OutAdv2 = new System.Windows.Forms.ComboBox();
            this.ui_cb_InAdv2 = new System.Windows.Forms.ComboBox();
            this.ui_lb_OutAdv1 = new System.Windows.Forms.Label();
            this.ui_lb_InAdv1 = new System.Windows.Forms.Label();
            this.ui_cb_OutAdv1 = new System.Windows.Forms.ComboBox();
            this.ui_cb_InAdv1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ui_cb_Output = new System.Windows.Forms.ComboBox();
            this.ui_cb_Input = new System.Windows.Forms.ComboBox();
            this.ui_cb_InCh = new System.Windows.Forms.ComboBox();
            this.ui_lb_InCh = new System.Windows.Forms.Label();
            this.ui_lb_OutCh = new System.Windows.Forms.Label();
            this.ui_cb_OutCh = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ui_lb_OutAdv2
            // 
            this.ui_lb_OutAdv2.AutoSize = true;
            this.ui_lb_OutAdv2.Location = new System.Drawing.Point(685, 0);
            this.ui_lb_OutAdv2.Name = "ui_lb_OutAdv2";
            this.ui_lb_OutAdv2.Size = new System.Drawing.Size(28, 13);
            this.ui_lb_OutAdv2.TabIndex = 11;
            this.ui_lb_OutAdv2.Text = "AAA";
            // 
            // ui_lb_InAdv2
            // 
            this.ui_lb_InAdv2.AutoSize = true;
            this.ui_lb_InAdv2.Location = new System.Drawing.Point(277, 0);
            this.ui_lb_InAdv2.Name = "ui_lb_InAdv2";
            this.ui_lb_InAdv2.Size = new System.Drawing.Size(28, 13);
            this.ui_lb_InAdv2.TabIndex = 7;
            this.ui_lb_InAdv2.Text = "AAA";
            // 
            // ui_cb_OutAdv2
            // 
            this.ui_cb_OutAdv2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_OutAdv2.FormattingEnabled = true;
            this.ui_cb_OutAdv2.Location = new System.Drawing.Point(688, 15);
            this.ui_cb_OutAdv2.Name = "ui_cb_OutAdv2";
            this.ui_cb_OutAdv2.Size = new System.Drawing.Size(53, 21);
            this.ui_cb_OutAdv2.TabIndex = 10;
            this.ui_cb_OutAdv2.SelectedIndexChanged += new System.EventHandler(this.ui_cb_OutAdv2_SelectedIndexChanged);
            // 
            // ui_cb_InAdv2
            // 
            this.ui_cb_InAdv2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_InAdv2.FormattingEnabled = true;
            this.ui_cb_InAdv2.Location = new System.Drawing.Point(280, 15);
            this.ui_cb_InAdv2.Name = "ui_cb_InAdv2";
            this.ui_cb_InAdv2.Size = new System.Drawing.Size(110, 21);
            this.ui_cb_InAdv2.TabIndex = 6;
            this.ui_cb_InAdv2.SelectedIndexChanged += new System.EventHandler(this.ui_cb_InAdv2_SelectedIndexChanged);
            // 
            // ui_lb_OutAdv1
            // 
            this.ui_lb_OutAdv1.AutoSize = true;
            this.ui_lb_OutAdv1.Location = new System.Drawing.Point(577, 0);
            this.ui_lb_OutAdv1.Name = "ui_lb_OutAdv1";
            this.ui_lb_OutAdv1.Size = new System.Drawing.Size(28, 13);
            this.ui_lb_OutAdv1.TabIndex = 9;
            this.ui_lb_OutAdv1.Text = "AAA";
            // 
            // ui_lb_InAdv1
            // 
            this.ui_lb_InAdv1.AutoSize = true;
            this.ui_lb_InAdv1.Location = new System.Drawing.Point(193, 0);
            this.ui_lb_InAdv1.Name = "ui_lb_InAdv1";
            this.ui_lb_InAdv1.Size = new System.Drawing.Size(28, 13);
            this.ui_lb_InAdv1.TabIndex = 5;
            this.ui_lb_InAdv1.Text = "AAA";
            // 
            // ui_cb_OutAdv1
            // 
            this.ui_cb_OutAdv1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_OutAdv1.FormattingEnabled = true;
            this.ui_cb_OutAdv1.Location = new System.Drawing.Point(577, 15);
            this.ui_cb_OutAdv1.Name = "ui_cb_OutAdv1";
            this.ui_cb_OutAdv1.Size = new System.Drawing.Size(105, 21);
            this.ui_cb_OutAdv1.TabIndex = 8;
            this.ui_cb_OutAdv1.SelectedIndexChanged += new System.EventHandler(this.ui_cb_OutAdv1_SelectedIndexChanged);
            // 
            // ui_cb_InAdv1
            // 
            this.ui_cb_InAdv1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_InAdv1.FormattingEnabled = true;
            this.ui_cb_InAdv1.Location = new System.Drawing.Point(196, 15);
            this.ui_cb_InAdv1.Name = "ui_cb_InAdv1";
            this.ui_cb_InAdv1.Size = new System.Drawing.Size(75, 21);
            this.ui_cb_InAdv1.TabIndex = 4;
            this.ui_cb_InAdv1.SelectedIndexChanged += new System.EventHandler(this.ui_cb_InAdv1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(393, -1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Output";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Input";
            // 
            // ui_cb_Output
            // 
            this.ui_cb_Output.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_Output.FormattingEnabled = true;
            this.ui_cb_Output.Location = new System.Drawing.Point(396, 15);
            this.ui_cb_Output.Name = "ui_cb_Output";
            this.ui_cb_Output.Size = new System.Drawing.Size(75, 21);
            this.ui_cb_Output.TabIndex = 1;
            this.ui_cb_Output.SelectedIndexChanged += new System.EventHandler(this.ui_cb_Output_SelectedIndexChanged);
            // 
            // ui_cb_Input
            // 
            this.ui_cb_Input.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_Input.FormattingEnabled = true;
            this.ui_cb_Input.Location = new System.Drawing.Point(3, 15);
            this.ui_cb_Input.Name = "ui_cb_Input";
            this.ui_cb_Input.Size = new System.Drawing.Size(70, 21);
            this.ui_cb_Input.TabIndex = 0;
            this.ui_cb_Input.SelectedIndexChanged += new System.EventHandler(this.ui_cb_Input_SelectedIndexChanged);
            // 
            // ui_cb_InCh
            // 
            this.ui_cb_InCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_InCh.FormattingEnabled = true;
            this.ui_cb_InCh.Location = new System.Drawing.Point(79, 15);
            this.ui_cb_InCh.Name = "ui_cb_InCh";
            this.ui_cb_InCh.Size = new System.Drawing.Size(111, 21);
            this.ui_cb_InCh.TabIndex = 12;
            this.ui_cb_InCh.SelectedIndexChanged += new System.EventHandler(this.ui_cb_InCh_SelectedIndexChanged);
            this.ui_cb_InCh.DropDownClosed += new System.EventHandler(this.ui_cb_InCh_DropDownClosed);
            this.ui_cb_InCh.DropDown += new System.EventHandler(this.ui_cb_InCh_DropDown);
            // 
            // ui_lb_InCh
            // 
            this.ui_lb_InCh.AutoSize = true;
            this.ui_lb_InCh.Location = new System.Drawing.Point(76, 0);
            this.ui_lb_InCh.Name = "ui_lb_InCh";
            this.ui_lb_InCh.Size = new System.Drawing.Size(28, 13);
            this.ui_lb_InCh.TabIndex = 13;
            this.ui_lb_InCh.Text = "AAA";
            // 
            // ui_lb_OutCh
            // 
            this.ui_lb_OutCh.AutoSize = true;
            this.ui_lb_OutCh.Location = new System.Drawing.Point(474, 0);
            this.ui_lb_OutCh.Name = "ui_lb_OutCh";
            this.ui_lb_OutCh.Size = new System.Drawing.Size(28, 13);
            this.ui_lb_OutCh.TabIndex = 15;
            this.ui_lb_OutCh.Text = "AAA";
            // 
            // ui_cb_OutCh
            // 
            this.ui_cb_OutCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ui_cb_OutCh.FormattingEnabled = true;
            this.ui_cb_OutCh.Location = new System.Drawing.Point(477, 15);
            this.ui_cb_OutCh.Name = "ui_cb_OutCh";
            this.ui_cb_OutCh.Size = new System.Drawing.Size(94, 21);
            this.ui_cb_OutCh.TabIndex = 14;
            this.ui_cb_OutCh.SelectedIndexChanged += new System.EventHandler(this.ui_cb_OutCh_SelectedIndexChanged);
            this.ui_cb_OutCh.DropDownClosed += new System.EventHandler(this.ui_cb_OutCh_DropDownClosed);
            this.ui_cb_OutCh.DropDown += new System.EventHandler(this.ui_cb_OutCh_DropDown);
            // 
            // Rem_RowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ui_lb_OutCh);
            this.Controls.Add(this.ui_cb_OutCh);
            this.Controls.Add(this.ui_lb_InCh);
            this.Controls.Add(this.ui_cb_InCh);
            this.Controls.Add(this.ui_lb_OutAdv2);
            this.Controls.Add(this.ui_lb_InAdv2);
            this.Controls.Add(this.ui_cb_Input);
            this.Controls.Add(this.ui_cb_OutAdv2);
            this.Controls.Add(this.ui_cb_Output);
            this.Controls.Add(this.ui_cb_InAdv2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ui_lb_OutAdv1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ui_lb_InAdv1);
            this.Controls.Add(this.ui_cb_InAdv1);
            this.Controls.Add(this.ui_cb_OutAdv1);
            this.Name = "Rem_RowControl";
            this.Size = new System.Drawing.Size(744, 41);
            this.Load += new System.EventHandler(this.Rem_LineControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        #region Fields

        private System.ComponentModel.IContainer components = null;

        private Label ui_lb_OutAdv2;
        private Label ui_lb_InAdv2;
        private ComboBox ui_cb_OutAdv2;
        private ComboBox ui_cb_InAdv2;
        private Label ui_lb_OutAdv1;
        private Label ui_lb_InAdv1;
        private ComboBox ui_cb_OutAdv1;
        private ComboBox ui_cb_InAdv1;
        private Label label2;
        private Label label1;
        private ComboBox ui_cb_Output;
        private ComboBox ui_cb_Input;
        private ComboBox ui_cb_InCh;
        private Label ui_lb_InCh;
        private Label ui_lb_OutCh;
        private ComboBox ui_cb_OutCh; 

        #endregion

        /// <summary>
        /// Reads the eight combos into the row. Positions 0 and 4 take the Idx of the selected
        /// input or output object, and the other positions take the list index. A missing selection
        /// (-1) is stored as 0.
        /// </summary>
        private void Up_ToVal()
        {
            int[] p = new int[8];

            for (int i = 0; i < p.Length; i++)
            {
                if (i == 0) { p[i] = cbs[i].SelectedItem == null ? -1 : ((Rem_Input)cbs[i].SelectedItem).Idx; }
                else if (i == 4) { p[i] = cbs[i].SelectedItem == null ? -1 : ((Rem_Output)cbs[i].SelectedItem).Idx; }
                else { p[i] = cbs[i].SelectedIndex; }

                if (p[i] < 0) { p[i] = 0; }
            }

            for (int i = 0; i < p.Length; i++)
            {
                // The byte cast keeps only the low 8 bits, so a channel index above 255 is cut
                // here until the case 3 rewrite below.
                Row.RowBytes[i] = (byte)p[i];
            }





            switch (Row.RowBytes[0])
            {
                // When byte 0 is 3, the channel index is split big-endian over bytes 1 and 2, and
                // the first option index moves into byte 3. For example, channel 300 with option 5
                // gives bytes 1, 44 and 5. The second option is not stored.
                case 3:
                    Row.RowBytes[1] = (byte)((p[1] >> 8) & 0xFF);
                    Row.RowBytes[2] = (byte)((p[1]) & 0xFF);
                    Row.RowBytes[3] = (byte)(p[2]);
                    break;
                default:
                    break;
            }

            // The same packing applies to the output half: channel in bytes 5 and 6, first option
            // in byte 7.
            switch (Row.RowBytes[4])
            {
                case 3:
                    Row.RowBytes[5] = (byte)((p[5] >> 8) & 0xFF);
                    Row.RowBytes[6] = (byte)((p[5]) & 0xFF);
                    Row.RowBytes[7] = (byte)((p[6]));
                    break;
                default:
                    break;
            }

            // If assigning Value raises ValueChanged, this flag lets the handler re-parse Row but
            // skip Up_ToUser.
            myValueUpdate = true;
            Value = RemapRow.Parse(Row.ToString());
            myValueUpdate = false;

        }

        /// <summary>
        /// Reverse of Up_ToVal: it unpacks RowBytes into eight selections and applies them in order
        /// 0 to 7. Selecting the input or output first fires its handler, which refills the
        /// dependent channel and option lists before the loop reaches them. myUpdate stays true
        /// throughout, so those nested handlers change the lists without writing the row back.
        /// </summary>
        private void Up_ToUser()
        {
            myUpdate = true;

            int[] p = new int[8];

            for (int i = 0; i < p.Length; i++)
            {
                p[i] = (int)Row.RowBytes[i];
            }
            
            // Rebuilds the 16-bit channel index from bytes 1 and 2, and the first option from byte
            // 3. For example, 1 and 44 give 300.
            switch (Row.RowBytes[0])
            {
                case 3:
                    p[1] = ((((int)Row.RowBytes[1]) << 8) + (int)Row.RowBytes[2]);
                    p[2] = (int)Row.RowBytes[3];
                    break;
                default:
                    break;
            }

            switch (Row.RowBytes[4])
            {
                case 3:
                    p[5] = (((int)Row.RowBytes[5]) << 8) + (int)Row.RowBytes[6];
                    p[6] = (int)Row.RowBytes[7];
                    break;
                default:
                    break;
            }




            for (int i = 0; i < p.Length; i++)
            {
                // Skips combos with no items, for example option levels the selected input does
                // not have. By this point, the cascades from earlier indices have already filled
                // any lists that apply.
                if (cbs[i].Items.Count == 0) { continue; }

                // Clearing first means an Idx or index with no match leaves nothing selected
                // instead of a stale entry.
                cbs[i].SelectedIndex = -1;

                if (i == 0)
                {
                    // Linear search by Idx. If two items share an Idx, the later one ends up
                    // selected.
                    for (int j = 0; j < cbs[i].Items.Count; j++)
                    {
                        Rem_Input inp = (Rem_Input)cbs[i].Items[j];
                        if (inp.Idx == p[i])
                        {
                            cbs[i].SelectedIndex = j;
                        }
                    }
                }
                else if (i == 4)
                {
                    for (int j = 0; j < cbs[i].Items.Count; j++)
                    {
                        Rem_Output op = (Rem_Output)cbs[i].Items[j];
                        if (op.Idx == p[i])
                        {
                            cbs[i].SelectedIndex = j;
                        }
                    }
                }
                else
                {
                    // The stored index must be below Items.Count, because WinForms throws
                    // ArgumentOutOfRangeException for a larger index.
                    cbs[i].SelectedIndex = p[i];
                }
            }
            myUpdate = false;


        }

        /// <summary>
        /// Shows the two header labels bold when the row is not at its default and regular when it
        /// is. A new Font is built on each call.
        /// </summary>
        protected override void ShowDefault(bool def)
        {
            if (!def)
            {
                label1.Font = new System.Drawing.Font(label1.Font, FontStyle.Bold);
                label2.Font = new System.Drawing.Font(label2.Font, FontStyle.Bold);
            }
            else
            {
                label1.Font = new System.Drawing.Font(label1.Font, FontStyle.Regular);
                label2.Font = new System.Drawing.Font(label2.Font, FontStyle.Regular);

            }
        }

        /// <summary>
        /// Write-only. It labels both halves with the same value, so "3" gives "INPUT 3" and
        /// "OUTPUT 3".
        /// </summary>
        public string LineName { set { label1.Text = String.Format("INPUT {0}", value); label2.Text = String.Format("OUTPUT {0}", value); } }

        private void ui_gp_Line_Enter(object sender, EventArgs e)
        {

        }

        private void Rem_LineControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marks an input-side handler as running. Every call must be matched by Up_InputExit on
        /// each return path of the same handler.
        /// </summary>
        private void Up_Input(int idx)
        {
            if (myUpdate) { return; }

            SkipInput.Add(idx);
        }

        /// <summary>
        /// Removes the latest entry for idx. Up_ToVal runs only when the stack is empty. For
        /// example, picking an input pushes 0, its channel preselect pushes and pops 1, and its
        /// option preselect pushes 2 and nests 3. Only the final exit of 0 empties the stack and
        /// writes the row once.
        /// </summary>
        private void Up_InputExit(int idx)
        {
            if (myUpdate) { return; }
            int last = SkipInput.FindLastIndex(q => q.Equals(idx));
            SkipInput.RemoveAt(last);

            if (SkipInput.Count == 0)
            {
                Up_ToVal();
            }
        }

        /// <summary>
        /// Output-side counterpart of Up_Input, using its own stack, so input and output cascades
        /// are counted separately.
        /// </summary>
        private void Up_Output(int idx)
        {
            if (myUpdate) { return; }

            SkipOutput.Add(idx);
        }

        /// <summary>
        /// Output-side counterpart of Up_InputExit. It writes the row once when the outermost
        /// output handler finishes.
        /// </summary>
        private void Up_OutputExit(int idx)
        {
            if (myUpdate) { return; }
            int last = SkipOutput.FindLastIndex(q => q.Equals(idx));
            SkipOutput.RemoveAt(last);

            if (SkipOutput.Count == 0)
            {
                Up_ToVal();
            }
        }

        /// <summary>
        /// Refills the channel and first option combos for the new input. Their preselection at
        /// index 0 fires their own handlers, which nest inside this one.
        /// </summary>
        private void ui_cb_Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Input(0);
            Rem_Input ii = (Rem_Input)ui_cb_Input.SelectedItem;

            // With no input, the channel and first option are deselected and disabled, but their
            // old items are kept.
            if (ii == null)
            {
                ui_lb_InAdv1.Text = "";
                ui_cb_InAdv1.SelectedIndex = -1;
                ui_cb_InAdv1.Enabled = false;

                ui_lb_InCh.Text = "";
                ui_cb_InCh.SelectedIndex = -1;
                ui_cb_InCh.Enabled = false;

                Up_InputExit(0);
                return;
            }

            if (ii.Ch.Count > 0)
            {
                ui_lb_InCh.Text = ii.ChName;
                ui_cb_InCh.Items.Clear();
                foreach (Rem_Ch ch in ii.Ch)
                {
                    ui_cb_InCh.Items.Add(ch);
                }
                // Preselecting the first channel fires the channel handler nested inside this one.
                ui_cb_InCh.SelectedIndex = 0;
                ui_cb_InCh.Enabled = true;
            }
            else
            {
                ui_lb_InCh.Text = "";
                ui_cb_InCh.SelectedIndex = -1;
                ui_cb_InCh.Enabled = false;
            }


            Rem_Adv aa = ii.Adv;

            // The input has no options, so the first option level is turned off and the handler
            // exits early, still balancing Up_Input.
            if (aa.SubAdv.Count == 0)
            {
                ui_lb_InAdv1.Text = "";
                ui_cb_InAdv1.SelectedIndex = -1;
                ui_cb_InAdv1.Enabled = false;
                Up_InputExit(0);
                return;
            }



            ui_lb_InAdv1.Text = aa.SubTitle;
            ui_cb_InAdv1.Items.Clear();
            foreach (Rem_Adv ss in aa.SubAdv)
            {
                ui_cb_InAdv1.Items.Add(ss);
            }
            // Selecting the first option fires ui_cb_InAdv1_SelectedIndexChanged, which fills or
            // disables the second level before this handler exits.
            ui_cb_InAdv1.SelectedIndex = 0;
            ui_cb_InAdv1.Enabled = true;

            Up_InputExit(0);
        }

        /// <summary>
        /// Channels have no dependent combos. The push and pop only trigger Up_ToVal when this
        /// change is not nested in an input change.
        /// </summary>
        private void ui_cb_InCh_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Input(1);

            Up_InputExit(1);
        }

        /// <summary>
        /// Fills the second option level from the chosen option's SubAdv. It disables that level
        /// when nothing is chosen or the choice has no children.
        /// </summary>
        private void ui_cb_InAdv1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Input(2);

            Rem_Adv aa = (Rem_Adv)ui_cb_InAdv1.SelectedItem;
            if (aa == null)
            {
                ui_lb_InAdv2.Text = "";
                ui_cb_InAdv2.SelectedIndex = -1;
                ui_cb_InAdv2.Enabled = false;
                Up_InputExit(2);
                return;
            }

            if (aa.SubAdv.Count == 0)
            {
                ui_lb_InAdv2.Text = "";
                ui_cb_InAdv2.SelectedIndex = -1;
                ui_cb_InAdv2.Enabled = false;
                Up_InputExit(2);
                return;
            }

            ui_lb_InAdv2.Text = aa.SubTitle;
            ui_cb_InAdv2.Items.Clear();
            foreach (Rem_Adv ss in aa.SubAdv)
            {
                ui_cb_InAdv2.Items.Add(ss);
            }
            ui_cb_InAdv2.SelectedIndex = 0;
            ui_cb_InAdv2.Enabled = true;

            Up_InputExit(2);
        }

        /// <summary>
        /// Leaf level of the input side: it only takes part in the stack count that triggers
        /// Up_ToVal.
        /// </summary>
        private void ui_cb_InAdv2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Input(3);
            Up_InputExit(3);
        }

        /// <summary>
        /// Output-side mirror of the input handler. It refills the output channel and first option
        /// lists and nests their handlers before the final Up_OutputExit.
        /// </summary>
        private void ui_cb_Output_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Output(0);

            Rem_Output ii = (Rem_Output)ui_cb_Output.SelectedItem;

            if (ii == null)
            {
                ui_lb_OutAdv1.Text = "";
                ui_cb_OutAdv1.SelectedIndex = -1;
                ui_cb_OutAdv1.Enabled = false;

                ui_lb_OutCh.Text = "";
                ui_cb_OutCh.SelectedIndex = -1;
                ui_cb_OutCh.Enabled = false;

                Up_OutputExit(0);
                return;
            }

            if (ii.Ch.Count > 0)
            {
                ui_lb_OutCh.Text = ii.ChName;
                ui_cb_OutCh.Items.Clear();
                foreach (Rem_Ch ch in ii.Ch)
                {
                    ui_cb_OutCh.Items.Add(ch);
                }
                ui_cb_OutCh.SelectedIndex = 0;
                ui_cb_OutCh.Enabled = true;
            }
            else
            {
                ui_lb_OutCh.Text = "";
                ui_cb_OutCh.SelectedIndex = -1;
                ui_cb_OutCh.Enabled = false;
            }


            Rem_Adv aa = ii.Adv;

            if (aa.SubAdv.Count == 0)
            {
                ui_lb_OutAdv1.Text = "";
                ui_cb_OutAdv1.SelectedIndex = -1;
                ui_cb_OutAdv1.Enabled = false;
                Up_OutputExit(0);
                return;
            }

            ui_lb_OutAdv1.Text = aa.SubTitle;
            ui_cb_OutAdv1.Items.Clear();
            foreach (Rem_Adv ss in aa.SubAdv)
            {
                ui_cb_OutAdv1.Items.Add(ss);
            }
            ui_cb_OutAdv1.SelectedIndex = 0;
            ui_cb_OutAdv1.Enabled = true;

            Up_OutputExit(0);
        }

        private void ui_cb_OutCh_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Output(1);

            Up_OutputExit(1);
        }

        /// <summary>
        /// Output-side mirror of the first input option handler, filling or disabling the second
        /// output option level.
        /// </summary>
        private void ui_cb_OutAdv1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Output(2);

            Rem_Adv aa = (Rem_Adv)ui_cb_OutAdv1.SelectedItem;
            if (aa == null)
            {
                ui_lb_OutAdv2.Text = "";
                ui_cb_OutAdv2.SelectedIndex = -1;
                ui_cb_OutAdv2.Enabled = false;
                Up_OutputExit(2);
                return;
            }

            if (aa.SubAdv.Count == 0)
            {
                ui_lb_OutAdv2.Text = "";
                ui_cb_OutAdv2.SelectedIndex = -1;
                ui_cb_OutAdv2.Enabled = false;
                Up_OutputExit(2);
                return;
            }

            ui_lb_OutAdv2.Text = aa.SubTitle;
            ui_cb_OutAdv2.Items.Clear();
            foreach (Rem_Adv ss in aa.SubAdv)
            {
                ui_cb_OutAdv2.Items.Add(ss);
            }
            ui_cb_OutAdv2.SelectedIndex = 0;
            ui_cb_OutAdv2.Enabled = true;

            Up_OutputExit(2);
        }

        private void ui_cb_OutAdv2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Up_Output(3);
            Up_OutputExit(3);
        }

        /// <summary>
        /// Holds the width from before the drop-down opened, so closing it can restore the exact
        /// size.
        /// </summary>
        int lastWidthIn = 0;
        /// <summary>
        /// Widens the channel combo by 100 pixels while its list is open. The matching
        /// DropDownClosed handler restores lastWidthIn.
        /// </summary>
        private void ui_cb_InCh_DropDown(object sender, EventArgs e)
        {
            lastWidthIn = ui_cb_InCh.Width;
            ui_cb_InCh.Width += 100;
        }

        private void ui_cb_InCh_DropDownClosed(object sender, EventArgs e)
        {
            ui_cb_InCh.Width = lastWidthIn;
        }

        int lastWidthOut = 0;
        /// <summary>
        /// Same widening for the output channel combo, with its own saved width.
        /// </summary>
        private void ui_cb_OutCh_DropDown(object sender, EventArgs e)
        {
            lastWidthOut = ui_cb_OutCh.Width;
            ui_cb_OutCh.Width += 100;
        }

        private void ui_cb_OutCh_DropDownClosed(object sender, EventArgs e)
        {
            ui_cb_OutCh.Width = lastWidthOut;
        }


}
}

namespace Rensatix.Forms
{
    partial class ActionListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.listBox_Actions = new System.Windows.Forms.ListBox();
            this.btn_AddAction = new System.Windows.Forms.Button();
            this.btn_EditAction = new System.Windows.Forms.Button();
            this.btn_DeleteAction = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.listBox_Filters = new System.Windows.Forms.ListBox();
            this.cb_FilterType = new System.Windows.Forms.ComboBox();
            this.btn_AddFilter = new System.Windows.Forms.Button();
            this.btn_EditFilter = new System.Windows.Forms.Button();
            this.btn_DeleteFilter = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "List";
            // 
            // listBox_Actions
            // 
            this.listBox_Actions.FormattingEnabled = true;
            this.listBox_Actions.Location = new System.Drawing.Point(15, 25);
            this.listBox_Actions.Name = "listBox_Actions";
            this.listBox_Actions.Size = new System.Drawing.Size(200, 160);
            this.listBox_Actions.TabIndex = 2;
            this.listBox_Actions.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBox_Format);
            this.listBox_Actions.SelectedIndexChanged += new System.EventHandler(this.listBox_Actions_SelectedIndexChanged);
            // 
            // btn_AddAction
            // 
            this.btn_AddAction.Location = new System.Drawing.Point(15, 191);
            this.btn_AddAction.Name = "btn_AddAction";
            this.btn_AddAction.Size = new System.Drawing.Size(64, 23);
            this.btn_AddAction.TabIndex = 3;
            this.btn_AddAction.Text = "Add";
            this.btn_AddAction.UseVisualStyleBackColor = true;
            this.btn_AddAction.Click += new System.EventHandler(this.btn_AddAction_Click);
            // 
            // btn_EditAction
            // 
            this.btn_EditAction.Location = new System.Drawing.Point(83, 191);
            this.btn_EditAction.Name = "btn_EditAction";
            this.btn_EditAction.Size = new System.Drawing.Size(64, 23);
            this.btn_EditAction.TabIndex = 4;
            this.btn_EditAction.Text = "Edit";
            this.btn_EditAction.UseVisualStyleBackColor = true;
            this.btn_EditAction.Click += new System.EventHandler(this.btn_EditAction_Click);
            // 
            // btn_DeleteAction
            // 
            this.btn_DeleteAction.Location = new System.Drawing.Point(151, 191);
            this.btn_DeleteAction.Name = "btn_DeleteAction";
            this.btn_DeleteAction.Size = new System.Drawing.Size(64, 23);
            this.btn_DeleteAction.TabIndex = 5;
            this.btn_DeleteAction.Text = "Delete";
            this.btn_DeleteAction.UseVisualStyleBackColor = true;
            this.btn_DeleteAction.Click += new System.EventHandler(this.btn_DeleteAction_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(230, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "EditFilter";
            // 
            // listBox_Filters
            // 
            this.listBox_Filters.FormattingEnabled = true;
            this.listBox_Filters.Location = new System.Drawing.Point(233, 25);
            this.listBox_Filters.Name = "listBox_Filters";
            this.listBox_Filters.Size = new System.Drawing.Size(200, 160);
            this.listBox_Filters.TabIndex = 7;
            this.listBox_Filters.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBox_Format);
            // 
            // cb_FilterType
            // 
            this.cb_FilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FilterType.FormattingEnabled = true;
            this.cb_FilterType.Location = new System.Drawing.Point(233, 191);
            this.cb_FilterType.Name = "cb_FilterType";
            this.cb_FilterType.Size = new System.Drawing.Size(200, 21);
            this.cb_FilterType.TabIndex = 8;
            // 
            // btn_AddFilter
            // 
            this.btn_AddFilter.Location = new System.Drawing.Point(233, 218);
            this.btn_AddFilter.Name = "btn_AddFilter";
            this.btn_AddFilter.Size = new System.Drawing.Size(64, 23);
            this.btn_AddFilter.TabIndex = 9;
            this.btn_AddFilter.Text = "Add";
            this.btn_AddFilter.UseVisualStyleBackColor = true;
            this.btn_AddFilter.Click += new System.EventHandler(this.btn_AddFilter_Click);
            // 
            // btn_EditFilter
            // 
            this.btn_EditFilter.Location = new System.Drawing.Point(301, 218);
            this.btn_EditFilter.Name = "btn_EditFilter";
            this.btn_EditFilter.Size = new System.Drawing.Size(64, 23);
            this.btn_EditFilter.TabIndex = 10;
            this.btn_EditFilter.Text = "Edit";
            this.btn_EditFilter.UseVisualStyleBackColor = true;
            this.btn_EditFilter.Click += new System.EventHandler(this.btn_EditFilter_Click);
            // 
            // btn_DeleteFilter
            // 
            this.btn_DeleteFilter.Location = new System.Drawing.Point(369, 218);
            this.btn_DeleteFilter.Name = "btn_DeleteFilter";
            this.btn_DeleteFilter.Size = new System.Drawing.Size(64, 23);
            this.btn_DeleteFilter.TabIndex = 11;
            this.btn_DeleteFilter.Text = "Delete";
            this.btn_DeleteFilter.UseVisualStyleBackColor = true;
            this.btn_DeleteFilter.Click += new System.EventHandler(this.btn_DeleteFilter_Click);
            // 
            // ActionListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 290);
            this.Controls.Add(this.btn_DeleteFilter);
            this.Controls.Add(this.btn_EditFilter);
            this.Controls.Add(this.btn_AddFilter);
            this.Controls.Add(this.cb_FilterType);
            this.Controls.Add(this.listBox_Filters);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_DeleteAction);
            this.Controls.Add(this.btn_EditAction);
            this.Controls.Add(this.btn_AddAction);
            this.Controls.Add(this.listBox_Actions);
            this.Controls.Add(this.label1);
            this.Name = "ActionListForm";
            this.Text = "ActionListForm";
            this.Load += new System.EventHandler(this.ActionListForm_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.listBox_Actions, 0);
            this.Controls.SetChildIndex(this.btn_AddAction, 0);
            this.Controls.SetChildIndex(this.btn_EditAction, 0);
            this.Controls.SetChildIndex(this.btn_DeleteAction, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.listBox_Filters, 0);
            this.Controls.SetChildIndex(this.cb_FilterType, 0);
            this.Controls.SetChildIndex(this.btn_AddFilter, 0);
            this.Controls.SetChildIndex(this.btn_EditFilter, 0);
            this.Controls.SetChildIndex(this.btn_DeleteFilter, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox_Actions;
        private System.Windows.Forms.Button btn_AddAction;
        private System.Windows.Forms.Button btn_EditAction;
        private System.Windows.Forms.Button btn_DeleteAction;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox listBox_Filters;
        private System.Windows.Forms.ComboBox cb_FilterType;
        private System.Windows.Forms.Button btn_AddFilter;
        private System.Windows.Forms.Button btn_EditFilter;
        private System.Windows.Forms.Button btn_DeleteFilter;
    }
}

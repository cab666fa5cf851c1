/*
 * Pairs a label with a text box that edits the inherited Value. Typed text is parsed according to
 * TextType and stored in Value only when it is valid, while a change to Value writes its ToString
 * back into the box. The myUpdate flag keeps that write-back from being parsed again. The base
 * class reaches the label, read-only state and default styling through the overridden setters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Rensatix.Devices;

namespace Rensatix.Controls
{
	/// <summary>
	/// Summary description for TextValueControl.
	/// </summary>
	public class TextValueControl : ValueControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Selects which parser textBox1_TextChanged applies; the parameterless constructor leaves
		/// it as plain Text.
		/// </summary>
		private TextValueType TextType;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(148, 20);
            this.textBox1.TabIndex = 1;
            // 
            // TextValueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "TextValueControl";
            this.Size = new System.Drawing.Size(185, 46);
            this.Load += new System.EventHandler(this.TextValueControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		/// <summary>
		/// True only while TextValueControl_ValueChanged is assigning the text box, so the
		/// TextChanged handler skips that echo.
		/// </summary>
		bool myUpdate = false;

		public TextValueControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			TextType = TextValueType.Text;
			// don't change the "Value" property if the textbox is not 
            // in a valid state for what the property is e.g. IpAddr
			textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			ValueChanged += new PropertyChangedEventHandler(TextValueControl_ValueChanged);
		}
		public TextValueControl(TextValueType tt) : this()
		{
			TextType = tt;
			// special cases
			if (tt == TextValueType.LongText)
			{
				// LongText widens the box to 800 pixels, wider than the 185-pixel control itself.
				textBox1.Size = new Size(800,20);
			}
		}

		void TextValueControl_ValueChanged(object sender, PropertyChangedEventArgs e)
		{
			myUpdate  = true;
			// Value must be non-null here, since ToString is called on it.
			textBox1.Text = Value.ToString();
			myUpdate = false;
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			if (myUpdate) return; //don't do anything when the value change is writing the text back !!
			string Text = textBox1.Text;
			// Text that fails the type's IsValidString check returns early and leaves Value
			// unchanged; types without their own case store the raw string.
			switch (TextType)
			{
				case TextValueType.IpAddr:
					if (!IpAddr.IsValidString(Text)) return;
					Value = IpAddr.Parse(Text); break;
				case TextValueType.IpMask:
					if (!IpMask.IsValidString(Text)) return;
					Value = IpMask.Parse(Text); break;
				case TextValueType.MacAdr:
					if (!MacAddr.IsValidString(Text)) return;
					Value = MacAddr.Parse(Text); break;
				default:
					Value = Text; break;
			}
		}

		private void TextValueControl_Load(object sender, System.EventArgs e)
		{
		
		}

		// extra methods

		public string LabelText
		{
			get { return label1.Text; }
			set { label1.Text = value; }
		}
		public string ValueText
		{
			get { return textBox1.Text; }
			set { textBox1.Text = value; }
		}

		private string _ValueTextDefault = null;
		public string ValueTextDefault
		{
			get { return _ValueTextDefault; }
			set { _ValueTextDefault = value;}
		}

		public int TextWidth
		{
			set { textBox1.Width = value; }
		}

		private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{

		}
		#region Event Handling
		// INOTIFY PROPERTY CHANGEDCODE
		private PropertyChangedEventHandler PropertyChangedEvent;
		protected void OnPropertyChanged(string prop)
		{
			if (PropertyChangedEvent != null)
				PropertyChangedEvent(this,new PropertyChangedEventArgs(prop));
		}
		/// <summary>
		/// Hides the inherited PropertyChanged event with a separate handler list that only
		/// OnPropertyChanged raises.
		/// </summary>
		public new event PropertyChangedEventHandler PropertyChanged
		{
			add {PropertyChangedEvent += value;}
			remove {PropertyChangedEvent -= value;}
		}

		#endregion
		protected override void SetDescription(string d)
		{
			label1.Text = d;
		}

		protected override void SetReadOnly(bool r)
		{
			textBox1.ReadOnly = r;
		}

		/// <summary>
		/// The label turns bold when def is false and regular when it is true; each call builds a
		/// new Font from the current one.
		/// </summary>
		protected override void ShowDefault(bool def)
		{
			if (!def)
				label1.Font = new Font(label1.Font, FontStyle.Bold);
			else
				label1.Font = new Font(label1.Font, FontStyle.Regular);
		}
	}
}

namespace Rensatix.Forms
{
    partial class IxnerenDeviceDetails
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
            this.okButton = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.modificationSelectPanel = new System.Windows.Forms.Panel();
            this.poeSelectPanel = new System.Windows.Forms.Panel();
            this.sourcesSelectPanel = new System.Windows.Forms.Panel();
            this.accessoryPanel = new System.Windows.Forms.Panel();
            this.modificationDetailPanel = new System.Windows.Forms.Panel();
            this.inputLabelValue = new System.Windows.Forms.Label();
            this.switchTemperatureLabelValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.itemDetailPriceValueLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.itemDetailPictureBox = new System.Windows.Forms.PictureBox();
            this.itemDetailPriceLabel = new System.Windows.Forms.Label();
            this.sourcesDetailPanel = new System.Windows.Forms.Panel();
            this.priceLabelValue = new System.Windows.Forms.Label();
            this.poeSuppoportLabelValue = new System.Windows.Forms.Label();
            this.temperatureLabelValue = new System.Windows.Forms.Label();
            this.powerLabelValue = new System.Windows.Forms.Label();
            this.priceLabel = new System.Windows.Forms.Label();
            this.poeSuppoportLabel = new System.Windows.Forms.Label();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.powerLabel = new System.Windows.Forms.Label();
            this.sourcePictureBox = new System.Windows.Forms.PictureBox();
            this.accessoryDetailPanel = new System.Windows.Forms.Panel();
            this.accessoryPriceLabelValue = new System.Windows.Forms.Label();
            this.accessoryPriceLabel = new System.Windows.Forms.Label();
            this.accessoryPictureBox = new System.Windows.Forms.PictureBox();
            this.accInputValue = new System.Windows.Forms.Label();
            this.accTemperatureValue = new System.Windows.Forms.Label();
            this.accInputLabel = new System.Windows.Forms.Label();
            this.accTemperatureLabel = new System.Windows.Forms.Label();
            this.accDetailPanel = new System.Windows.Forms.Panel();
            this.modificationDetailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemDetailPictureBox)).BeginInit();
            this.sourcesDetailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePictureBox)).BeginInit();
            this.accessoryDetailPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessoryPictureBox)).BeginInit();
            this.accDetailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(192, 567);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Ok";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(308, 567);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // modificationSelectPanel
            // 
            this.modificationSelectPanel.Location = new System.Drawing.Point(13, 13);
            this.modificationSelectPanel.Name = "modificationSelectPanel";
            this.modificationSelectPanel.Size = new System.Drawing.Size(120, 299);
            this.modificationSelectPanel.TabIndex = 2;
            // 
            // poeSelectPanel
            // 
            this.poeSelectPanel.Location = new System.Drawing.Point(139, 13);
            this.poeSelectPanel.Name = "poeSelectPanel";
            this.poeSelectPanel.Size = new System.Drawing.Size(117, 299);
            this.poeSelectPanel.TabIndex = 3;
            // 
            // sourcesSelectPanel
            // 
            this.sourcesSelectPanel.BackColor = System.Drawing.SystemColors.Control;
            this.sourcesSelectPanel.Location = new System.Drawing.Point(262, 13);
            this.sourcesSelectPanel.Name = "sourcesSelectPanel";
            this.sourcesSelectPanel.Size = new System.Drawing.Size(171, 299);
            this.sourcesSelectPanel.TabIndex = 4;
            // 
            // accessoryPanel
            // 
            this.accessoryPanel.Location = new System.Drawing.Point(440, 13);
            this.accessoryPanel.Name = "accessoryPanel";
            this.accessoryPanel.Size = new System.Drawing.Size(185, 299);
            this.accessoryPanel.TabIndex = 5;
            // 
            // modificationDetailPanel
            // 
            this.modificationDetailPanel.Controls.Add(this.inputLabelValue);
            this.modificationDetailPanel.Controls.Add(this.switchTemperatureLabelValue);
            this.modificationDetailPanel.Controls.Add(this.label4);
            this.modificationDetailPanel.Controls.Add(this.itemDetailPriceValueLabel);
            this.modificationDetailPanel.Controls.Add(this.label2);
            this.modificationDetailPanel.Controls.Add(this.itemDetailPictureBox);
            this.modificationDetailPanel.Controls.Add(this.itemDetailPriceLabel);
            this.modificationDetailPanel.Location = new System.Drawing.Point(13, 319);
            this.modificationDetailPanel.Name = "modificationDetailPanel";
            this.modificationDetailPanel.Size = new System.Drawing.Size(154, 241);
            this.modificationDetailPanel.TabIndex = 6;
            this.modificationDetailPanel.Visible = false;
            // 
            // inputLabelValue
            // 
            this.inputLabelValue.AutoSize = true;
            this.inputLabelValue.Location = new System.Drawing.Point(102, 55);
            this.inputLabelValue.Name = "inputLabelValue";
            this.inputLabelValue.Size = new System.Drawing.Size(24, 13);
            this.inputLabelValue.TabIndex = 11;
            this.inputLabelValue.Text = "0W";
            // 
            // switchTemperatureLabelValue
            // 
            this.switchTemperatureLabelValue.AutoSize = true;
            this.switchTemperatureLabelValue.Location = new System.Drawing.Point(64, 79);
            this.switchTemperatureLabelValue.Name = "switchTemperatureLabelValue";
            this.switchTemperatureLabelValue.Size = new System.Drawing.Size(13, 13);
            this.switchTemperatureLabelValue.TabIndex = 11;
            this.switchTemperatureLabelValue.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Příkon:";
            // 
            // itemDetailPriceValueLabel
            // 
            this.itemDetailPriceValueLabel.AutoSize = true;
            this.itemDetailPriceValueLabel.Location = new System.Drawing.Point(96, 102);
            this.itemDetailPriceValueLabel.Name = "itemDetailPriceValueLabel";
            this.itemDetailPriceValueLabel.Size = new System.Drawing.Size(13, 13);
            this.itemDetailPriceValueLabel.TabIndex = 18;
            this.itemDetailPriceValueLabel.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Teplota:";
            // 
            // itemDetailPictureBox
            // 
            this.itemDetailPictureBox.BackColor = System.Drawing.Color.White;
            this.itemDetailPictureBox.Location = new System.Drawing.Point(15, 141);
            this.itemDetailPictureBox.Name = "itemDetailPictureBox";
            this.itemDetailPictureBox.Size = new System.Drawing.Size(123, 97);
            this.itemDetailPictureBox.TabIndex = 10;
            this.itemDetailPictureBox.TabStop = false;
            // 
            // itemDetailPriceLabel
            // 
            this.itemDetailPriceLabel.AutoSize = true;
            this.itemDetailPriceLabel.Location = new System.Drawing.Point(12, 102);
            this.itemDetailPriceLabel.Name = "itemDetailPriceLabel";
            this.itemDetailPriceLabel.Size = new System.Drawing.Size(35, 13);
            this.itemDetailPriceLabel.TabIndex = 14;
            this.itemDetailPriceLabel.Text = "Cena:";
            // 
            // sourcesDetailPanel
            // 
            this.sourcesDetailPanel.Controls.Add(this.priceLabelValue);
            this.sourcesDetailPanel.Controls.Add(this.poeSuppoportLabelValue);
            this.sourcesDetailPanel.Controls.Add(this.temperatureLabelValue);
            this.sourcesDetailPanel.Controls.Add(this.powerLabelValue);
            this.sourcesDetailPanel.Controls.Add(this.priceLabel);
            this.sourcesDetailPanel.Controls.Add(this.poeSuppoportLabel);
            this.sourcesDetailPanel.Controls.Add(this.temperatureLabel);
            this.sourcesDetailPanel.Controls.Add(this.powerLabel);
            this.sourcesDetailPanel.Controls.Add(this.sourcePictureBox);
            this.sourcesDetailPanel.Location = new System.Drawing.Point(262, 319);
            this.sourcesDetailPanel.Name = "sourcesDetailPanel";
            this.sourcesDetailPanel.Size = new System.Drawing.Size(171, 241);
            this.sourcesDetailPanel.TabIndex = 8;
            this.sourcesDetailPanel.Visible = false;
            this.sourcesDetailPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.sourcesDetailPanel_Paint);
            // 
            // priceLabelValue
            // 
            this.priceLabelValue.AutoSize = true;
            this.priceLabelValue.Location = new System.Drawing.Point(109, 102);
            this.priceLabelValue.Name = "priceLabelValue";
            this.priceLabelValue.Size = new System.Drawing.Size(24, 13);
            this.priceLabelValue.TabIndex = 9;
            this.priceLabelValue.Text = "0W";
            // 
            // poeSuppoportLabelValue
            // 
            this.poeSuppoportLabelValue.AutoSize = true;
            this.poeSuppoportLabelValue.Location = new System.Drawing.Point(109, 79);
            this.poeSuppoportLabelValue.Name = "poeSuppoportLabelValue";
            this.poeSuppoportLabelValue.Size = new System.Drawing.Size(21, 13);
            this.poeSuppoportLabelValue.TabIndex = 8;
            this.poeSuppoportLabelValue.Text = "No";
            // 
            // temperatureLabelValue
            // 
            this.temperatureLabelValue.AutoSize = true;
            this.temperatureLabelValue.Location = new System.Drawing.Point(80, 55);
            this.temperatureLabelValue.Name = "temperatureLabelValue";
            this.temperatureLabelValue.Size = new System.Drawing.Size(13, 13);
            this.temperatureLabelValue.TabIndex = 7;
            this.temperatureLabelValue.Text = "0";
            // 
            // powerLabelValue
            // 
            this.powerLabelValue.AutoSize = true;
            this.powerLabelValue.Location = new System.Drawing.Point(110, 31);
            this.powerLabelValue.Name = "powerLabelValue";
            this.powerLabelValue.Size = new System.Drawing.Size(24, 13);
            this.powerLabelValue.TabIndex = 6;
            this.powerLabelValue.Text = "0W";
            // 
            // priceLabel
            // 
            this.priceLabel.AutoSize = true;
            this.priceLabel.Location = new System.Drawing.Point(20, 102);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(35, 13);
            this.priceLabel.TabIndex = 5;
            this.priceLabel.Text = "Cena:";
            // 
            // poeSuppoportLabel
            // 
            this.poeSuppoportLabel.AutoSize = true;
            this.poeSuppoportLabel.Location = new System.Drawing.Point(20, 79);
            this.poeSuppoportLabel.Name = "poeSuppoportLabel";
            this.poeSuppoportLabel.Size = new System.Drawing.Size(73, 13);
            this.poeSuppoportLabel.TabIndex = 4;
            this.poeSuppoportLabel.Text = "Podpora PoE:";
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.AutoSize = true;
            this.temperatureLabel.Location = new System.Drawing.Point(20, 55);
            this.temperatureLabel.Name = "temperatureLabel";
            this.temperatureLabel.Size = new System.Drawing.Size(46, 13);
            this.temperatureLabel.TabIndex = 3;
            this.temperatureLabel.Text = "Teplota:";
            // 
            // powerLabel
            // 
            this.powerLabel.AutoSize = true;
            this.powerLabel.Location = new System.Drawing.Point(20, 31);
            this.powerLabel.Name = "powerLabel";
            this.powerLabel.Size = new System.Drawing.Size(40, 13);
            this.powerLabel.TabIndex = 2;
            this.powerLabel.Text = "Výkon:";
            // 
            // sourcePictureBox
            // 
            this.sourcePictureBox.BackColor = System.Drawing.Color.White;
            this.sourcePictureBox.Location = new System.Drawing.Point(23, 141);
            this.sourcePictureBox.Name = "sourcePictureBox";
            this.sourcePictureBox.Size = new System.Drawing.Size(123, 97);
            this.sourcePictureBox.TabIndex = 1;
            this.sourcePictureBox.TabStop = false;
            // 
            // accessoryDetailPanel
            // 
            this.accessoryDetailPanel.Controls.Add(this.accDetailPanel);
            this.accessoryDetailPanel.Controls.Add(this.accessoryPriceLabelValue);
            this.accessoryDetailPanel.Controls.Add(this.accessoryPriceLabel);
            this.accessoryDetailPanel.Controls.Add(this.accessoryPictureBox);
            this.accessoryDetailPanel.Location = new System.Drawing.Point(440, 319);
            this.accessoryDetailPanel.Name = "accessoryDetailPanel";
            this.accessoryDetailPanel.Size = new System.Drawing.Size(185, 241);
            this.accessoryDetailPanel.TabIndex = 9;
            this.accessoryDetailPanel.Visible = false;
            // 
            // accessoryPriceLabelValue
            // 
            this.accessoryPriceLabelValue.AutoSize = true;
            this.accessoryPriceLabelValue.Location = new System.Drawing.Point(120, 102);
            this.accessoryPriceLabelValue.Name = "accessoryPriceLabelValue";
            this.accessoryPriceLabelValue.Size = new System.Drawing.Size(13, 13);
            this.accessoryPriceLabelValue.TabIndex = 12;
            this.accessoryPriceLabelValue.Text = "0";
            // 
            // accessoryPriceLabel
            // 
            this.accessoryPriceLabel.AutoSize = true;
            this.accessoryPriceLabel.Location = new System.Drawing.Point(33, 102);
            this.accessoryPriceLabel.Name = "accessoryPriceLabel";
            this.accessoryPriceLabel.Size = new System.Drawing.Size(35, 13);
            this.accessoryPriceLabel.TabIndex = 11;
            this.accessoryPriceLabel.Text = "Cena:";
            // 
            // accessoryPictureBox
            // 
            this.accessoryPictureBox.BackColor = System.Drawing.Color.White;
            this.accessoryPictureBox.Location = new System.Drawing.Point(36, 141);
            this.accessoryPictureBox.Name = "accessoryPictureBox";
            this.accessoryPictureBox.Size = new System.Drawing.Size(123, 97);
            this.accessoryPictureBox.TabIndex = 10;
            this.accessoryPictureBox.TabStop = false;
            // 
            // accInputValue
            // 
            this.accInputValue.AutoSize = true;
            this.accInputValue.Location = new System.Drawing.Point(99, 10);
            this.accInputValue.Name = "accInputValue";
            this.accInputValue.Size = new System.Drawing.Size(24, 13);
            this.accInputValue.TabIndex = 15;
            this.accInputValue.Text = "0W";
            // 
            // accTemperatureValue
            // 
            this.accTemperatureValue.AutoSize = true;
            this.accTemperatureValue.Location = new System.Drawing.Point(61, 34);
            this.accTemperatureValue.Name = "accTemperatureValue";
            this.accTemperatureValue.Size = new System.Drawing.Size(13, 13);
            this.accTemperatureValue.TabIndex = 16;
            this.accTemperatureValue.Text = "0";
            // 
            // accInputLabel
            // 
            this.accInputLabel.AutoSize = true;
            this.accInputLabel.Location = new System.Drawing.Point(9, 10);
            this.accInputLabel.Name = "accInputLabel";
            this.accInputLabel.Size = new System.Drawing.Size(43, 13);
            this.accInputLabel.TabIndex = 13;
            this.accInputLabel.Text = "Příkon:";
            // 
            // accTemperatureLabel
            // 
            this.accTemperatureLabel.AutoSize = true;
            this.accTemperatureLabel.Location = new System.Drawing.Point(9, 34);
            this.accTemperatureLabel.Name = "accTemperatureLabel";
            this.accTemperatureLabel.Size = new System.Drawing.Size(46, 13);
            this.accTemperatureLabel.TabIndex = 14;
            this.accTemperatureLabel.Text = "Teplota:";
            // 
            // accDetailPanel
            // 
            this.accDetailPanel.Controls.Add(this.accInputLabel);
            this.accDetailPanel.Controls.Add(this.accInputValue);
            this.accDetailPanel.Controls.Add(this.accTemperatureLabel);
            this.accDetailPanel.Controls.Add(this.accTemperatureValue);
            this.accDetailPanel.Location = new System.Drawing.Point(24, 38);
            this.accDetailPanel.Name = "accDetailPanel";
            this.accDetailPanel.Size = new System.Drawing.Size(158, 61);
            this.accDetailPanel.TabIndex = 17;
            // 
            // IxnerenDeviceDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 602);
            this.Controls.Add(this.accessoryDetailPanel);
            this.Controls.Add(this.sourcesDetailPanel);
            this.Controls.Add(this.modificationDetailPanel);
            this.Controls.Add(this.accessoryPanel);
            this.Controls.Add(this.sourcesSelectPanel);
            this.Controls.Add(this.poeSelectPanel);
            this.Controls.Add(this.modificationSelectPanel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.okButton);
            this.Name = "IxnerenDeviceDetails";
            this.Text = "Detaily zařízení";
            this.Load += new System.EventHandler(this.IxnerenDeviceDetails_Load);
            this.modificationDetailPanel.ResumeLayout(false);
            this.modificationDetailPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemDetailPictureBox)).EndInit();
            this.sourcesDetailPanel.ResumeLayout(false);
            this.sourcesDetailPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePictureBox)).EndInit();
            this.accessoryDetailPanel.ResumeLayout(false);
            this.accessoryDetailPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessoryPictureBox)).EndInit();
            this.accDetailPanel.ResumeLayout(false);
            this.accDetailPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button Cancel;

        private Rensatix.Details.CategoryDetails details;
        private Rensatix.Elements.IxnerenElement element;
        private System.Windows.Forms.Panel modificationSelectPanel;
        private Rensatix.Details.CategoryModification selectedCategoryModification = null;
        private System.Windows.Forms.Panel poeSelectPanel;
        private int iPoeSeleted;
        private System.Windows.Forms.Panel sourcesSelectPanel;
        private Rensatix.Details.PowerSource selectedSource = null;
        private System.Windows.Forms.Panel accessoryPanel;
        private System.Collections.Generic.Dictionary<string, int> selectedAccessories = null;
        private System.Windows.Forms.Panel modificationDetailPanel;
        private System.Windows.Forms.Panel sourcesDetailPanel;
        private System.Windows.Forms.Panel accessoryDetailPanel;
        private System.Windows.Forms.PictureBox sourcePictureBox;
        private System.Windows.Forms.Label powerLabel;
        private System.Windows.Forms.Label temperatureLabel;
        private System.Windows.Forms.Label poeSuppoportLabel;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.Label priceLabelValue;
        private System.Windows.Forms.Label poeSuppoportLabelValue;
        private System.Windows.Forms.Label temperatureLabelValue;
        private System.Windows.Forms.Label powerLabelValue;
        private System.Windows.Forms.PictureBox accessoryPictureBox;
        private System.Windows.Forms.Label accessoryPriceLabel;
        private System.Windows.Forms.Label accessoryPriceLabelValue;
        private System.Windows.Forms.Label itemDetailPriceValueLabel;
        private System.Windows.Forms.PictureBox itemDetailPictureBox;
        private System.Windows.Forms.Label itemDetailPriceLabel;
        private System.Windows.Forms.Label inputLabelValue;
        private System.Windows.Forms.Label switchTemperatureLabelValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel accDetailPanel;
        private System.Windows.Forms.Label accInputLabel;
        private System.Windows.Forms.Label accInputValue;
        private System.Windows.Forms.Label accTemperatureLabel;
        private System.Windows.Forms.Label accTemperatureValue;

        /// <summary>
        /// Getter for modification selected
        /// </summary>
        public string SeletectedModification
        {
            get
            {
                if (selectedCategoryModification == null) return "";
                else return selectedCategoryModification.Name;
            }
        }

        /// <summary>
        /// Getter for power-over-ethernet selected. 
        /// 2- selected poe or 1- selected non-poe
        /// </summary>
        public int SeletectedPoe
        {
            get
            {
                return iPoeSeleted;
            }
        }

        /// <summary>
        /// Getter for power source selected. 
        /// May return "" if no power source was selected.
        /// </summary>
        public string SelectedSource
        {
            get
            {
                if (selectedSource == null) return "";
                else return selectedSource.Name;
            }
        }

        /// <summary>
        /// Getter for list of selected accessories.
        /// Returns key vallue pairs; key: name of accessory, value: number of accessories
        /// </summary>
        public System.Collections.Generic.Dictionary<string, int> SelectedAccessories
        {
            get
            {
                return selectedAccessories;
            }
        }
    }
}

/*
 * Lets the user choose, for one device element, a modification, a PoE or non-PoE variant, a power
 * source and accessories with counts, and shows the image, price and specs of each choice. The
 * selection cascades through CheckedChanged handlers. The Load handler builds the modification
 * radios and checks the element's current one. Checking a modification rebuilds the PoE and
 * accessory selectors. Checking a PoE option rebuilds the source list, and checking a source or
 * accessory fills its detail panel. The constructor seeds the four selection fields from the
 * element, the handlers keep them current, and the caller reads them through the Selected…
 * properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rensatix.Details;
using Rensatix.Elements;
using System.Drawing;
using Rensatix.Resources;
using System.Threading;

namespace Rensatix.Forms
{
    /// <summary>
    /// Public dialog form used for choosing details for ixneren device
    /// </summary>
    public partial class IxnerenDeviceDetails : Form
    {
        /// <summary>
        /// Creates new instance of form and fills it with category details
        /// </summary>
        /// <param name="details">Category details</param>
        /// <param name="element">Ixneren device</param>
        public IxnerenDeviceDetails(CategoryDetails details, IxnerenElement element)
        {
            InitializeComponent();
            this.details = details;
            this.element = element;
            // Modification, power source and accessories are stored on the element by name and
            // resolved here against the category details; a failed TryGetValue leaves the field
            // null, so the dialog starts with nothing selected.
            if (element.Modification != null)
            {
                details.categoryModifications.TryGetValue(element.Modification, out selectedCategoryModification);
            }
            // 2 means PoE, 1 means non-PoE; 0 leaves both PoE radios unchecked until the user
            // picks one.
            iPoeSeleted = element.Poe;
            if (element.PowerSource != null)
            {
                details.powerSources.TryGetValue(element.PowerSource, out selectedSource);
            }
            // Copying means edits made in the dialog, even when it is cancelled, never touch the
            // element's own dictionary; the caller reads the copy through SelectedAccessories.
            if (element.Accessories != null) selectedAccessories = new Dictionary<string, int>(element.Accessories);
            else selectedAccessories = new Dictionary<string, int>();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a dialog shown with ShowDialog; the selection fields are
            // left as the handlers last set them.
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void IxnerenDeviceDetails_Load(object sender, EventArgs e)
        {
            // Without category modifications the modification selector stays empty, so the PoE,
            // source and accessory selectors are never built.
            if (details.categoryModifications == null) return;
            int x = 0;
            int y = 0;

            modificationSelectPanel.Controls.Clear();
            RadioButton sModification = null;
            foreach (string modification in details.categoryModifications.Keys)
            {
                RadioButton radio = new RadioButton();
                radio.Text = modification;
                radio.Tag = modification;
                radio.Location = new System.Drawing.Point(x, y);
                radio.CheckedChanged += new EventHandler(modificationCheckedChanged);

                // Item details are keyed by the element's type name with "Element" removed. For
                // example, a type named FooElement looks up "Foo".
                string className = element.GetType().Name;
                className = className.Replace("Element", "");
                ItemDetail item = null; ;
                if (details.itemDetails.TryGetValue(className, out item))
                {
                    ItemModification it;
                    // A radio is added only when the item offers this modification, so the rows
                    // stay contiguous: y advances only for added radios.
                    if (item.Modifications.TryGetValue(modification, out it))
                    {
                        modificationSelectPanel.Controls.Add(radio);
                        if (selectedCategoryModification != null)
                        {
                            if (selectedCategoryModification.Name == modification)
                            {
                                sModification = radio;
                            }
                        }
                        // This runs once per offered modification, but every call reads
                        // SeletectedModification, so it only shows the preselected modification's
                        // details or hides the panel.
                        loadModificationDetails(item);
                        y += 25;
                    }
                }
            }
            if (sModification != null)
            {
                // Checking here raises modificationCheckedChanged, which builds the PoE, accessory
                // and source selectors from the element's stored choices.
                sModification.Checked = true;
            }
        }

        /// <summary>
        /// Radios in one panel act as a group. When the user switches, the old radio's unchecked
        /// event clears the accessory selection, so accessories of the previous modification never
        /// carry over. On the first check from the Load handler no radio was checked before, so the
        /// accessories copied from the element survive.
        /// </summary>
        private void modificationCheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                CategoryModification modification = null;
                if (details.categoryModifications.TryGetValue((string)(sender as RadioButton).Tag, out modification)) selectedCategoryModification = modification;
                else
                {
                    selectedCategoryModification = null;
                    MessageBox.Show("No details was found for selected modification");
                }


                // The source list is cleared here and rebuilt only once a PoE option is checked;
                // if neither PoE radio gets checked, it stays empty.
                sourcesSelectPanel.Controls.Clear();
                ItemDetail itemDetail = null; ;
                string className = element.GetType().Name;
                className = className.Replace("Element", "");
                details.itemDetails.TryGetValue(className, out itemDetail);
                loadPoeSelector(itemDetail);
                loadAccessorySelector(itemDetail);
                loadModificationDetails(itemDetail);
            }
            else
            {
                selectedAccessories.Clear();
            }
        }

        private void loadPoeSelector(ItemDetail detail)
        {
            poeSelectPanel.Controls.Clear();

            int x = 0;
            int y = 0;

            RadioButton poeRadio = new RadioButton();
            poeRadio.Text = "PoE";
            poeRadio.Name = "poeSelectedRadio";
            // The PoE radios are placed at y = 25 and y = 50 because of the pre-increment.
            poeRadio.Location = new System.Drawing.Point(0, y += 25);
            poeRadio.CheckedChanged += new EventHandler(poeCheckedChanged);
            poeSelectPanel.Controls.Add(poeRadio);


            RadioButton noPoeRadio = new RadioButton();
            noPoeRadio.Text = TextStrings.NonePoe;
            noPoeRadio.Name = "poeUnselectedRadio";
            noPoeRadio.Location = new System.Drawing.Point(x, y += 25);
            noPoeRadio.CheckedChanged += new EventHandler(poeCheckedChanged);
            poeSelectPanel.Controls.Add(noPoeRadio);
            // Each Checked = true below raises poeCheckedChanged, which loads the sources. If the
            // item lacks PoE, the non-PoE choice is forced even when the element stored 2.
            if (detail.Poe)
            {
                if (iPoeSeleted != 0)
                {
                    if (iPoeSeleted == 2) poeRadio.Checked = true;
                    else noPoeRadio.Checked = true;
                }
            }
            else
            {
                poeRadio.Enabled = false;
                noPoeRadio.Checked = true;
            }
        }

        private void loadAccessorySelector(ItemDetail item)
        {
            accessoryPanel.Controls.Clear();

            int x = 0;
            int y = 25;
            CategoryModification mod = selectedCategoryModification;
            // With no modification, the accessory panel stays empty.
            if (mod == null) return;

            if (item.Modifications.TryGetValue(SeletectedModification, out ItemModification it))
            {
                if (it.accessories == null) return;
                foreach (string accessory in it.accessories)
                {
                    if (details.modificationAccessories.TryGetValue(accessory, out ModificationAccessory acc))
                    {
                        // Radio accessories form one exclusive group within accessoryPanel, while
                        // CheckBox accessories can be combined freely. Both rows use the same
                        // layout. With the 185-pixel panel, the toggle is 185 - 0 - 60 = 125 wide
                        // and the 40-wide spinner starts at 135.
                        if (acc.Radio)
                        {
                            RadioButton radio = new RadioButton();
                            radio.Text = accessory;
                            radio.Width = accessoryPanel.Width - x - 60;
                            radio.Tag = accessory;
                            radio.Location = new System.Drawing.Point(x, y);
                            radio.CheckedChanged += new EventHandler(accessoryCheckedChanged);

                            NumericUpDown numberOf = new NumericUpDown();
                            numberOf.Tag = accessory;
                            numberOf.Width = 40;
                            numberOf.Location = new System.Drawing.Point(radio.Location.X + radio.Width + 10, y);
                            y += 25;
                            // Restoring a stored accessory fires accessoryCheckedChanged (key
                            // already present, so only its details show). The count is set before
                            // ValueChanged is hooked, so restoring does not re-record it. The
                            // spinner keeps its default 0–100 range.
                            if (selectedAccessories.ContainsKey(accessory))
                            {
                                radio.Checked = true;
                                numberOf.Value = selectedAccessories[accessory];
                            }
                            numberOf.ValueChanged += numberOfAccessoryChanged;
                            accessoryPanel.Controls.Add(radio);
                            accessoryPanel.Controls.Add(numberOf);
                        }
                        else
                        {
                            CheckBox radio = new CheckBox();
                            radio.Text = accessory;
                            radio.Width = accessoryPanel.Width - x - 60;
                            radio.Tag = accessory;
                            radio.Location = new System.Drawing.Point(x, y);
                            radio.CheckedChanged += new EventHandler(accessoryCheckedChanged);

                            NumericUpDown numberOf = new NumericUpDown();
                            numberOf.Tag = accessory;
                            numberOf.Width = 40;
                            numberOf.Location = new System.Drawing.Point(radio.Location.X + radio.Width + 10, y);
                            y += 25;
                            if (selectedAccessories.ContainsKey(accessory))
                            {
                                radio.CheckState = CheckState.Checked;
                                numberOf.Value = selectedAccessories[accessory];
                            }
                            numberOf.ValueChanged += numberOfAccessoryChanged;
                            accessoryPanel.Controls.Add(radio);
                            accessoryPanel.Controls.Add(numberOf);
                        }
                    }
                }
            }
        }

        private void numberOfAccessoryChanged(object sender, EventArgs e)
        {
            // Counts are recorded only for accessories already ticked; spinning an unticked
            // accessory's count is ignored.
            int val = (int)(sender as NumericUpDown).Value;
            if (selectedAccessories.ContainsKey((string)(sender as NumericUpDown).Tag))
            {
                selectedAccessories[(string)(sender as NumericUpDown).Tag] = val;
            }
        }

        private void poeCheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                // The radio's Name, set in loadPoeSelector, decides the value: "poeSelectedRadio"
                // gives 2 and anything else gives 1.
                iPoeSeleted = (sender as RadioButton).Name == "poeSelectedRadio" ? 2 : 1;
                // selected poe or selected non-poe
                loadSources();
            }
        }

        private void loadSources()
        {
            int x = 0;
            int y = 0;

            CategoryModification mod = selectedCategoryModification;
            if (mod == null) return;

            List<string> sourceNames;
            // Any value other than 2 lists the non-PoE sources.
            if (iPoeSeleted == 2) sourceNames = mod.poeSources;
            else sourceNames = mod.nonPoeSources;

            sourcesSelectPanel.Controls.Clear();

            RadioButton selectedRadio = null;
            // The "None" entry carries a null Tag, which sourceCheckedChanged reads as no source.
            // If nothing is selected it is checked before being added, which fires the handler and
            // hides the source details.
            RadioButton noSource = new RadioButton();
            noSource.Text = Resources.TextStrings.None;
            noSource.Width = sourcesSelectPanel.Width - x;
            noSource.Tag = null;
            noSource.Location = new System.Drawing.Point(x, y += 25);
            noSource.CheckedChanged += new EventHandler(sourceCheckedChanged);
            if (selectedSource == null) noSource.Checked = true;

            sourcesSelectPanel.Controls.Add(noSource);

            // The variable is reused for each source radio; only the one whose name matches the
            // current source is remembered.
            foreach (string s in sourceNames)
            {
                noSource = new RadioButton();
                noSource.Text = s;
                noSource.Width = sourcesSelectPanel.Width - x;
                noSource.Tag = s;
                noSource.Location = new System.Drawing.Point(x, y += 25);
                noSource.CheckedChanged += new EventHandler(sourceCheckedChanged);
                if (selectedSource != null)
                    if (selectedSource.Name == s) selectedRadio = noSource;
                sourcesSelectPanel.Controls.Add(noSource);
            }
            // When the current source is not offered for this PoE choice, it is dropped and its
            // details hidden. No radio ends up checked when a source had been selected but is
            // missing from the list.
            if (selectedRadio != null) selectedRadio.Checked = true;
            else
            {
                selectedSource = null;
                loadSourceDetails();
            }
        }

        private void sourceCheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                PowerSource source = null;
                if ((string)(sender as RadioButton).Tag != null)
                {
                    // A name with no details shows a message; source stays null, so the source
                    // counts as unselected.
                    if (!details.powerSources.TryGetValue((string)(sender as RadioButton).Tag, out source))
                    {
                        MessageBox.Show("No details was found for selected source");
                    }
                }
                selectedSource = source;
                loadSourceDetails();
            }
        }

        /// <summary>
        /// Prices are given in one base currency and scaled by fixed factors only when the UI
        /// culture name is exactly "cs" or "pl"; names such as "cs-CZ" fall through to the euro
        /// format. For example, 10 under "cs" gives 10 × 25.2212 = 252.212, shown as "252.21 KČ".
        /// The "#0.00" format rounds to two decimals, and the decimal separator comes from the
        /// current culture.
        /// </summary>
        private string getPrice(double value)
        {
            double czkValue = 25.2212;
            double plnValue = 4.0360;


            string sPrice = (value).ToString("#0.00") + " €";
            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "cs":
                    sPrice = (value * czkValue).ToString("#0.00") + " KČ";
                    break;
                case "pl":
                    sPrice = (value * plnValue).ToString("#0.00") + " Zł";
                    break;
            }
            return sPrice;
        }

        /// <summary>
        /// loads details for selected power source
        /// </summary>
        private void loadSourceDetails()
        {
            PowerSource source = selectedSource;
            if (source == null)
            {
                sourcesDetailPanel.Visible = false;
                return;
            }

            // If any step throws, the remaining labels are not updated, but the panel stays
            // visible.
            try
            {
                sourcesDetailPanel.Visible = true;
                sourcePictureBox.Image = GetImage(source.Image, sourcePictureBox);
                powerLabelValue.Text = source.Power.ToString() + " W";
                temperatureLabelValue.Text = String.Format(TextStrings.TemperatureRange, source.MinTemperature, source.MaxTemperature);
                poeSuppoportLabelValue.Text = source.PoeSupport.ToString();
                priceLabelValue.Text = getPrice(source.Price);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Both CheckBox and RadioButton accessories share this handler, and the name comes from
        /// the Tag.
        /// </summary>
        private void accessoryCheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = false;
            String acc = "";
            if (sender is CheckBox)
            {
                isChecked = (sender as CheckBox).Checked;
                acc = (string)(sender as CheckBox).Tag;
            }
            else
            {
                isChecked = (sender as RadioButton).Checked;
                acc = (string)(sender as RadioButton).Tag;
            }


            if (isChecked)
            {
                // The key stored is the accessory's Name, not the Tag. A newly ticked accessory
                // starts at count 0 whatever its spinner shows, and only later spinner changes are
                // recorded.
                if (details.modificationAccessories.TryGetValue(acc, out ModificationAccessory m))
                {
                    if (!selectedAccessories.ContainsKey(m.Name))
                    {
                        selectedAccessories.Add(m.Name, 0);
                    }
                }
                else
                {
                    MessageBox.Show("No details was found for selected source");
                }
                // After a failed lookup m is null, so this hides the accessory detail panel.
                loadAccessoryDetails(m);
            }
            else
            {
                // Unticking, or a radio accessory losing its check to another in the group,
                // removes the accessory and its count.
                if (details.modificationAccessories.TryGetValue(acc, out ModificationAccessory m)) selectedAccessories.Remove(m.Name);
            }
        }

        private void loadAccessoryDetails(ModificationAccessory ac)
        {
            if (ac == null) { 
                accessoryDetailPanel.Visible = false; 
                return; }

            accessoryDetailPanel.Visible = true;
            accessoryPictureBox.Image = GetImage(ac.Image, accessoryPictureBox);
            accessoryPriceLabelValue.Text = getPrice(ac.Price);

            // The Details flag controls whether the nested input/temperature block is shown for
            // this accessory.
            if (ac.Details)
            {
                accDetailPanel.Visible = true;
                accInputValue.Text = ac.Input + " W";
                accTemperatureValue.Text = String.Format(TextStrings.TemperatureRange, ac.MinTemperature, ac.MaxTemperature);
            }
            else
            {
                accDetailPanel.Visible = false;
            }
        }

        /// <summary>
        /// Resize image to fit picture boz size
        /// </summary>
        /// <param name="imgToResize">Image to resize</param>
        /// <param name="size">Size of picturebox</param>
        /// <returns>Resized image</returns>
        private static Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // The image is scaled by the smaller of the two ratios, so it fits inside the box with
            // its aspect ratio kept. For example, 400×200 into 123×97: the ratios are 0.3075 and
            // 0.485, so it becomes 123×61, with the fraction truncated.
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            // The result is only as large as the scaled image, drawn at the origin, so any spare
            // space in the box shows its white background.
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return (Image)b;
        }

        /// <summary>
        /// Get Image form resources. If no image is in resources, creates 
        /// new Bitmap with message "No image" in it.
        /// </summary>
        /// <param name="sName">Name of image resource</param>
        /// <param name="pBox">Picture box for loaded image</param>
        /// <returns></returns>
        private Image GetImage(string sName, PictureBox pBox)
        {
            // When the image is missing, a placeholder the full size of the box is drawn with "No
            // Image" text instead of scaling.
            Image im = ProductImage.GetImage(sName);
            if (im == null)
            {
                im = new Bitmap(pBox.Width, pBox.Height);
                Graphics g = Graphics.FromImage(im);
                g.DrawString("No Image", new Font("Arial", 12), Brushes.Black, 10f, 10f);
                return im;
            }
            else
            {
                return resizeImage(im, new Size(pBox.Width, pBox.Height));
            }
        }

        /// <summary>
        /// The image and price come from the selected modification, while input power and
        /// temperature range come from the item as a whole.
        /// </summary>
        private void loadModificationDetails(ItemDetail item)
        {
            if (item == null) { modificationDetailPanel.Visible = false; return; }

            try
            {
                bool isLoaded = false;
                // With no modification selected, the name is "", and the panel is visible only
                // when this lookup succeeds.
                if (item.Modifications.TryGetValue(SeletectedModification, out ItemModification im))
                {
                    isLoaded = true;
                    itemDetailPictureBox.Image = GetImage(im.Image, itemDetailPictureBox);
                    inputLabelValue.Text = item.Input.ToString() + " W";
                    switchTemperatureLabelValue.Text = String.Format(TextStrings.TemperatureRange, item.MinTemperature, item.MaxTemperature);
                    itemDetailPriceValueLabel.Text = getPrice(im.Price);
                }
                modificationDetailPanel.Visible = isLoaded;
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }

        /// <summary>
        /// Wired to the panel's Paint event; it draws nothing, so the panel's appearance comes from
        /// its child controls.
        /// </summary>
        private void sourcesDetailPanel_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}

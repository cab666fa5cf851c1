/*
 * Test window that, on load, creates a ConfigTabControl and adds it to its own controls.
 */
using System;
using System.Windows.Forms;

namespace Rensatix.Forms {
    public partial class TestForm : Form {
        public TestForm() {
            InitializeComponent();
        }

        private void TestForm_Load(object sender, EventArgs e) {
            Controls.ConfigTabControl b = new Controls.ConfigTabControl();
            Controls.Add(b);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Rensatix.Forms;
using Rensatix;
using Rensatix.Settings;
using Rensatix.Filters;
using Rensatix.Events;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Interfaces;
using Rensatix.Resources;
using Rensatix.Selrovo;


namespace Rensatix.Forms
{
    public class SelrovoTabDevicesForm : ConfigIxnerenForm, IProject
    {
        public class NodeIxnerenElement
        {
            public IxnerenElement me;

            public int idx;

            public TreeNode tn;

            public void UpdateTn() { tn.Text = NodeString; }

            public string NodeString
            {
                get
                {
                    string Ip = me.IpAddress;
                    string Id = me.Serial;
                    string Product = Translate.GetEnumString(me.DeviceProduct);
                    string Desc = me.Description;
                    return String.Format("{3}[ID:{2},IP:{1},{0}]", Product, Ip, Id, Desc);
                }
            }
        }

        public class NodeSelrovoAll
        {

        }

        public class NodeSelrovoDevice
        {
            public TreeNode tn;
            public SelrovoRow_Device d;
            public int idx;

            public void UpdateTn() { tn.Text = NodeString; }

            public string NodeString
            {
                get
                {
                    return String.Format("{2}[ID:{1:D9},{0}]",
                        d.SelrovoProduct,
                        int.Parse(d.SelrovoId),
                        d.SelrovoDescription);
                }
            }
        }

        public class NodeSelrovoInput
        {
            public SelrovoRow_Device d;
            public string pname;
            public SelrovoRow_DevInput pin = null;
            public int idx;
            public TreeNode tn;

            public void UpdateTn() { tn.Text = NodeString; }

            public string NodeString
            {
                get
                {
                    return String.Format("{0}-{2}", pname, pin.Enabled,
                        pin != null ? pin.Description : ""
                        );
                }
            }
        }
        public class NodeSelrovoOutput
        {
            public SelrovoRow_Device d;
            public string pname;
            public SelrovoRow_DevOutput pin = null;
            public int idx;
            public TreeNode tn;

            public void UpdateTn() { tn.Text = NodeString; }

            public string NodeString
            {
                get
                {
                    return String.Format("{0}-{2}", pname, pin.Enabled,
                        pin != null ? pin.Description : ""
                        );
                }
            }
        }

        private Settings.Project _project;

        private SelrovoTable_Devices t;

        private SelrovoTable_DevInputs tin;

        private SelrovoTable_DevOutputs tout;

        List<NodeIxnerenElement> node_el = new List<NodeIxnerenElement>();

        List<NodeSelrovoDevice> node_dev = new List<NodeSelrovoDevice>();
        List<NodeSelrovoInput> node_in = new List<NodeSelrovoInput>();
        List<NodeSelrovoOutput> node_out = new List<NodeSelrovoOutput>();
        string ElementSerial = "0";
        SelrovoRow_Device SelectedDevice;
        bool enAddSelrovo;

        private System.ComponentModel.IContainer components = null;
        private TreeView ui_tv_Devices;
        private ImageList ui_il_ico;
        private Button ui_btn_AddSelrovo;
        private Button ui_btn_RemoveSelrovo;
        private Button ui_btn_ConfigSelrovo;
        
        
        public SelrovoTabDevicesForm()
        {
            InitializeComponent();
            ui_btn_AddSelrovo.Enabled = false;
            ui_btn_RemoveSelrovo.Enabled = false;
            ui_btn_ConfigSelrovo.Enabled = false;
        }

        private void SelrovoTabDevicesForm_Load(object sender, EventArgs e)
        {

        }


        public Project Project
        {
            set
            {
                _project = value;
                UpdateProject();
            }

            get
            {
                return _project;
            }
        }

        private void UpdateProject()
        {
            node_el.Clear();
            node_dev.Clear();
            node_in.Clear();
            node_out.Clear();
            ui_tv_Devices.Nodes.Clear();
            // add all selrovo devices
            t = new SelrovoTable_Devices();
            t = (SelrovoTable_Devices)Project.SelrovoTables.GetTable(t.TabName);
            tin = new SelrovoTable_DevInputs();
            tin = (SelrovoTable_DevInputs)Project.SelrovoTables.GetTable(tin.TabName);
            tout = new SelrovoTable_DevOutputs();
            tout = (SelrovoTable_DevOutputs)Project.SelrovoTables.GetTable(tout.TabName);
            TreeNode tnall = ui_tv_Devices.Nodes.Add("ALL SELROVO DEVICES");
            tnall.Tag = new NodeSelrovoAll();
            tnall.ImageKey = "m_all.ico"; tnall.SelectedImageKey = "m_all.ico"; tnall.StateImageKey = "m_all.ico"; 
            List<SelrovoRow_Device> all_dev = new List<SelrovoRow_Device>();
            foreach (SelrovoRow_Device d in t.Rows)
            {
                all_dev.Add(d);
                AddDevice(tnall, d);
            }
            for (int i = 0; i < Project.Elements.Count; i++)
            {
                Element e = Project.Elements[i];
                if (e.GetType().IsSubclassOf(typeof(IxnerenElement)) == false)
                {
                    continue;
                }
                IxnerenElement me = (IxnerenElement)Project.Elements[i];
                NodeIxnerenElement ne = new NodeIxnerenElement();
                ne.me = me;
                ne.idx = i;
                TreeNode tn = ui_tv_Devices.Nodes.Add(ne.NodeString);
                tn.ImageKey = "m_el.ico"; tn.SelectedImageKey = "m_el.ico"; tn.StateImageKey = "m_el.ico";
                tn.Tag = ne;
                ne.tn = tn;
                node_el.Add(ne);
                var dev_els = from q in all_dev where q.ConnId.Equals(me.Serial) select q;
                foreach (SelrovoRow_Device d in dev_els)
                {
                        AddDevice(tn, d);
                }

            }

        }

        private void AddDevice(TreeNode tnall, SelrovoRow_Device d)
        {
            NodeSelrovoDevice nd = new NodeSelrovoDevice();
            nd.d = d;
            TreeNode tn = tnall.Nodes.Add(nd.NodeString);
            tn.ImageKey = "m_dev.ico"; tn.SelectedImageKey = "m_dev.ico"; tn.StateImageKey = "m_dev.ico"; 
            tn.Tag = nd;
            nd.tn = tn;
            node_dev.Add(nd);
            ProductSelrovo prod = DeviceSelrovo.GetProduct(d.SelrovoProduct);
            TreeNode tinputs = tn.Nodes.Add("INPUTS");
            TreeNode toutputs = tn.Nodes.Add("OUTPUTS");
            tinputs.ImageKey = "m_pin.ico"; tinputs.SelectedImageKey = "m_pin.ico"; tinputs.StateImageKey = "m_pin.ico"; 
            toutputs.ImageKey = "m_pout.ico"; toutputs.SelectedImageKey = "m_pout.ico"; toutputs.StateImageKey = "m_pout.ico"; 
            int num_inputs = DeviceSelrovo.GetCountInputs(prod);
            int num_outputs = DeviceSelrovo.GetCountOutputs(prod);
            int dev_idx = t.Rows.IndexOf(d);
            for (int i = 0; i < num_inputs; i++)
            {
                string n = DeviceSelrovo.GetInputs(prod, i).Name;
                NodeSelrovoInput nin = new NodeSelrovoInput();
                nin.d = d;
                nin.idx = i;
                nin.pname = n;
                nin.pin = (from q in (from SelrovoRow_DevInput r in tin.Rows select r) 
                          where q.DevIdx == dev_idx && q.PinIdx==i select q).Single();
                TreeNode tni = tinputs.Nodes.Add(nin.NodeString);
                tni.ImageKey = "m_desc.ico"; tni.SelectedImageKey = "m_desc.ico"; tni.StateImageKey = "m_desc.ico"; 
                tni.Tag = nin;
                nin.tn = tni;
                node_in.Add(nin);
            }
            for (int i = 0; i < num_outputs; i++)
            {
                string n = DeviceSelrovo.GetOutputs(prod, i).Name;
                NodeSelrovoOutput no = new NodeSelrovoOutput();
                no.d = d;
                no.idx = i;
                no.pname = n;
                no.pin = (from q in (from SelrovoRow_DevOutput r in tout.Rows select r)
                          where q.DevIdx == dev_idx && q.PinIdx == i select q).Single();
                TreeNode tno = toutputs.Nodes.Add(no.NodeString);
                tno.ImageKey = "m_desc.ico"; tno.SelectedImageKey = "m_desc.ico"; tno.StateImageKey = "m_desc.ico"; 
                tno.Tag = no;
                no.tn = tno;
                node_out.Add(no);
            }
        }

        private void ui_tv_Devices_DoubleClick(object sender, EventArgs e)
        {
            TreeNode tn = ui_tv_Devices.SelectedNode;
            if (tn == null)
                return;
            if (tn.Tag == null)
                return;
            if (tn.Tag is NodeIxnerenElement)
            {
                NodeIxnerenElement d = (NodeIxnerenElement)tn.Tag;
                EnterDescriptionForm f = new EnterDescriptionForm();
                f.LabelText = d.NodeString;
                f.Description = d.me.Description;
                if (f.ShowDialog() != DialogResult.OK) return;
                d.me.Description = f.Description;
                var el = from q in node_el where q.me.Equals(d.me) select q;
                foreach (NodeIxnerenElement n in el)
                {
                    n.UpdateTn();
                }
            }
            else if (tn.Tag is NodeSelrovoDevice)
            {
                NodeSelrovoDevice d = (NodeSelrovoDevice)tn.Tag;
                EnterDescriptionForm f = new EnterDescriptionForm();
                f.LabelText = d.NodeString;
                f.Description = d.d.SelrovoDescription;
                if (f.ShowDialog() != DialogResult.OK) return;
                d.d.SelrovoDescription = f.Description;
                var nd = from q in node_dev where q.d.Equals(d.d) select q;
                foreach (NodeSelrovoDevice n in nd)
                {
                    n.UpdateTn();
                }
            }
            else if (tn.Tag is NodeSelrovoInput)
            {
                NodeSelrovoInput d = (NodeSelrovoInput)tn.Tag;
                EnterDescriptionForm f = new EnterDescriptionForm();
                f.LabelText = d.NodeString;
                f.Description = d.pin !=null ?d.pin.Description:"";
                if (f.ShowDialog() != DialogResult.OK) return;
                if (d.pin == null)
                {
                    d.pin = new SelrovoRow_DevInput();
                    d.pin.DevIdx = t.Rows.IndexOf(d.d);
                    d.pin.PinIdx = d.idx;
                    d.pin.Enabled = true;
                    d.pin.Description = f.Description;
                    tin.AddRow(d.pin);
                }
                else
                {
                    d.pin.Enabled = true;
                    d.pin.Description = f.Description;
                }
                var nd = from q in node_in where q.d.Equals(d.d) select q;
                foreach (NodeSelrovoInput n in nd)
                {
                    n.UpdateTn();
                }
            }
            else if (tn.Tag is NodeSelrovoOutput)
            {
                NodeSelrovoOutput d = (NodeSelrovoOutput)tn.Tag;
                EnterDescriptionForm f = new EnterDescriptionForm();
                f.LabelText = d.NodeString;
                f.Description = d.pin.Description;
                if (f.ShowDialog() != DialogResult.OK) return;
                d.pin.Enabled = true;
                d.pin.Description = f.Description;
                var nd = from q in node_out where q.d.Equals(d.d) select q;
                foreach (NodeSelrovoOutput n in nd)
                {
                    n.UpdateTn();
                }
            }
        }

        private void ui_btn_AddSelrovo_Click(object sender, EventArgs e)
        {
            SelrovoAddDevice d = new SelrovoAddDevice();
            if (d.ShowDialog() != DialogResult.OK)
                return;
            SelrovoRow_Device r = new SelrovoRow_Device();
            r.ConnId = ElementSerial;
            r.SelrovoId = d.MyId.ToString();
            r.SelrovoProduct = DeviceSelrovo.GetProductString(d.MyProduct);
            r.SelrovoDescription = DeviceSelrovo.GetProductString(d.MyProduct);
            if (!Project.AddSelrovoDevice(r))
                return;
            UpdateProject();
        }

        private void ui_tv_Devices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            enAddSelrovo = false;
            SelectedItem(e);
            ui_btn_AddSelrovo.Enabled = enAddSelrovo;
            ui_btn_RemoveSelrovo.Enabled = SelectedDevice != null;
            ui_btn_ConfigSelrovo.Enabled = false;
        }

        private void SelectedItem(TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn == null)
                return;
            if (tn.Tag == null)
                return;
            if (tn.Tag is NodeSelrovoAll)
            {
                ElementSerial = "0";
                enAddSelrovo = true;
            }
            if (tn.Tag is NodeIxnerenElement)
            {
                NodeIxnerenElement d = (NodeIxnerenElement)tn.Tag;
                ElementSerial = d.me.Serial;
                enAddSelrovo = true;
            }
            if (tn.Tag is NodeSelrovoDevice)
            {
                NodeSelrovoDevice d = (NodeSelrovoDevice)tn.Tag;
                SelectedDevice = d.d;
            }
            else
            {
                SelectedDevice = null;
            }
        }

        private void ui_btn_RemoveSelrovo_Click(object sender, EventArgs e)
        {
            if (SelectedDevice == null) return;
            if (!Project.RemoveSelrovoDevice(SelectedDevice))
                return;
            ui_btn_RemoveSelrovo.Enabled = false;
            UpdateProject();
        }

        private void ui_btn_ConfigSelrovo_Click(object sender, EventArgs e)
        {
            SelrovoConfigDevice d = new SelrovoConfigDevice(SelectedDevice);
            if (d.ShowDialog() != DialogResult.OK)
            {

            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelrovoTabDevicesForm));
            this.ui_tv_Devices = new System.Windows.Forms.TreeView();
            this.ui_il_ico = new System.Windows.Forms.ImageList(this.components);
            this.ui_btn_AddSelrovo = new System.Windows.Forms.Button();
            this.ui_btn_RemoveSelrovo = new System.Windows.Forms.Button();
            this.ui_btn_ConfigSelrovo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ui_tv_Devices
            // 
            this.ui_tv_Devices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ui_tv_Devices.ImageIndex = 0;
            this.ui_tv_Devices.ImageList = this.ui_il_ico;
            this.ui_tv_Devices.Location = new System.Drawing.Point(13, 13);
            this.ui_tv_Devices.Name = "ui_tv_Devices";
            this.ui_tv_Devices.SelectedImageIndex = 0;
            this.ui_tv_Devices.Size = new System.Drawing.Size(454, 267);
            this.ui_tv_Devices.TabIndex = 3;
            this.ui_tv_Devices.DoubleClick += new System.EventHandler(this.ui_tv_Devices_DoubleClick);
            this.ui_tv_Devices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ui_tv_Devices_AfterSelect);
            // 
            // ui_il_ico
            // 
            this.ui_il_ico.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ui_il_ico.ImageStream")));
            this.ui_il_ico.TransparentColor = System.Drawing.Color.Transparent;
            this.ui_il_ico.Images.SetKeyName(0, "m_all.ico");
            this.ui_il_ico.Images.SetKeyName(1, "m_desc.ico");
            this.ui_il_ico.Images.SetKeyName(2, "m_dev.ico");
            this.ui_il_ico.Images.SetKeyName(3, "m_el.ico");
            this.ui_il_ico.Images.SetKeyName(4, "m_pin.ico");
            this.ui_il_ico.Images.SetKeyName(5, "m_pout.ico");
            // 
            // ui_btn_AddSelrovo
            // 
            this.ui_btn_AddSelrovo.Location = new System.Drawing.Point(94, 286);
            this.ui_btn_AddSelrovo.Name = "ui_btn_AddSelrovo";
            this.ui_btn_AddSelrovo.Size = new System.Drawing.Size(75, 23);
            this.ui_btn_AddSelrovo.TabIndex = 4;
            this.ui_btn_AddSelrovo.Text = "Add SELROVO";
            this.ui_btn_AddSelrovo.UseVisualStyleBackColor = true;
            this.ui_btn_AddSelrovo.Click += new System.EventHandler(this.ui_btn_AddSelrovo_Click);
            // 
            // ui_btn_RemoveSelrovo
            // 
            this.ui_btn_RemoveSelrovo.Location = new System.Drawing.Point(175, 286);
            this.ui_btn_RemoveSelrovo.Name = "ui_btn_RemoveSelrovo";
            this.ui_btn_RemoveSelrovo.Size = new System.Drawing.Size(93, 23);
            this.ui_btn_RemoveSelrovo.TabIndex = 5;
            this.ui_btn_RemoveSelrovo.Text = "Remove SELROVO";
            this.ui_btn_RemoveSelrovo.UseVisualStyleBackColor = true;
            this.ui_btn_RemoveSelrovo.Click += new System.EventHandler(this.ui_btn_RemoveSelrovo_Click);
            // 
            // ui_btn_ConfigSelrovo
            // 
            this.ui_btn_ConfigSelrovo.Location = new System.Drawing.Point(274, 287);
            this.ui_btn_ConfigSelrovo.Name = "ui_btn_ConfigSelrovo";
            this.ui_btn_ConfigSelrovo.Size = new System.Drawing.Size(93, 23);
            this.ui_btn_ConfigSelrovo.TabIndex = 6;
            this.ui_btn_ConfigSelrovo.Text = "Config SELROVO";
            this.ui_btn_ConfigSelrovo.UseVisualStyleBackColor = true;
            this.ui_btn_ConfigSelrovo.Click += new System.EventHandler(this.ui_btn_ConfigSelrovo_Click);
            // 
            // SelrovoTabDevicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 322);
            this.Controls.Add(this.ui_btn_ConfigSelrovo);
            this.Controls.Add(this.ui_btn_RemoveSelrovo);
            this.Controls.Add(this.ui_btn_AddSelrovo);
            this.Controls.Add(this.ui_tv_Devices);
            this.Name = "SelrovoTabDevicesForm";
            this.Text = "SelrovoTabDevicesForm";
            this.Load += new System.EventHandler(this.SelrovoTabDevicesForm_Load);
            this.Controls.SetChildIndex(this.ui_tv_Devices, 0);
            this.Controls.SetChildIndex(this.ui_btn_AddSelrovo, 0);
            this.Controls.SetChildIndex(this.ui_btn_RemoveSelrovo, 0);
            this.Controls.SetChildIndex(this.ui_btn_ConfigSelrovo, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

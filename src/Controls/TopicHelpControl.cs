/*
 * Edits one help page as a vertical list of paragraph editors. ProcHelpReq rebuilds the panel: the
 * EditHelpControl toolbar always goes in first, then one ParHelpControl wrapper is added for each
 * paragraph loaded through HelpPages.LoadPage. The ctrls map ties each wrapper to its paragraph,
 * so the move and delete handlers can change page.Lines and the panel order together. Toolbar
 * events add new paragraphs to the end of both, or save the page through HelpPages.SavePage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Help;
using Rensatix.Resources;

namespace Rensatix.Controls
{
    public partial class TopicHelpControl : UserControl
    {
        /// <summary>
        /// Keys are the ParHelpControl wrappers, not the inner editors, because the wrapper is what
        /// the move and delete events report. The map is replaced on every ProcHelpReq call.
        /// </summary>
        Dictionary<Control, ParBase> ctrls;
        EditHelpControl ehc;
        private PageHelp page;

        public TopicHelpControl()
        {
            InitializeComponent();

            ehc = new EditHelpControl();
            ehc.AddImage += new RefreshEventHandler(ehc_AddImage);
            ehc.AddText += new RefreshEventHandler(ehc_AddText);
            ehc.DoSave += new RefreshEventHandler(ehc_DoSave);
            ehc.AddItem += new RefreshEventHandler(ehc_AddItem);
            ehc.AddCheck += new RefreshEventHandler(ehc_AddCheck);

            // This runs before any toolbar event can fire, so page and ctrls are never null in the
            // handlers.
            ProcHelpReq(null);
        }

        void ehc_AddCheck(RefreshEventArgs e)
        {
            CheckboxHelpControl phc = new CheckboxHelpControl();
            AddHelpControl(phc, phc.Par);

            page.Lines.Add(phc.Par);
        }

        void ehc_AddItem(RefreshEventArgs e)
        {
            ItemTextHelpControl phc = new ItemTextHelpControl();
            AddHelpControl(phc, phc.Par);

            page.Lines.Add(phc.Par);
        }

        void ehc_DoSave(RefreshEventArgs e)
        {
            // An empty key marks the blank page that ProcHelpReq(null) creates, and that page is
            // not saved.
            if (page.Key == "") return;
            HelpPages.SavePage(page);
        }

        void ehc_AddText(RefreshEventArgs e)
        {
            TextHelpControl phc = new TextHelpControl();
            AddHelpControl(phc, phc.Par);

            page.Lines.Add(phc.Par);
        }

        void ehc_AddImage(RefreshEventArgs e)
        {
            ImageHelpControl phc = new ImageHelpControl();
            AddHelpControl(phc, phc.Par);

            page.Lines.Add(phc.Par);
        }

        /// <summary>
        /// Wraps the editor, appends the wrapper after the existing panel children and registers it
        /// in ctrls. Each call passes a new wrapper, so ctrls.Add never sees a duplicate key.
        /// </summary>
        private void AddHelpControl(Control phc, ParBase pb)
        {
            ParHelpControl hc = new ParHelpControl();
            hc.Par = phc;

            flowLayoutPanel1.Controls.Add(hc);
            ctrls.Add(hc, pb);


            hc.DoDelete += new RefreshEventHandler(hc_DoDelete);
            hc.DoUp += new RefreshEventHandler(hc_DoUp);
            hc.DoDown += new RefreshEventHandler(hc_DoDown);
        }

        void hc_DoUp(RefreshEventArgs e)
        {
            Control c = (Control)e.ComponentChanged;
            ParBase pb = ctrls[c];

            int oldidx = page.Lines.IndexOf(pb);

            page.Lines.Remove(pb);
            page.Lines.Insert(Math.Max(oldidx - 1, 0), pb);

            int oldcidx = flowLayoutPanel1.Controls.GetChildIndex(c);
            if (oldidx > 0)
            {
                flowLayoutPanel1.Controls.SetChildIndex(c, Math.Max(oldcidx - 1, 0));
            }
        }

        void hc_DoDown(RefreshEventArgs e)
        {
            Control c = (Control)e.ComponentChanged;
            ParBase pb = ctrls[c];
            int oldidx = page.Lines.IndexOf(pb);
            int count = page.Lines.Count;

            page.Lines.Remove(pb);
            page.Lines.Insert(Math.Min(oldidx + 1, count-1), pb);

            int oldcidx = flowLayoutPanel1.Controls.GetChildIndex(c);
            if (oldidx < count)
            {
                flowLayoutPanel1.Controls.SetChildIndex(c, Math.Max(oldcidx + 1, 0));
            }
        }

        void hc_DoDelete(RefreshEventArgs e)
        {
            Control c = (Control)e.ComponentChanged;
            // The paragraph is found through ctrls[c] before the map entry is removed, so these
            // three steps must stay in this order.
            flowLayoutPanel1.Controls.Remove(c);

            page.Lines.Remove(ctrls[c]);

            ctrls.Remove(c);
        }

        /// <summary>
        /// Discards all current editors and the old map, then shows either a blank page with an
        /// empty key (h is null) or the stored page for h.Key. A paragraph that is not one of the
        /// four handled types gets no editor.
        /// </summary>
        public void ProcHelpReq(HelpReq h)
        {
            flowLayoutPanel1.Controls.Clear();
            flowLayoutPanel1.Controls.Add(ehc);

            ctrls = new Dictionary<Control, ParBase>();

            if (h == null)
            {
                page = new PageHelp();
                page.Key = "";
                ehc.Key = "";
            }
            else
            {
                // When no page is stored for the key, a new empty page takes that key, so a later
                // save creates it.
                page = HelpPages.LoadPage(h.Key);

                if (page == null)
                {
                    page = new PageHelp();
                }
                page.Key = h.Key;
                ehc.Key = h.Key;

                foreach (ParBase pb in page.Lines)
                {
                    if (pb is TextPar)
                    {
                        TextHelpControl hc = new TextHelpControl();
                        hc.Par = (TextPar)pb;

                        AddHelpControl(hc, hc.Par);
                    }
                    else if (pb is ItemTextPar)
                    {
                        ItemTextHelpControl hc = new ItemTextHelpControl();
                        hc.Par = (ItemTextPar)pb;

                        AddHelpControl(hc, hc.Par);
                    }
                    else if (pb is CheckboxPar)
                    {
                        CheckboxHelpControl hc = new CheckboxHelpControl();
                        hc.Par = (CheckboxPar)pb;

                        AddHelpControl(hc, hc.Par);
                    }
                    else if (pb is ImagePar)
                    {
                        ImageHelpControl hc = new ImageHelpControl();
                        hc.Par = (ImagePar)pb;

                        AddHelpControl(hc, hc.Par);
                    }
                }

            }
        }
    }
}

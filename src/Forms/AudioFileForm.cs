/*
 * Manages eight audio slots in device flash through a PgmAudioFlash built when Dev is set, so Dev
 * must be assigned before the form loads. Loading starts a background read of every slot's size
 * and description. Later, the download and upload buttons and the closing handler start a second
 * worker through A_Start, and A_busy keeps this to one job at a time. Workers never touch
 * controls: they write MyString, FileSizes and Descs, and the timer copies those into labels,
 * button states and colours on the UI thread.
 */
#define DEBUG

using Rensatix.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading;

namespace Rensatix.Forms
{
    public partial class AudioFileForm : ConfigIxnerenForm
    {
        #region HMI

        /// <summary>
        /// Status text written from any thread and shown by the timer after "PROCES:".
        /// </summary>
        private string MyString = "";
        /// <summary>
        /// Default text colour, restored when a description matches the device again.
        /// </summary>
        private Color tbDefColor = Color.Black;
        private List<TextBox> tbDesc = new List<TextBox>();
        /// <summary>
        /// Descriptions as last read from or written to the device; text boxes that differ from
        /// these count as unsaved edits.
        /// </summary>
        private string[] Descs = new string[8];
        private List<Label> lblFilesize = new List<Label>();
        /// <summary>
        /// Slot sizes in bytes: 0 means empty and -1 means the initial read failed. Download is
        /// only offered when the size is above 0.
        /// </summary>
        private int[] FileSizes = new int[8];

        public AudioFileForm()
        {
            InitializeComponent();


            Label l = new Label();
            l.AutoSize = true;
            l.Top = 20;
            l.Left = 20;
            l.Text = "Description";
            this.Controls.Add(l);


            l = new Label();
            l.AutoSize = true;
            l.Top = 20;
            l.Left = 1*120+20;
            l.Text = "Filesize";
            this.Controls.Add(l);

            // Each row sits at y = 50 + i * 30, so the third row is at 110. Controls go into the
            // index lists in slot order, so IndexOf on a clicked button gives its slot.
            Int32 y0 = 50;
            for (Int32 i = 0; i < 8; i++)
            {
                GroupBox g = new GroupBox();
                g.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                g.AutoSize = true;
                
                TextBox tb = new TextBox();
                tb.AutoSize = false;
                tb.Top = y0 + i * 30;
                tb.Left = 20;
                tb.Width = 1 * 100 + 10;
                tb.MaxLength = 16;
                tbDefColor = tb.ForeColor;
       
                l = new Label();
                l.AutoSize = true;
                l.Top = y0 + 5 + i * 30;
                l.Left = 1 * 120 + 20;
                l.Width = 70;
                l.Text = "";
               
                
                
                Button b = new Button();
                b.Top = y0 + i * 30;
                b.Left = 2 * 100 + 20;
                b.Width = 1*110;
                b.Text = string.Format("DOWNLOAD {0}", i + 1);
                // Download and upload start disabled; the timer enables them once the initial read
                // has cleared A_busy.
                b.Enabled = false;
                b.Click += new EventHandler(btn1_Click);

                Button b2 = new Button();
                b2.Top = y0 + i * 30;
                b2.Left = b.Left + b.Width + 10;
                b2.Width = 1*100;
                b2.Text = string.Format("UPLOAD {0}", i + 1);
                b2.Enabled = false;
                b2.Click += new EventHandler(btn2_Click);

                Button b3 = new Button();
                b3.Top = y0 + i * 30;
                b3.Left = b2.Left + b2.Width + 10;
                b3.Width = 1*80;
                b3.Text = string.Format("PLAY {0}", i + 1);
                b3.Enabled = true;
                b3.Click += new EventHandler(btn3_Click);

                this.Controls.Add(l);
                this.Controls.Add(tb);
                this.Controls.Add(b);
                this.Controls.Add(b2);
                this.Controls.Add(b3);
                
                tbDesc.Add(tb);
                lblFilesize.Add(l);
                btnDownload.Add(b);
                btnUpload.Add(b2);
                btnPlay.Add(b3);

            }

            // The status label goes below the last row, at 50 + 5 + 8 * 30 = 295.
            lbl2 = new Label();
            lbl2.AutoSize = true;
            lbl2.Top = y0 + 5 + 8*30;
            lbl2.Left = 20;
            lbl2.Width = 100;
            this.Controls.Add(lbl2);

            UserWrite("NONE");
        }

        /// <summary>
        /// Only stores the text, which keeps it callable from worker threads; the timer puts it on
        /// screen.
        /// </summary>
        private void UserWrite(string s)
        {
            MyString = s;
        }

        #endregion
        private List<Button> btnDownload = new List<Button>();
        private List<Button> btnUpload = new List<Button>();
        private List<Button> btnPlay = new List<Button>();

        #region WORKER

        /// <summary>
        /// Starts true, so no transfer can begin before the initial read finishes and
        /// bw_RunWorkerCompleted clears it.
        /// </summary>
        Boolean A_busy = true;
        /// <summary>
        /// Parameters for the next bw2 job, set by the click and closing handlers before A_Start
        /// runs.
        /// </summary>
        int A_idx = 0;
        bool A_download = true;
        /// <summary>
        /// Proposed in the file dialogs and replaced by the last chosen path.
        /// </summary>
        string A_fname = "audio.dat";
        bool A_writedesc = false;
        string[] A_desc = new string[8];

        /// <summary>
        /// Starts a download of the clicked slot into a file. Clicks from unknown buttons, or while
        /// a job runs, are ignored.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            if (!(sender is Button)) return;
            Int32 idx = btnDownload.IndexOf(sender as Button);
            if (idx < 0) return;
            if (A_busy) return;
            A_idx = idx;
            A_download = true;
            A_Start();
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            if (!(sender is Button)) return;
            Int32 idx = btnUpload.IndexOf(sender as Button);
            if (idx < 0) return;
            if (A_busy) return;
            A_idx = idx;
            A_download = false;
            A_Start();
        }

        /// <summary>
        /// Playback is not gated by A_busy and runs on the UI thread.
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            if (!(sender is Button)) return;
            Int32 idx = btnPlay.IndexOf(sender as Button);
            if (idx < 0) return;
            f.Play(idx);
        }

        /// <summary>
        /// Transfers ask for a file first, and cancelling the dialog starts nothing and leaves
        /// A_busy false. A description write skips the dialogs. A_busy is set before the worker
        /// starts, so the next timer tick disables the transfer buttons.
        /// </summary>
        private void A_Start()
        {
            if (A_busy) return;

            if (!A_writedesc)
            {
                openFileDialog1.FileName = A_fname;
                saveFileDialog1.FileName = A_fname;
                if (A_download)
                {
                    if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
                    A_fname = saveFileDialog1.FileName;
                }
                else
                {
                    if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
                    A_fname = openFileDialog1.FileName;
                }
            }

            A_busy = true;


            BackgroundWorker bw2 = new BackgroundWorker();
            bw2.DoWork += new DoWorkEventHandler(bw2_DoWork);
            bw2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw2_RunWorkerCompleted);
            bw2.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and reports only through UserWrite, FileSizes and Descs.
        /// </summary>
        void bw2_DoWork(object sender, DoWorkEventArgs e)
        {
            if (A_writedesc)
            {
                try
                {
                    // Only slots whose text changed are written, and Descs is updated after each
                    // write. After a failure, the slots not yet written still show as changed.
                    for (Int32 i = 0; i < 8; i++)
                    {
                        if (Descs[i] != A_desc[i])
                        {
                            UserWrite("WRITING DESCRIPTION " + i.ToString());
                            f.WriteDesc(i, A_desc[i]);
                            Descs[i] = A_desc[i];
                        }
                    }
                    UserWrite("WRITING DESCRIPTION OK");
                }
                catch (Exception ex)
                {
                    UserWrite("DESCRIPTION ERROR");
                }
            }
            else
            {
                string fname = A_fname;
                Int32 idx = A_idx;
                // Each slot owns a 65536-byte region of flash, so slot 2 starts at 131072.
                int msgpit = idx * 65536;
                // Uploads are cut to 64000 bytes, which fits inside one slot region.
                Int32 maxFileSize = 64000;

                if (A_download)
                {
                    Int32 flSize = FileSizes[idx];
                    byte[] data = new byte[flSize];
                    try
                    {
                        // Reads 16 bytes at a time, and the last chunk copies only the remainder:
                        // a 40-byte file copies 16, 16, then 8 bytes.
                        for (int i = 0; i < flSize; i += 16)
                        {
                            byte[] tmp = new byte[16];
                            try
                            {
                                tmp = f.ReadFlash16(i + msgpit);
                            }
                            catch (Exception ex)
                            {
                                // A failed read ends the job without writing the file.
                                UserWrite("DOWNLOAD ERROR");
                                return;
                            }

                            int jmax = i + 16 <= flSize ? 16 : flSize % 16;

                            for (int j = 0; j < jmax; j++)
                            {
                                data[i + j] = tmp[j];
                            }

                            UserWrite("DOWNLOADING " + i.ToString());

                            // Each chunk is followed by a 50 ms pause, so a 64000-byte slot takes
                            // at least 200 s.
                            Thread.Sleep(50);
                        }
                        System.IO.File.WriteAllBytes(fname, data);
                    }
                    catch
                    {
                        UserWrite("DOWNLOAD ERROR");
                    }
                }
                else
                {
                    //upload
                    try
                    {
                        byte[] data = System.IO.File.ReadAllBytes(fname);
                        Int32 flSize = data.Length;
                        if (flSize > maxFileSize) flSize = maxFileSize;
                        // The size is cleared locally and on the device before any flash is
                        // touched, so an interrupted upload leaves the slot at size 0.
                        FileSizes[idx] = 0;
                        f.ReadFileSize(idx);
                        f.WriteFileSize(idx, 0);

                        

                        for (int i = 0; i < flSize; i += 16)
                        {
                            // A 4096-byte sector is erased when the offset reaches its start,
                            // before the first write into it. 64000 bytes need 16 erases, at
                            // offsets 0 to 61440.
                            if ((i % 4096) == 0)
                            {
                                f.Erase4k(i + msgpit);
                                Thread.Sleep(200);
                            }

                            // The last block holds only the remainder, for example 4 bytes at
                            // offset 96 for a 100-byte file.
                            byte[] blk = new byte[i + 16 <=
                            flSize ? 16 : flSize % 16];
                            for (int j = 0; j < blk.Length; j++)
                            {
                                blk[j] = data[i + j];
                            }
                            f.WriteFlash(i + msgpit, blk);
                            Thread.Sleep(50);
                            UserWrite("UPLOADING " + i.ToString());
                        }
                        // The final size is written last and read back, so the label shows what
                        // the device reports.
                        f.WriteFileSize(idx, flSize);
                        FileSizes[idx] = f.ReadFileSize(idx);
                    }
                    catch
                    {
                        FileSizes[idx] = 0;
                        UserWrite("UPLOAD ERROR");
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after either kind of job. After a description write it closes the
        /// form only when every text box matches Descs. The second Close then finds nothing changed
        /// and is not cancelled. Otherwise the form stays open with the unwritten fields still red.
        /// </summary>
        void bw2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            A_busy = false;

            if (A_writedesc)
            {
                A_writedesc = false;
                for (Int32 i = 0; i < tbDesc.Count(); i++)
                {
                    if (tbDesc[i].Text != Descs[i]) return;
                }
                Close();
            }
        }

        #endregion


        

        #region FUNCTION

        /// <summary>
        /// Setting Dev replaces the flash accessor with one on the new device's connection.
        /// </summary>
        public Device Dev
        {
            get
            {
                return _Dev;
            }
            set
            {
                _Dev = value;
                f = new PgmAudioFlash(Dev.Con);
            }
        }

        #endregion
        private PgmAudioFlash f;
        private Device _Dev;

        #region TRANSLATE

        protected override void TranslateControl(Control c)
        {

        }

        #endregion

        /// <summary>
        /// Enables the timer and starts the initial read of all eight slots.
        /// </summary>
        private void AudioFileForm_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
            UserWrite("READING FILE SIZE");
        }

        /// <summary>
        /// The only place that copies worker state to the screen. It sets the size labels, enables
        /// buttons from A_busy and FileSizes, and turns descriptions that differ from Descs red.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lbl2.Text = string.Format("PROCES: {0}", MyString);
            for (Int32 i = 0; i < lblFilesize.Count; i++)
            {
                lblFilesize[i].Text = string.Format("{0} byte(s)", FileSizes[i]);
                if (A_busy)
                {
                    btnDownload[i].Enabled = false;
                    btnUpload[i].Enabled = false;
                }
                else
                {
                    btnDownload[i].Enabled = FileSizes[i] > 0;
                    btnUpload[i].Enabled = true;
                }
                if (tbDesc[i].Text != Descs[i])
                {
                    if (tbDesc[i].ForeColor != Color.Red)
                        tbDesc[i].ForeColor = Color.Red;
                }
                else
                {
                    if (tbDesc[i].ForeColor != tbDefColor)
                        tbDesc[i].ForeColor = tbDefColor;
                }
            }
        }

        /// <summary>
        /// Reads each slot's size and description. Any failure marks all eight slots as -1 with
        /// empty descriptions, discarding values already read.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                for (Int32 i = 0; i < 8; i++)
                {
                    UserWrite(string.Format("reading: {0}", i + 1));
                    Int32 fileSize = f.ReadFileSize(i);
                    FileSizes[i] = fileSize;
                    Descs[i] = f.ReadDesc(i);
                }
            }
            catch
            {
                for (Int32 i = 0; i < 8; i++)
                {
                    FileSizes[i] = -1;
                    Descs[i] = "";
                }
            }
        }

        /// <summary>
        /// Fills the text boxes from Descs so they start unchanged, then clears A_busy so transfers
        /// become available.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UserWrite("DONE");
            for (Int32 i = 0; i < tbDesc.Count(); i++)
            {
                tbDesc[i].Text = Descs[i];
            }
            A_busy = false;
        }

        /// <summary>
        /// Only an OK close is checked. If any description was edited, the close is cancelled. When
        /// no job is running, all texts are copied to A_desc and a description write starts, and
        /// its completion handler retries the close.
        /// </summary>
        private void AudioFileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            for (Int32 i = 0; i < tbDesc.Count(); i++)
            {
                if (tbDesc[i].Text != Descs[i])
                {
                    e.Cancel = true;
                    if (A_busy) return;
                    for (Int32 j = 0; j < tbDesc.Count(); j++)
                    {
                        A_desc[j] = tbDesc[j].Text;
                    }
                    A_writedesc = true;
                    A_Start();
                    return;
                }
            }
        }

        /// <summary>
        /// Sends the numeric value, cast to Int32, as the speed; the designer leaves this button
        /// hidden and disabled.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Int32 v = (Int32)numericUpDown1.Value;
            f.WriteSpeed(v);
        }
    }
}

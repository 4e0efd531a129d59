/*
 * Downloads a URL to a local file on a BackgroundWorker thread and reports progress to optional
 * WinForms controls and to subscribers. StartDownload stores the URL and target path, resets the
 * error fields, prepares the progress bar, hooks its own label-updating handler to
 * DownloadingProgressChanged and starts the worker. BackgroundWorker1_DoWork reads the HTTP
 * response in small chunks into a FileStream, raising a progress event on every pass, and ends by
 * raising DownloadCompleted or DownloadCanceled. CancelDownload only requests cancellation, which
 * the read loop checks before each chunk. The Set* helpers marshal control updates onto the UI
 * thread, since the events are raised from the worker thread.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;


namespace Commons
{
    public class DownLoader
    {
        string url;
        string whereToSave;

        /// <summary>
        /// Codes set by DoWork: 0 none, 2 connecting failed, 3 a chunk read failed, 4 the target
        /// file could not be created; errorText holds the matching message shown to the user.
        /// </summary>
        public int errorNumber = 0;
        public string errorText = "";
        public bool IsFinished = false;
        public bool HasError = false;
        public bool IsCanceled = false;
        /// <summary>
        /// FileSize is the response's ContentLength; ReadedSize is updated after each chunk has
        /// been written to disk.
        /// </summary>
        public long FileSize = 0;
        public long ReadedSize = 0;

        /// <summary>
        /// Optional display controls; each null one is skipped by the progress handler and by
        /// StartDownload.
        /// </summary>
        public Label lblState = null;
        public Label lblSpeed = null;
        public Label lblFileSize = null;
        public Label lblSaveTo= null;
        public Label lblDownLoadFileName = null;
        public ProgressBar ProgressBar1 = null;
        public BackgroundWorker backgroundWorker1;

        /// <summary>
        /// All three events are raised from DoWork, so handlers run on the worker thread and must
        /// marshal any UI access themselves.
        /// </summary>
        public event DownloadCompletedEventHandler DownloadCompleted;
        public delegate void DownloadCompletedEventHandler(object sender, EventArgs e);

        public event DownloadCanceledEventHandler DownloadCanceled;        
        public delegate void DownloadCanceledEventHandler(object sender, EventArgs e);

        public event DownloadingProgressChangedEventHandler DownloadingProgressChanged;        
        public delegate void DownloadingProgressChangedEventHandler(object sender, DownloadingProgressChangedEventArgs e);


        public void StartDownload(string remoteFileName, string whereToSave)
        {
            errorNumber = 0;
            errorText = "";

            url = remoteFileName;
            this.whereToSave = whereToSave;

            if (ProgressBar1 != null)
            {
                SetProgress(ProgressBar1, 0);
                SetProgressMaximum(ProgressBar1, 100);
            }

            if (lblSaveTo != null)
                SetText(lblSaveTo, "ذخیره در مسیر: " + this.whereToSave);
            // A fresh worker is created per download; CancelDownload calls CancelAsync on this
            // field, so it relies on StartDownload having run first.
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            DownloadingProgressChanged += new DownloadingProgressChangedEventHandler(ev_DownloadingProgressChanged);
            backgroundWorker1.RunWorkerAsync();
        }

        public void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            HttpWebResponse response;
            HttpWebRequest request;
            long fileSize;
            FileStream fs;
            long readedsize;
            long speedStart;
            Stopwatch sw;
            decimal speed;
            int speedTimer;
            bool reading;

            try
            {
                // If connecting fails, IsFinished is set with errorNumber 2 and DownloadCanceled
                // is raised; no file has been created yet.
                request = (HttpWebRequest)WebRequest.Create(url);
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (Exception)
            {
                IsFinished = true;
                errorNumber = 2;
                errorText = "در اتصال به سرور خطایی رخ داد!";
                try
                {
                    if (DownloadCanceled != null)
                        DownloadCanceled(sender, e);
                }
                catch (Exception) { }
                return;
            }
            fileSize = response.ContentLength;
            FileSize = fileSize;

            try
            {
                // An initial event with position and speed 0 lets the labels show the total size
                // before the first chunk arrives.
                DownloadingProgressChangedEventArgs ev = new DownloadingProgressChangedEventArgs();
                ev.length = fileSize;
                ev.percent = 0;
                ev.position = 0;
                ev.speed = 0;
                if (DownloadingProgressChanged != null)
                    DownloadingProgressChanged(sender, ev);
            }
            catch { }

            try
            {
                // FileMode.Create truncates any existing file at the path; with FileShare.None,
                // another open handle makes this fail with errorNumber 4.
                fs = new System.IO.FileStream(whereToSave, FileMode.Create, FileAccess.Write, FileShare.None);
            }
            catch (Exception ex)
            {
                IsFinished = true;
                errorNumber = 4;
                errorText = "در ذخیره فایل خطایی رخ داد!" + ex.Message;
                try
                {
                    if (DownloadCanceled != null)
                        DownloadCanceled(sender, e);
                }
                catch { }
                return;
            }

            readedsize = 0;
            sw = new Stopwatch();
            speed = -1;
            speedTimer = 0;
            speedStart = 0;
            reading = true;
            while (reading)
            {
                if (backgroundWorker1.CancellationPending)
                {
                    reading = false;
                    break;
                }
                sw.Start();
                // The buffer holds 256 bytes, but each Read asks for at most 255.
                Byte[] buffur = new Byte[256];
                int ReadedByte = 0;
                try
                {
                    // If Read throws, ReadedByte stays 0, so the zero check below ends the loop
                    // and errorNumber 3 makes the finish delete the file.
                    ReadedByte = response.GetResponseStream().Read(buffur, 0, 255);
                }
                catch
                {
                    errorNumber = 3;
                    errorText = "دریافت فایل با خطا مواجه شد";
                }
                readedsize = readedsize + ReadedByte;
                // Integer arithmetic: 512 bytes read of 2048 gives 51200 / 2048 = 25.
                int percent = fileSize != 0 ? (int)((readedsize * 100) / fileSize) : 0;
                try
                {
                    DownloadingProgressChangedEventArgs ev = new DownloadingProgressChangedEventArgs();
                    ev.length = fileSize;
                    ev.percent = percent;
                    ev.position = readedsize;
                    ev.speed = speed;
                    if (DownloadingProgressChanged != null)
                        DownloadingProgressChanged(sender, ev);
                }
                catch { }

                // A zero read means end of stream or a failed read; the progress event for this
                // pass has already reported the final position.
                if (ReadedByte == 0)
                {
                    reading = false;
                    break;
                }

                fs.Write(buffur, 0, ReadedByte);

                // The stopwatch resumes at the top of each pass and stops here, so its total
                // covers the reads and writes of the current four-chunk window.
                sw.Stop();
                speedTimer = speedTimer + 1;
                // speed stays -1 until the first four chunks are done, which the progress handler
                // shows as "calculating".
                if (speedTimer >= 4)
                {
                    try
                    {
                        // Bytes per second over the last four reads: 1020 bytes in 100 ms give
                        // 10200. A time too short to measure overflows the cast, which reports 0.
                        speed = (decimal)((readedsize - speedStart) / sw.Elapsed.TotalSeconds);
                    }
                    catch { speed = 0; }
                    sw.Reset();
                    speedStart = readedsize;
                    speedTimer = 0;
                }
                ReadedSize = readedsize;
            }

            response.GetResponseStream().Close();
            fs.Close();

            // A canceled download, or one whose read failed (errorNumber 3), deletes the partial
            // file and raises DownloadCanceled; IsFinished stays false.
            if (backgroundWorker1.CancellationPending || errorNumber == 3)
            {
                System.IO.File.Delete(whereToSave);
                if (DownloadCanceled != null)
                    DownloadCanceled(sender, e);
            }
            else
            {
                IsFinished = true;
                HasError = false;

                try
                {
                    if (DownloadCompleted != null)
                        DownloadCompleted(sender, e);
                }
                catch { }
            }
        }

        /// <summary>
        /// Cancellation takes effect only when the read loop next checks CancellationPending;
        /// DoWork then deletes the partial file and raises DownloadCanceled.
        /// </summary>
        public void CancelDownload()
        {
            IsFinished = false;
            HasError = false;
            IsCanceled = true;
            backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// When called off the UI thread, the method re-invokes itself on the parent's thread
        /// through Control.Invoke, which blocks the worker until the update has run.
        /// </summary>
        public void SetEnabled(Control c, bool val)
        {
            if (c.InvokeRequired)
            {
                c.Parent.Invoke(new SetEnabledCallback(SetEnabled), new object[] { c, val });

            }
            else
            {
                c.Enabled = val;
            }
        }
        public void CloseForm(Form f)
        {
            if (f.InvokeRequired)
            {
                f.Parent.Invoke(new CloseFormCallback(CloseForm), new object[] { f });

            }
            else
            {
                f.Close();
            }
        }
        public void SetText(Label l, string val)
        {
            if (l.InvokeRequired)
            {
                l.Parent.Invoke(new SetTextCallback(SetText), new object[] { l, val });

            }
            else
            {
                l.Text = val;
            }
        }
        public void SetProgress(ProgressBar p, int val)
        {
            if (p.InvokeRequired)
            {
                p.Parent.Invoke(new SetProgressCallback(SetProgress), new object[] { p, val });

            }
            else
            {
                p.Value = val;
            }
        }
        public void SetProgressMaximum(ProgressBar p, int val)
        {
            if (p.InvokeRequired)
            {
                // SetProgressCallback is reused here because its signature (ProgressBar, int)
                // matches.
                p.Parent.Invoke(new SetProgressCallback(SetProgressMaximum), new object[] { p, val });

            }
            else
            {
                p.Maximum = val;
            }
        }
        public void SetVisible(Control c, bool val)
        {
            if (c.InvokeRequired)
            {
                c.Parent.Invoke(new SetVisibleCallback(SetVisible), new object[] { c, val });

            }
            else
            {
                c.Visible = val;
            }
        }

        /// <summary>
        /// Sizes are divided by 1024 as longs before rounding, so 1500 bytes shows as 1 KB. The
        /// state text reads ProgressBar1.Value before SetProgress at the end runs, so it shows the
        /// previous event's percent.
        /// </summary>
        void ev_DownloadingProgressChanged(object sender, DownloadingProgressChangedEventArgs e)
        {
            if (lblFileSize != null)
                SetText(lblFileSize, "حجم فایل " + Math.Round((decimal)(e.length / 1024), 0).ToString() + " کیلوبایت");
            if (lblDownLoadFileName != null)
                SetText(lblDownLoadFileName, "دریافت فایل: " + whereToSave);
            if (lblState != null)
                SetText(lblState, "دریافت: " + Math.Round((decimal)(e.position / 1024), 0).ToString() + " از " + Math.Round((decimal)(e.length / 1024), 0).ToString() + " کیلوبایت" + "(" + ProgressBar1.Value.ToString() + " درصد)");
            if (lblSpeed != null)
            {
                if (e.speed == -1)
                {
                    SetText(lblSpeed, "سرعت دریافت: در حال محاسبه");
                }
                else
                {
                    // e.speed is in bytes per second; 10200 shows as 10 KB/s after rounding.
                    SetText(lblSpeed, "سرعت دریافت: " + Math.Round(e.speed / 1024, 0).ToString() + " کیلوبایت بر ثانیه");
                }
            }
            if (ProgressBar1 != null)
            {
                SetProgress(ProgressBar1, e.percent);
            }
        }

        delegate void SetEnabledCallback(Control c, bool val);
        delegate void CloseFormCallback(Form f);
        delegate void SetTextCallback(Label l, string val);
        delegate void SetProgressCallback(ProgressBar p, int val);
        delegate void SetVisibleCallback(Control c, bool val);
    }


    /// <summary>
    /// Carries one progress report: total length and bytes read so far, the integer percent, and
    /// the speed in bytes per second, which is -1 until the first measurement.
    /// </summary>
    public class DownloadingProgressChangedEventArgs : EventArgs
    {
        public long length;
        public long position;
        public int percent;
        public decimal speed;
    }
}

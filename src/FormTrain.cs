/*
 * Starts the given Python command on train.py in a chosen data-set folder as a child process.
 * Standard output lines go into the log view as Info, and standard error lines as Warn. The Train
 * button is disabled while training runs and is re-enabled from the Exited handler. _process is
 * the one shared handle: each start replaces it, a failed start sets it to null, and closing the
 * form kills it if it is still running.
 */
using Abeo.Controls.Dialogs;
using LotusAPI;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace VelleRo
{
    /// <summary>Runs the train.py of an exported data set and shows its output while it runs.</summary>
    public partial class FormTrain : Form
    {
        private Process _process;

        public FormTrain()
        {
            InitializeComponent();
            // This stops a training run from outliving its window.
            FormClosed += (s, e) =>
            {
                if (_process != null && !_process.HasExited)
                    _process.Kill();
            };
        }

        private void Log(LogLevel level, string line)
        {
            logView1.Add(DateTime.Now, level, line);
        }

        private void bt_Browse_Click(object sender, EventArgs e)
        {
            var dir = DialogUtils.ShowFolderBrowserDialog("Exported data set folder");
            if (dir != "")
                tb_Dir.Text = dir;
        }

        private void bt_Train_Click(object sender, EventArgs e)
        {
            try
            {
                var dir = tb_Dir.Text.Trim();
                if (!File.Exists(Path.Combine(dir, "train.py")))
                    throw new Exception("No train.py in the folder: " + dir);
                // Python's -u flag turns off buffering so lines arrive as they are printed.
                // Redirection needs UseShellExecute false, and Exited is raised only with
                // EnableRaisingEvents.
                _process = new Process
                {
                    StartInfo = new ProcessStartInfo(tb_Python.Text.Trim(), "-u train.py")
                    {
                        WorkingDirectory = dir,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true,
                    },
                    EnableRaisingEvents = true,
                };
                // A null Data marks the end of the stream and is not logged.
                _process.OutputDataReceived += (s, a) => { if (a.Data != null) Log(LogLevel.Info, a.Data); };
                _process.ErrorDataReceived += (s, a) => { if (a.Data != null) Log(LogLevel.Warn, a.Data); };
                _process.Exited += (s, a) =>
                {
                    // Exited can come before the last output lines; waiting again lets them in.
                    var p = (Process)s;
                    // With redirected streams, a parameterless WaitForExit also waits for the
                    // output to be fully read.
                    p.WaitForExit();
                    var msg = "Training ended, exit code " + p.ExitCode;
                    Log(p.ExitCode == 0 ? LogLevel.Info : LogLevel.Error, msg);
                    Logger.Info(msg);
                    // Exited runs off the UI thread, so the button is changed through BeginInvoke,
                    // and only while the form still exists.
                    if (!IsDisposed)
                        BeginInvoke((Action)(() => bt_Train.Enabled = true));
                };
                // Asynchronous reading can begin only after Start, and the button is disabled
                // last, so a start that throws leaves it enabled.
                _process.Start();
                _process.BeginOutputReadLine();
                _process.BeginErrorReadLine();
                bt_Train.Enabled = false;
                Log(LogLevel.Info, "Training started in " + dir);
            }
            catch (Exception err)
            {
                // Clearing the handle keeps the close handler from querying a process that never
                // started.
                _process = null;
                Log(LogLevel.Error, err.Message);
                Logger.Error(err.Message);
            }
        }
    }
}

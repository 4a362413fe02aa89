// Stand-in for the log panel of LotusAPI, the vendor's vision library (not served by any registry):
// a read-only rich text box that shows log lines in the colour of their level. Lines may be added
// from any thread; they are queued and written on the UI thread every UpdateInterval ms.
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;

namespace LotusAPI.Controls
{
    public enum LogDateTimeFormat { Time, DateTime }

    public class LogView : RichTextBox
    {
        private readonly ConcurrentQueue<Tuple<DateTime, LogLevel, string>> _queue = new ConcurrentQueue<Tuple<DateTime, LogLevel, string>>();
        private readonly Timer _timer = new Timer { Interval = 100 };

        public Color ColorDateTime { get; set; } = Color.Gray;
        public Color ColorDebug { get; set; } = Color.Gray;
        public Color ColorError { get; set; } = Color.Red;
        public Color ColorFatal { get; set; } = Color.Magenta;
        public Color ColorInfo { get; set; } = Color.DeepSkyBlue;
        public Color ColorNormal { get; set; } = Color.White;
        public Color ColorSuccess { get; set; } = Color.Green;
        public Color ColorTrace { get; set; } = Color.Gray;
        public Color ColorWarning { get; set; } = Color.Orange;
        public LogDateTimeFormat DateTimeFormat { get; set; }
        public bool ShowDateTime { get; set; } = true;
        /// <summary>The most lines kept; older ones are dropped.</summary>
        public int LineBuffer { get; set; } = 1000;
        public int UpdateInterval
        {
            get => _timer.Interval;
            set => _timer.Interval = value;
        }

        public LogView()
        {
            _timer.Tick += (s, e) => Flush();
            _timer.Start();
        }

        public void Add(DateTime time, LogLevel level, string msg) => _queue.Enqueue(Tuple.Create(time, level, msg));

        private void Flush()
        {
            if (_queue.IsEmpty)
                return;
            while (_queue.TryDequeue(out var line))
            {
                if (ShowDateTime)
                    Append(line.Item1.ToString(DateTimeFormat == LogDateTimeFormat.Time ? "HH:mm:ss.fff " : "yyyy-MM-dd HH:mm:ss.fff "), ColorDateTime);
                Append(line.Item3 + "\n", ColorOf(line.Item2));
            }
            var extra = Lines.Length - 1 - LineBuffer;
            if (extra > 0)
            {
                Select(0, GetFirstCharIndexFromLine(extra));
                SelectedText = "";
            }
            SelectionStart = TextLength;
            ScrollToCaret();
        }

        private void Append(string text, Color color)
        {
            SelectionStart = TextLength;
            SelectionLength = 0;
            SelectionColor = color;
            AppendText(text);
        }

        private Color ColorOf(LogLevel level) =>
            level == LogLevel.Trace ? ColorTrace :
            level == LogLevel.Debug ? ColorDebug :
            level == LogLevel.Info ? ColorInfo :
            level == LogLevel.Warn ? ColorWarning :
            level == LogLevel.Error ? ColorError : ColorNormal;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A logger sink that writes to a LogView.</summary>
    public class LogViewLogger : ILogger
    {
        private readonly LogView _view;

        public LogViewLogger(LogView view)
        {
            _view = view;
        }
        public void Write(DateTime time, LogLevel level, string message)
        {
            if (!_view.IsDisposed)
                _view.Add(time, level, message);
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace VelleRo.Tests
{
    /// <summary>
    /// Runs the tests' UI code on one STA thread, as the program's UI thread, and drives the
    /// program's private parts the way its own wiring does.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        static Ui()
        {
            var t = new Thread(() =>
            {
                foreach (var a in _queue.GetConsumingEnumerable())
                    a();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action action)
        {
            Exception err = null;
            using (var done = new ManualResetEventSlim())
            {
                _queue.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { err = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (err != null)
                ExceptionDispatchInfo.Capture(err).Throw();
        }

        /// <summary>The main window as Program makes it, shown, with fresh default settings.</summary>
        public static FormMain NewMainForm()
        {
            Global.Settings = new AppSettings();
            var f = Program.CreateMainForm();
            f.Show();
            Pump();
            return f;
        }

        /// <summary>Handles the window's events for a while.</summary>
        public static void Pump(int ms = 100)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Answers the next dialogs that ask (they have an OK button) in turn: the text goes into
        /// the dialog's text box and OK is pressed; a null answer cancels. Returns the texts the
        /// dialogs showed.
        /// </summary>
        public static List<string> Answer(params string[] answers)
        {
            var shown = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.AcceptButton != null && x.Visible);
                if (f == null || shown.Count == answers.Length)
                    return;
                var answer = answers[shown.Count];
                shown.Add(string.Join("\n", All(f).OfType<Label>().Select(l => l.Text)));
                var box = All(f).OfType<TextBox>().FirstOrDefault();
                if (box != null && answer != null)
                    box.Text = answer;
                f.DialogResult = answer == null ? DialogResult.Cancel : DialogResult.OK;
                if (shown.Count == answers.Length)
                    timer.Dispose();
            };
            timer.Start();
            return shown;
        }

        /// <summary>Runs the action on the next window of type T once it shows, then closes it.</summary>
        public static void Handle<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null)
                    return;
                timer.Dispose();
                action(f);
                f.Close();
            };
            timer.Start();
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public static T Get<T>(object o, string field) =>
            (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public static void Set(object o, string field, object value) =>
            o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);

        public static object Call(object o, string method, params object[] args)
        {
            try
            {
                return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    .First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>A key pressed and let go on the main window, as its KeyUp wiring gets it.</summary>
        public static void Key(Form f, Keys key, Keys held = Keys.None) => Hold(held, () => Call(f, "OnKeyUp", new KeyEventArgs(key | held)));

        /// <summary>Runs the action with modifier keys held, as Mono's X11 keyboard state records them.</summary>
        public static void Hold(Keys held, Action action)
        {
            var asm = typeof(Form).Assembly;
            var keyboard = asm.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            var keys = new[] { Keys.ShiftKey, Keys.ControlKey, Keys.Menu };
            var mods = new[] { Keys.Shift, Keys.Control, Keys.Alt };
            for (int i = 0; i < 3; i++)
                state[(int)keys[i]] = (byte)((held & mods[i]) != 0 ? 0x80 : 0);
            try { action(); }
            finally
            {
                foreach (var k in keys)
                    state[(int)k] = 0;
            }
        }
    }
}

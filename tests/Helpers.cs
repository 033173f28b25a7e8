using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdrTestFree;

namespace Tests
{
    /// <summary>
    /// A program folder of the test's own: Baza/bAdr2011.mdb made from Baza/bAdr2011.sql (and
    /// any SQL the test adds) with sqlite3, and Baza/Image.
    /// </summary>
    static class Db
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", ".."));

        public static string Make(string sql = "")
        {
            string dir = Path.Combine(Path.GetTempPath(), "adrtest" + Guid.NewGuid().ToString("N"));
            string baza = Path.Combine(dir, "Baza");
            Directory.CreateDirectory(Path.Combine(baza, "Image"));
            foreach (string f in Directory.GetFiles(Path.Combine(Root, "Baza", "Image")))
                File.Copy(f, Path.Combine(baza, "Image", Path.GetFileName(f)));
            string seed = Path.Combine(dir, "seed.sql");
            File.WriteAllText(seed, File.ReadAllText(Path.Combine(Root, "Baza", "bAdr2011.sql")) + sql);
            Process p = Process.Start(new ProcessStartInfo("sqlite3", "\"" + Path.Combine(baza, "bAdr2011.mdb") + "\" \".read " + seed + "\"") { UseShellExecute = false });
            p.WaitForExit();
            return dir;
        }

        public static string Baza(string dir)
        {
            return Path.Combine(dir, "Baza") + Path.DirectorySeparatorChar;
        }
    }

    /// <summary>
    /// Drives the program's modal dialogs as a user would. While start runs, a timer hands each
    /// dialog that opens to the next step, in order, and closes it after the step if it is still
    /// open; a message box is recorded in Msgs ("caption: text") and closed with OK. A dialog
    /// with no step left is closed.
    /// </summary>
    static class Ui
    {
        public static List<string> Msgs = new List<string>();
        static readonly FieldInfo MsgText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static void Run(Action start, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            List<Form> seen = new List<Form>();
            Exception error = null;
            Msgs.Clear();
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType() == MsgText.DeclaringType)
                    {
                        Msgs.Add(f.Text + ": " + MsgText.GetValue(f));
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (queue.Count > 0 && error == null)
                    {
                        // Posted, not run in Tick: a dialog that the step opens needs the timer.
                        Action<Form> step = queue.Dequeue();
                        f.BeginInvoke((MethodInvoker)delegate
                        {
                            try { step(f); }
                            catch (Exception ex) { error = ex; }
                            if (f.Visible) f.Close();
                        });
                    }
                    else f.Close();
                }
            };
            // An exception in the program's message loop fails the test instead of opening Mono's dialog.
            System.Threading.ThreadExceptionEventHandler failed = delegate(object s, System.Threading.ThreadExceptionEventArgs e) { error = e.Exception; };
            Application.ThreadException += failed;
            t.Start();
            try { start(); }
            finally { t.Stop(); t.Dispose(); Application.ThreadException -= failed; }
            if (error != null) throw new Exception("step failed", error);
            if (queue.Count > 0) throw new Exception(queue.Count + " dialog(s) did not open");
        }

        public static T Get<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        public static void Click(Control c, string name)
        {
            Get<Button>(c, name).PerformClick();
        }

        /// <summary>
        /// Starts the program on its own folder and goes on with the trial version.
        /// </summary>
        public static FMain Start(string dir)
        {
            FMain fm = new FMain();
            fm.StartDir = dir;
            Run(() => fm.Show(), f => Click(f, "butDemo"));
            return fm;
        }

        /// <summary>
        /// Opens FGetGr through 'Добавить груз' and 'Выбрать...' and hands it to the steps.
        /// </summary>
        public static void Search(FMain fm, params Action<Form>[] steps)
        {
            List<Action<Form>> all = new List<Action<Form>>(steps);
            all.Insert(0, f => Click(f, "butGetGr"));
            Run(() => Click(fm, "butAdd"), all.ToArray());
        }

        /// <summary>
        /// 'Найти' in FGetGr with text in one filter box and the other empty; gives the UN numbers
        /// found.
        /// </summary>
        public static string Found(Form g, string box, string text)
        {
            Get<TextBox>(g, "tbF_N_OON").Text = "";
            Get<TextBox>(g, "tbF_NAZV").Text = "";
            Get<TextBox>(g, box).Text = text;
            Click(g, "butViewOll");
            string s = "";
            foreach (System.Data.DataRowView r in FMain.DataM.bsSpGr) s += r.Row["N_OON"] + " ";
            return s;
        }

        /// <summary>
        /// Fills FEdPosGr (packaging, quantity, inner quantity) and presses 'Готово'.
        /// </summary>
        public static void Fill(Form f, int vidTara, int kol, int val)
        {
            Get<ComboBox>(f, "cbVidTara").SelectedIndex = vidTara;
            Get<NumericUpDown>(f, "nudKol").Value = kol;
            Get<NumericUpDown>(f, "nudValKol").Value = val;
            Click(f, "butOk");
        }

        /// <summary>
        /// 'Добавить груз': the cargo chosen by its UN number, then packaging and quantities.
        /// </summary>
        public static void Add(FMain fm, string nOon, int vidTara, int kol, int val = 0)
        {
            Run(() => Click(fm, "butAdd"),
                f => { Click(f, "butGetGr"); Fill(f, vidTara, kol, val); },
                g => { Found(g, "tbF_N_OON", nOon); Click(g, "butOk"); });
        }

        public static string Rez(FMain fm)
        {
            return Get<Label>(fm, "labelRez").Text;
        }
    }
}

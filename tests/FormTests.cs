/*
 * Drives the dialogs that FMain opens, using Ui.Run: each step receives the next modal form, and
 * message boxes are collected in Ui.Msgs in the order they appear. The first test works through
 * registration when the main form is shown. The second reads the mode text opened from butRez. The
 * third goes from the cargo search to the details view and then to the enlarged label views. Each
 * test builds its own database with Db.Make and closes FMain at the end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AdrTestFree;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FRegPasw, FRezRej and FViewZn as the program opens them.
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void RegistrationShowsTheComputersCodeRefusesWrongCodesAndGoesOnInTrial()
        {
            string dir = Db.Make();
            FMain fm = new FMain();
            fm.StartDir = dir;
            string shown = null;
            bool open = false;
            // Three refusals come in turn: an empty code, a non-numeric code and a wrong number.
            // Each one adds one message box to Ui.Msgs, and butDemo then continues in trial mode.
            Ui.Run(() => fm.Show(), f =>
            {
                shown = Ui.Get<TextBox>(f, "tbNomHDD").Text;
                Ui.Click(f, "butReg");
                Ui.Get<TextBox>(f, "tbKod").Text = "код";
                Ui.Click(f, "butReg");
                Ui.Get<TextBox>(f, "tbKod").Text = "0";
                Ui.Click(f, "butReg");
                // The registration dialog is still visible after the last refusal, so no refused
                // code closes it.
                open = f.Visible;
                Ui.Click(f, "butDemo");
            });
            // The box shows fGetNomHDD as text.
            Assert.Equal(fm.fGetNomHDD().ToString(), shown);
            Assert.Equal(new[] { "Внимание!: Введите код регистрации", "Внимание!: Код регистрации должен быть числом",
                "Внимание!: Неверный код регистрации" }, Ui.Msgs);
            Assert.True(open);
            Assert.True(fm.OkDemo);
            Assert.True(Ui.Get<Label>(fm, "lDemo").Visible);
            // In trial mode panelGo starts exactly at the bottom edge of panelTabl.
            Assert.Equal(Ui.Get<Panel>(fm, "panelGo").Top, Ui.Get<Panel>(fm, "panelTabl").Bottom);
            // Going on in trial mode writes no StartSet.xml to the program folder.
            Assert.False(File.Exists(Path.Combine(dir, "StartSet.xml")));
            fm.Close();
        }

        [Fact]
        public void AboutTheModeShowsTheLoadsModeThenTheOtherExemptions()
        {
            FMain fm = Ui.Start(Db.Make("INSERT INTO SpGrUs VALUES (1, 2, 3, 200, 333, -1, -1, -1, 1, 'UN 1203', '1.1.3.6'),"
                + " (2, 2, 0, 10, -1, 500, -1, -1, 2, 'UN 1203', 'LQ');"));
            string text = null;
            Ui.Run(() => Ui.Click(fm, "butRez"), f => text = Ui.Get<RichTextBox>(f, "rtbRez").Text);
            Assert.StartsWith("Изъятие по п. 1.1.3.6 ДОПОГ\nКоличество на транспортной единице не превышает предела.", text);
            Assert.Contains("\n\nОграниченные количества (LQ)\nГлава 3.4 ДОПОГ: упаковки маркируются", text);
            // The text for full ADR and for excepted quantities must not appear when no position
            // is in those modes.
            Assert.DoesNotContain("ADR", text);
            Assert.DoesNotContain("Освобожденные", text);
            fm.Close();
        }

        [Fact]
        public void ClickingALabelShowsItLarge()
        {
            FMain fm = Ui.Start(Db.Make());
            // OnClick is protected and PictureBox has no PerformClick, so the test calls it
            // through reflection.
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Image big = null;
            // Starts as a bitmap, so the later Null check proves the second enlarged view really
            // showed no image.
            Image empty = new Bitmap(1, 1);
            // The steps are used in order: search and open the details, click two labels in the
            // details view, then one step for each enlarged view.
            Ui.Search(fm, g => { Ui.Found(g, "tbF_N_OON", "1072"); Ui.Click(g, "butViewGr"); },
                v =>
                {
                    click.Invoke(Ui.Get<PictureBox>(v, "pbZn2"), new object[] { EventArgs.Empty });
                    click.Invoke(Ui.Get<PictureBox>(v, "pbZn3"), new object[] { EventArgs.Empty });
                },
                z => big = Ui.Get<PictureBox>(z, "pbZn").Image,
                z => empty = Ui.Get<PictureBox>(z, "pbZn").Image);
            // The view opened from pbZn2 holds an image and the one opened from pbZn3 holds none.
            Assert.NotNull(big);
            Assert.Null(empty);
            fm.Close();
        }
    }
}

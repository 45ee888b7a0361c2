using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UIConfig;
using UIConfig.Classes;
using UIConfig.Classes.Support;
using UIConfig.Filter;
using UIConfig.Forms;
using Xunit;

namespace GalmeVan.Tests
{
    public class UIConfigTests
    {
        /// <summary>
        /// Lacks the Serializable attribute, so storing it makes the configuration unsaveable.
        /// </summary>
        private class NotSerializable { }

        /// <summary>
        /// Builds three columns in the order colA, colB, colC, so their display indexes start as 0,
        /// 1 and 2.
        /// </summary>
        private static DataGridView Grid()
        {
            var dgv = new DataGridView { Name = "dgv" };
            dgv.Columns.Add("colA", "A");
            dgv.Columns.Add("colB", "B");
            dgv.Columns.Add("colC", "C");
            return dgv;
        }

        [Fact]
        public void FormBoundsAndGridLayoutSurviveSaveAndLoad()
        {
            var cfg = UserConfiguration.Configuration;
            using (var frm = new Form { Name = "FrmLayoutTest", StartPosition = FormStartPosition.Manual, Location = new Point(40, 50), Size = new Size(420, 310) })
            using (var host = new Form())
            {
                var dgv = Grid();
                host.Controls.Add(dgv);
                host.Show();
                Ui.WhenShown<FrmDtgColumns>(dlg =>
                {
                    dlg.Config.First(c => c.m_strName == "colC").Visible = false;
                    Ui.Click(dlg, "btnDown");                       // colA moves below colB
                    Ui.Click(dlg, "btnOk");
                });
                Assert.True(cfg.SetDgvConfiguration("FrmLayoutTest.dgv", dgv));
                Assert.False(dgv.Columns["colC"].Visible);
                Assert.True(cfg.SetFrmConfiguration(frm));
                cfg.SaveConfig();

                // A fresh instance shows that the layout comes from the saved store and not from
                // memory.
                var loaded = new ConfigSerialized();
                loaded.LoadConfig();
                var frm2 = new Form { Name = "FrmLayoutTest", StartPosition = FormStartPosition.Manual };
                Assert.True(loaded.GetFrmConfiguration(frm2));
                // frm2 was created without a location or size, so these bounds can only come from
                // the loaded entry.
                Assert.Equal(new Rectangle(40, 50, 420, 310), frm2.Bounds);
                var dgv2 = Grid();
                host.Controls.Add(dgv2);
                Assert.True(loaded.GetDgvConfiguration("FrmLayoutTest.dgv", dgv2));
                Assert.False(dgv2.Columns["colC"].Visible);
                // Mono's grid ignores DisplayIndex assignments, so the order is read from the stored layout.
                var cols = (SortableList<DTGColumn>)loaded.GetObjectConfiguration("FrmLayoutTest.dgv");
                // Moving colA down swaps it with colB, giving colB 0 and colA 1. Hiding colC
                // leaves its index at 2.
                Assert.Equal(new[] { "colB0", "colA1", "colC2" }, cols.Select(c => c.m_strName + c.DisplayIndex));
                host.Close();
            }
        }

        [Fact]
        public void FailedSaveKeepsTheConfiguration()
        {
            var cfg = new ConfigSerialized();
            cfg.SetObjectConfiguration("key", new NotSerializable());   // the save fails
            cfg.SaveConfig();
            // A failed serialization produces an empty string, but the entry stays readable in
            // memory.
            Assert.Equal(string.Empty, cfg.SaveConfigToBase64());
            Assert.NotNull(cfg.GetObjectConfiguration("key"));
        }

        [Fact]
        public void TabPageIsReadBackUnderTheTrimmedName()
        {
            var cfg = new ConfigSerialized();
            var tab = new TabControl();
            tab.TabPages.Add("a"); tab.TabPages.Add("b");
            tab.SelectedIndex = 1;
            Assert.True(cfg.SetTabCtrlConfiguration(" tabs ", tab));
            tab.SelectedIndex = 0;
            // The same padded key is used for saving and reading, and the saved index 1 must come
            // back.
            Assert.True(cfg.GetTabCtrlConfiguration(" tabs ", tab));
            Assert.Equal(1, tab.SelectedIndex);
        }

        [Fact]
        public void BrokenMdiListIsDroppedButTheFormBoundsStay()
        {
            var cfg = new ConfigSerialized();
            using (var mdi = new Form { Name = "FrmMdiTest", IsMdiContainer = true })
            {
                cfg.SetFrmConfiguration(mdi);
                cfg.SetObjectConfiguration("FrmMdiTest.MdiChildren", new List<string> { "X" });
                // The restore callback throws, so only the MDI list entry is removed. The form's
                // own entry under its name stays.
                Assert.False(cfg.GetMdiChildrenConfiguration(mdi, l => throw new System.Exception()));
                Assert.Null(cfg.GetObjectConfiguration("FrmMdiTest.MdiChildren"));
                Assert.NotNull(cfg.GetObjectConfiguration("FrmMdiTest"));
            }
        }

        [Fact]
        public void DateFilterMatchesOnlyTheTypedDay()
        {
            var day = new System.DateTime(2024, 3, 5);
            string strErr;
            string strFilter = new CFilterItem("Dt", "Дата", day.ToShortDateString(), typeof(System.DateTime), 0).GenerateItemString(out strErr);
            var tbl = new System.Data.DataTable();
            tbl.Columns.Add("Dt", typeof(System.DateTime));
            // The rows fall at 10:00 the day before, midnight, 15:00 and the next midnight. Only
            // the two inside the typed day match, so the next midnight is excluded.
            tbl.Rows.Add(day.AddHours(-14)); tbl.Rows.Add(day); tbl.Rows.Add(day.AddHours(15)); tbl.Rows.Add(day.AddDays(1));
            Assert.Equal(new[] { day, day.AddHours(15) }, tbl.Select(strFilter).Select(r => (System.DateTime)r["Dt"]));
        }

        [Fact]
        public void UIFormRestoresItsSavedLayoutOnLoad()
        {
            // The layout is stored before the form is shown because the form applies it while
            // loading.
            UserConfiguration.Configuration.SetObjectConfiguration("FrmRestoreTest", new FormProperties(new Point(60, 70), new Size(330, 220), FormWindowState.Normal));
            using (var frm = new UIForm { Name = "FrmRestoreTest", StartPosition = FormStartPosition.Manual })
            {
                frm.Show();
                Assert.Equal(new Rectangle(60, 70, 330, 220), frm.Bounds);
            }
        }

        [Fact]
        public void FilterBuildsRowFilterAndRefusesForbiddenCharacters()
        {
            var lst = new List<CFilterItem>
            {
                new CFilterItem("Name", "Назва", "Ab", typeof(string), 1),
                new CFilterItem("Qty", "Кількість", "5", typeof(int), 0),
            };
            using (var frm = new FrmFilter(ref lst))
            {
                frm.Show();
                Ui.Click(frm, "btnOk");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                var tbl = new System.Data.DataTable();
                tbl.Columns.Add("Name", typeof(string));
                tbl.Columns.Add("Qty", typeof(int));
                tbl.Rows.Add("xAbx", 5); tbl.Rows.Add("xAbx", 6); tbl.Rows.Add("zz", 5);
                // Only ("xAbx", 5) passes both items. "zz" fails the name and 6 fails the
                // quantity.
                Assert.Single(new System.Data.DataView(tbl, frm.FilterString, "", System.Data.DataViewRowState.CurrentRows).Cast<object>());

                var dtg = Ui.Find<DataGridView>(frm, "dtgView");
                dtg.CurrentCell = dtg.Rows[0].Cells[1];
                dtg.BeginEdit(true);
                // '#' is refused, so the edit cannot be committed and the row carries an error.
                dtg.EditingControl.Text = "a#b";
                Assert.False(dtg.EndEdit());
                Assert.NotEqual(string.Empty, dtg.Rows[0].ErrorText);
            }
        }
    }
}

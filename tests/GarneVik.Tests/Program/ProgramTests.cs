/*
 * Drives the running program end to end through the one main window that ProgramFixture opens, so
 * every test shares that window, its screens, the database and the static caches. Each test brings
 * a screen forward with Ui.Screen, sets its inputs by control name, clicks a button and reads
 * either the lv_Info list or a label. A modal dialog blocks the click that opens it until it
 * closes, so the test must register its answer with Ui.Answer or Ui.AnswerMessage before that
 * click. The "Database" collection keeps these tests from running in parallel with the other tests
 * of that collection.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GarneVik.Common.Bootstrap;
using GarneVik.Module.Base;
using GarneVik.Module.Compute;
using Model.Business;
using Model.Constant;
using Services.Business;
using Xunit;

namespace GarneVik.Tests.Program
{
    /// <summary>
    /// One test a job of the program, through its main window, screens and dialogs.
    /// </summary>
    [Collection("Database")]
    public class ProgramTests : IClassFixture<ProgramFixture>
    {
        private readonly MainForm _main;

        public ProgramTests(ProgramFixture fixture)
        {
            _main = fixture.Main;
        }

        /// <summary>
        /// Resolved again on each use, so it reads whatever the imports have just written.
        /// </summary>
        private static IComputeService Service => Injector.Container.GetInstance<IComputeService>();

        /// <summary>
        /// Items with empty text are dropped, so a result that contains blank lines compares as its
        /// non-empty lines only.
        /// </summary>
        private static string[] Lines(Control screen)
        {
            return Ui.Find<ListView>(screen, "lv_Info").Items.Cast<ListViewItem>().Select(i => i.Text).Where(t => t.Length > 0).ToArray();
        }

        /// <summary>
        /// Only fills the inputs; each caller clicks btn_Compute itself, after registering any
        /// dialog answer it needs.
        /// </summary>
        private FixGratingCompute FixedCompute(string start, string end, string resolution, bool single)
        {
            var screen = Ui.Screen<FixGratingCompute>(_main);
            Ui.Find<LookUpEdit>(screen, "cmb_Pn").EditValue = "ATP5020";
            Ui.Find<SpinEdit>(screen, "tb_WaveLength_Start").Text = start;
            Ui.Find<SpinEdit>(screen, "tb_WaveLength_End").Text = end;
            Ui.Find<SpinEdit>(screen, "tb_Resolution_Ratio").Text = resolution;
            // True asks for a single recommended slit in lv_Info; false gives the grid that rates
            // the slits checked in clb_Slit.
            Ui.Find<CheckEdit>(screen, "check_Limit").EditValue = single;
            return screen;
        }

        /// <summary>
        /// Converts on the Raman screen at 532 nm and returns the result shown.
        /// </summary>
        private string Raman(string value, string unit)
        {
            var screen = Ui.Screen<RamanBcBsTrans>(_main);
            Ui.Find<LookUpEdit>(screen, "cmb_WaveLength_Ex").EditValue = "532";
            Ui.Find<LookUpEdit>(screen, "cmb_OrgUnit").EditValue = unit;
            Ui.Find<SpinEdit>(screen, "tb_OrgValue").Text = value;
            Ui.Click(screen, "btn_Compute");
            return Ui.Find<Label>(screen, "lb_ResValue").Text;
        }

        /// <summary>
        /// Converts on the IR screen, into the first unit offered unless another is given, and
        /// returns the result shown.
        /// </summary>
        private string Ir(string value, string from, string to = null)
        {
            var screen = Ui.Screen<HwBcBsTrans>(_main);
            Ui.Find<LookUpEdit>(screen, "cmb_OrgUnit").EditValue = from;
            if (to != null)
                Ui.Find<LookUpEdit>(screen, "cmb_ResUnit").EditValue = to;
            Ui.Find<SpinEdit>(screen, "tb_OrgValue").Text = value;
            Ui.Click(screen, "btn_Compute");
            return Ui.Find<Label>(screen, "lb_ResValue").Text;
        }

        /// <summary>
        /// The title, the tab order, the cached caption and the culture show that StartUp has run,
        /// and the database file shows that it was created under the application base.
        /// </summary>
        [Fact]
        public void StartOpensTheMainWindowWithItsTextsAndDatabase()
        {
            Assert.Equal("GarneVik 光栅狭缝选型 1.0.0", _main.Text);
            Assert.Equal(new[] { "固定光栅计算", "旋转光栅计算", "拉曼换算", "红外换算", "日志" },
                Ui.All(_main).OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal("光栅线数", CacheKeyConstant.SYSTEM_INFO_1);
            Assert.Equal("zh-CN", CultureInfo.DefaultThreadCurrentCulture.Name);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "gallavio.db")));
        }

        /// <summary>
        /// ATP2400's widths are read from the sheet; ATP5020's are scaled from them by its M2 focal
        /// length (200 against 50), and each slit's 小/大 columns merge into one record.
        /// </summary>
        [Fact]
        public void DeviceDataImportFillsTheCatalogueTables()
        {
            // The fixture has already imported once, so the Single calls below also show that a
            // second import replaces records instead of adding duplicates.
            Ui.Click(Ui.Screen<Log>(_main), "btn_Import");

            var widths = Service.GetAllPnFocalGatingMapping().Item3;
            Assert.Equal(400m, widths.Single(w => w.Pn == "ATP2400" && w.GratingLine == 600).WaveWidth);
            // Worked example of the scaling: ATP2400's 400 nm at 600 lines/mm times 50 / 200 gives
            // ATP5020's 100 nm.
            Assert.Equal(100m, widths.Single(w => w.Pn == "ATP5020" && w.GratingLine == 600).WaveWidth);
            Assert.Equal(33m, widths.Single(w => w.Pn == "ATP5020" && w.GratingLine == 1800).WaveWidth);
            var coeff = Service.GetAllPnSlitCoeffMapping().Item3.Single(c => c.Pn == "ATP5020" && c.Slit == 10);
            Assert.Equal(new[] { 1.3m, 1.7m }, new[] { coeff.MinCoeff, coeff.MaxCoeff });
            var grating = Service.GetAllPnGratingMapping().Item3.Single(g => g.GratingLine == 1200);
            Assert.Equal(new decimal?[] { 200m, 900m, 250m, 800m, 1667m },
                new decimal?[] { grating.StartWavelength, grating.EndWavelength, grating.StartWavelength_Normal, grating.EndWavelength_Normal, grating.EndWavelength_Theory });
            // An empty catalogue cell is stored as null, not as zero.
            Assert.Null(Service.GetAllPnGratingMapping().Item3.Single(g => g.GratingLine == 150).StartWavelength_Normal);
            var pns = Service.GetAllDic().Item3.Where(d => d.ParentID == "0001").OrderBy(d => d.Order);
            Assert.Equal(new[] { "ATP2400:1", "ATP3330:1", "ATP5020:1", "ATP6330:2", "ATP7330:2" }, pns.Select(d => d.Name + ":" + d.Remark));
        }

        [Fact]
        public void DictionaryImportsFillSlitsWavelengthsAndUnits()
        {
            var log = Ui.Screen<Log>(_main);
            // Each button imports one dictionary, and each dictionary is read back below under its
            // own ParentID, in Order.
            foreach (var button in new[] { "btn_ImportFlit", "btn_ExWaveImport", "btn_UnitImport", "btn_HwUnitImport" })
                Ui.Click(log, button);

            var dic = Service.GetAllDic().Item3;
            Func<string, string> names = parent => string.Join(",", dic.Where(d => d.ParentID == parent).OrderBy(d => d.Order).Select(d => d.Name));
            Assert.Equal("5,10,25,50,100,200,300,500", names("0005"));
            Assert.Equal("266,532,633,785,1064", names("0002"));
            Assert.Equal("nm,cm⁻¹", names("0003"));
            Assert.Equal("µm,nm,cm⁻¹", names("0004"));
        }

        [Fact]
        public void LogScreenListsTheComputeScreensLogLines()
        {
            // A Log screen that was closed no longer takes the lines.
            var closed = Injector.Container.GetInstance<Log>();
            // The list is kept before disposal, because the control can no longer be searched for
            // afterwards.
            var closedList = Ui.Find<ListView>(closed, "lv_Info");
            closed.Dispose();
            // Setting the excitation wavelength writes a log line by itself, without btn_Compute.
            Ui.Find<LookUpEdit>(Ui.Screen<RamanBcBsTrans>(_main), "cmb_WaveLength_Ex").EditValue = "785";

            Assert.Contains("激发波长：785", Lines(Ui.Screen<Log>(_main)));
            Assert.Empty(closedList.Items);
        }

        [Fact]
        public void FixedComputeRecommendsOneSlitForAnExactWidth()
        {
            // At 400–500 nm with 0.5 nm asked for, 600 lines/mm and a 50 µm slit are chosen.
            var screen = FixedCompute("400", "500", "0.5", true);
            Ui.Click(screen, "btn_Compute");

            // The actual range is the theoretical value scaled by the slit's coefficients: 0.417 ×
            // 1.2 ≈ 0.5 and 0.417 × 1.5 ≈ 0.625.
            Assert.Equal(new[] { "光栅线数：600线/mm (波长范围：400nm~500nm)", "推荐狭缝：50µm", "理论分辨率：0.417nm", "实际分辨率：0.5nm~0.625nm" }, Lines(screen));
        }

        [Fact]
        public void FixedComputeRatesTheCheckedSlitsAndMarksFailingOnesRed()
        {
            var screen = FixedCompute("400", "500", "0.5", false);
            var slits = Ui.Find<CheckedListBoxControl>(screen, "clb_Slit");
            // Items are found by their float value, not by position, so a change in the
            // dictionary's order does not break the test.
            foreach (var slit in new[] { 25f, 50f, 100f })
                slits.SetItemChecked(Enumerable.Range(0, slits.ItemCount).Single(i => (float)slits.GetItemValue(i) == slit), true);
            Ui.Click(screen, "btn_Compute");

            Assert.Equal("光栅线数：600线/mm (波长范围：400nm~500nm)", Ui.Find<Label>(screen, "lb_Grating").Text);
            // The DataGridView inside the stub GridControl holds the cells as they were drawn;
            // column 0 holds the row label.
            var table = Ui.All(Ui.Find<GridControl>(screen, "grid_Slit")).OfType<DataGridView>().Single();
            Assert.Equal(new[] { "狭缝", "25µm", "50µm", "100µm" }, table.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // The theoretical resolution grows linearly with the slit: 25, 50 and 100 µm give
            // 0.208, 0.417 and 0.833.
            Assert.Equal(new object[] { "理论分辨率", "0.208", "0.417", "0.833" }, table.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { "实际分辨率", "0.25~0.312", "0.5~0.625", "1~1.25" }, table.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            // Column 3 is 100 µm. Its actual range starts at 1 nm, above the 0.5 nm asked for.
            // Column 2, 50 µm, starts exactly at 0.5 and keeps its colour.
            Assert.Equal(Color.Red, table.Rows[1].Cells[3].Style.ForeColor);
            Assert.NotEqual(Color.Red, table.Rows[1].Cells[2].Style.ForeColor);

            // No standard slit reaches 0.01 nm: the chosen grating still shows, and every slit fails.
            Ui.Find<SpinEdit>(screen, "tb_Resolution_Ratio").Text = "0.01";
            // The same screen is computed again, and the grid is looked up again because its cells
            // are rebuilt.
            Ui.Click(screen, "btn_Compute");
            Assert.Equal("光栅线数：600线/mm (波长范围：400nm~500nm)", Ui.Find<Label>(screen, "lb_Grating").Text);
            table = Ui.All(Ui.Find<GridControl>(screen, "grid_Slit")).OfType<DataGridView>().Single();
            // Skip(1) leaves out the label column, so both rows of every slit must be red.
            Assert.All(table.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Skip(1)), c => Assert.Equal(Color.Red, c.Style.ForeColor));
        }

        /// <summary>
        /// Searches the first 100 row handles; GetRow gives null past the last row, so First throws
        /// when the option is missing.
        /// </summary>
        private static void ChooseRotatingOption(decimal grating, decimal slit)
        {
            Ui.Answer<GratingSelect>(select =>
            {
                var view = (GridView)Ui.Find<GridControl>(select, "grid_Grating").MainView;
                view.FocusedRowHandle = Enumerable.Range(0, 100).First(i => view.GetRow(i) is GratingOption o && o.Grating == grating && o.Flit == slit);
                Ui.Click(select, "btn_Confirm");
            });
        }

        [Fact]
        public void RotatingComputeShowsTheOptionChosenInGratingSelect()
        {
            // Rotating gratings give one wavelength width per grating instead of a range, and the
            // grating and slit are chosen in GratingSelect.
            var screen = Ui.Screen<RotateGratingCompute>(_main);
            Ui.Find<LookUpEdit>(screen, "cmb_Pn").EditValue = "ATP7330";
            Ui.Find<SpinEdit>(screen, "tb_Resolution_Ratio").Text = "0.5";
            ChooseRotatingOption(1200, 100);
            Ui.Click(screen, "btn_Compute");

            // 0.334 and 0.417 are 0.278 × 1.2 and 0.278 × 1.5.
            Assert.Equal(new[] { "光栅线数：1200线/mm  波长宽度：33nm", "推荐狭缝：100µm", "理论分辨率：0.278nm", "实际分辨率：0.334nm~0.417nm" }, Lines(screen));

            // A grating with no width for the model shows none, not the previous one's.
            var widths = CacheKeyConstant.listPnFocalGatingMap;
            // The cache is shared by all tests, so the row is removed only for this compute, and
            // the finally block restores it even if the click throws.
            CacheKeyConstant.listPnFocalGatingMap = widths.Where(w => !(w.Pn == "ATP7330" && w.GratingLine == 1800)).ToList();
            try
            {
                ChooseRotatingOption(1800, 100);
                Ui.Click(screen, "btn_Compute");
            }
            finally
            {
                CacheKeyConstant.listPnFocalGatingMap = widths;
            }
            // The 1800 lines/mm width is missing for ATP7330, so 0 nm is shown where the 1200
            // option's 33 nm could have stayed.
            Assert.Equal("光栅线数：1800线/mm  波长宽度：0nm", Lines(screen)[0]);

            // With no model chosen there is no option to offer.
            Ui.Find<LookUpEdit>(screen, "cmb_Pn").EditValue = null;
            // Registered before the click, because the message box blocks btn_Compute until it is
            // answered.
            var noModel = Ui.AnswerMessage();
            Ui.Click(screen, "btn_Compute");
            Assert.Equal(new[] { "没有满足分辨率要求的光栅和狭缝！" }, noModel);
        }

        [Fact]
        public void RamanConversionGivesTheShiftAndTheFormula()
        {
            // Worked conversion: 10⁷/532 − 10⁷/561 = 18796.99 − 17825.31 ≈ 971.681 cm⁻¹.
            Assert.Equal("971.681", Raman("561", "nm"));
            Assert.Equal("1cm⁻¹ ≈ 0.032nm   1nm ≈ 31.617cm⁻¹", Ui.Find<Label>(_main, "lb_SolutionFormula").Text);
        }

        [Fact]
        public void IrConversionTurnsNanometresIntoWavenumbers()
        {
            // 10⁷ / 500 nm = 20000 cm⁻¹.
            Assert.Equal("20000", Ir("500", "nm"));
        }

        [Fact]
        public void ExportWritesTheParameterAndResultLines()
        {
            // Computes first, so the export has a value and a result to write.
            Ir("2", "µm");
            // A fresh name in the temp folder, so runs never collide with an existing file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            string offered = null;
            // The save dialog is taken as the first visible modal Form; its file-name box is found
            // by the suggested .txt name.
            Ui.Answer<Form>(dialog =>
            {
                var fileName = Ui.All(dialog).OfType<ComboBox>().Single(c => c.Text.EndsWith(".txt"));
                offered = fileName.Text;
                fileName.Text = path;
                Ui.All(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            });
            Ui.Click(Ui.Screen<HwBcBsTrans>(_main), "btn_Export");

            // The name offered is built from the input value and its unit.
            Assert.Equal("2µm_参数表.txt", offered);
            Assert.Equal(new[] { "输入参数：", "原始值：2µm", "", "计算结果：", "结果：5000cm⁻¹" }, File.ReadAllLines(path));
        }

        [Fact]
        public void GratingUseWaveLenListsTheCatalogueBands()
        {
            object[] rows = null;
            Ui.Answer<GratingUseWaveLen>(form =>
            {
                var view = (GridView)Ui.Find<GridControl>(form, "grid_Grating").MainView;
                // Rows past the end come back null, so the Select on GratingOption fails if fewer
                // than five are listed.
                rows = Enumerable.Range(0, 5).Select(view.GetRow).ToArray();
                form.Close();
            });
            // The first menu item opens GratingUseWaveLen modally; the answer closes it so that
            // the click returns.
            _main.MainMenuStrip.Items[0].PerformClick();

            var bands = rows.Cast<GratingOption>().Select(o => $"{o.Grating}:{o.StartWaveLength}-{o.EndWaveLength}");
            // These bands match the catalogue imported from the device data, for example 1200 at
            // 200–900 nm.
            Assert.Equal(new[] { "300:300-1100", "600:300-1100", "1200:200-900", "1800:200-700", "150:500-2500" }, bands);
        }

        [Fact]
        public void LogScreenOpensTheEmptyGratingPicker()
        {
            int focused = 0;
            Ui.Answer<GratingSelect>(select =>
            {
                Ui.Click(select, "btn_Confirm");
                focused = ((GridView)Ui.Find<GridControl>(select, "grid_Grating").MainView).FocusedRowHandle;
                select.Close();
            });
            Ui.Click(Ui.Screen<Log>(_main), "btn_OpenGrating");

            // Opened from the Log screen, the picker has no rows; the stub grid then focuses no
            // row, so the handle stays negative.
            Assert.True(focused < 0);
        }
    
        /// <summary>
        /// 80 nm lies between ATP5020's 1200 (50 nm) and 600 (100 nm) widths: both are offered,
        /// the nearest narrower first, and the one chosen is computed.
        /// </summary>
        [Fact]
        public void FixedComputeOffersTheNearestNarrowerAndWiderGratings()
        {
            // 400–480 nm is 80 nm wide, which lies between the 50 nm of 1200 lines/mm and the 100
            // nm of 600 lines/mm.
            var screen = FixedCompute("400", "480", "0.5", true);
            string[] offered = null;
            Ui.Answer<FixGratingSelect>(select =>
            {
                var view = (GridView)Ui.Find<GridControl>(select, "grid_Grating").MainView;
                // Three handles are read, but OfType drops the null third, so exactly two options
                // must be offered.
                offered = Enumerable.Range(0, 3).Select(view.GetRow).OfType<GratingOption>().Select(o => $"{o.Grating}:{o.StartWaveLength}-{o.EndWaveLength}").ToArray();
                // Handle 0 is the narrower 1200 grating, the one offered first.
                view.FocusedRowHandle = 0;
                Ui.Click(select, "btn_Confirm");
            });
            Ui.Click(screen, "btn_Compute");

            Assert.Equal(new[] { "1200:400-450", "600:400-500" }, offered);
            // Doubling the line density lets a 100 µm slit reach the 0.417 nm that 50 µm gave at
            // 600 lines/mm.
            Assert.Equal(new[] { "光栅线数：1200线/mm (波长范围：400nm~450nm)", "推荐狭缝：100µm", "理论分辨率：0.417nm", "实际分辨率：0.5nm~0.625nm" }, Lines(screen));
        }

        /// <summary>
        /// No standard slit reaches 0.01 nm, so the first later model with a larger fourth digit is
        /// suggested; a range below ATP5020's 200 nm has no grating.
        /// </summary>
        [Fact]
        public void FixedComputeSuggestsAnotherModelOrReportsNoGrating()
        {
            var screen = FixedCompute("400", "500", "0.01", true);
            // Each message answer is registered just before its own click, because each click
            // opens one box.
            var suggestion = Ui.AnswerMessage();
            Ui.Click(screen, "btn_Compute");
            // Reuses the same screen, whose inputs are overwritten by the call.
            FixedCompute("150", "250", "0.5", true);
            var noGrating = Ui.AnswerMessage();
            Ui.Click(screen, "btn_Compute");

            Assert.Equal(new[] { "未找到满足分辨率要求的狭缝，建议选用型号： ATP6330" }, suggestion);
            Assert.Equal(new[] { "没有可覆盖该波长范围的光栅！" }, noGrating);
        }

        [Fact]
        public void ConversionsFollowTheirUnitBranches()
        {
            // 10⁷ / (18796.99 − 1000) ≈ 561.893 nm.
            Assert.Equal("561.893", Raman("1000", "cm⁻¹"));
            // Micrometres and wavenumbers convert through 10⁴: 10⁴/2 = 5000 and 10⁴/2000 = 5,
            // while nanometres use 10⁷/2000 = 5000.
            Assert.Equal("5000", Ir("2", "µm"));
            Assert.Equal("5", Ir("2000", "cm⁻¹", "µm"));
            Assert.Equal("5000", Ir("2000", "cm⁻¹", "nm"));
        }
    }
}

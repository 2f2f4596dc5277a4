/*
 * Main window that fills the static CacheKeyConstant lists from the compute service, then shows
 * the five injected screens as tab pages under a menu whose single item opens the grating waveband
 * dialog. That dialog is built from the cached grating map, so it relies on LoadCache having run
 * in the constructor.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Utils;
using DevExpress.XtraEditors;
using GarneVik.Common.Bootstrap;
using GarneVik.Module.Base;
using GarneVik.Module.Compute;
using Model.Business;
using Model.Constant;
using Services.Business;
using Services.Configuration;

namespace GarneVik
{
    /// <summary>
    /// 主窗体：每个计算、换算与日志页面一个标签页，菜单打开光栅使用波段。
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly IComputeService _computeService;

        /// <summary>
        /// The caches are filled here, before any screen loads, so data imported on the Log screen
        /// is shown after the next start.
        /// </summary>
        public MainForm(IUserCfg userCfg, IComputeService computeService, FixGratingCompute fixGratingCompute,
            RotateGratingCompute rotateGratingCompute, RamanBcBsTrans ramanBcBsTrans, HwBcBsTrans hwBcBsTrans, Log log)
        {
            _computeService = computeService;
            LoadCache();

            Name = "MainForm";
            Text = userCfg.ProjectName + " " + userCfg.ProjectVersion;
            Size = new Size(900, 640);
            StartPosition = FormStartPosition.CenterScreen;
            var tabs = new TabControl { Dock = DockStyle.Fill };
            AddTab(tabs, "固定光栅计算", fixGratingCompute);
            AddTab(tabs, "旋转光栅计算", rotateGratingCompute);
            AddTab(tabs, "拉曼换算", ramanBcBsTrans);
            AddTab(tabs, "红外换算", hwBcBsTrans);
            AddTab(tabs, "日志", log);
            var menu = new MenuStrip();
            menu.Items.Add(new ToolStripMenuItem("光栅使用波段", null, (s, e) => ShowGratingUseWaveLen()));
            // The Fill-docked tabs are added before the Top-docked menu, so the menu is docked
            // first and takes the top edge, and the tabs fill what remains.
            Controls.Add(tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        /// <summary>
        /// No Dock is set here, so each screen keeps its own size and position inside its page.
        /// </summary>
        private static void AddTab(TabControl tabs, string text, Control screen)
        {
            var page = new TabPage(text);
            page.Controls.Add(screen);
            tabs.TabPages.Add(page);
        }

        private void LoadCache()
        {
            // Each service call returns a tuple whose third item holds the data; the other items
            // are not read.
            CacheKeyConstant.ListDic = _computeService.GetAllDic().Item3;
            CacheKeyConstant.listPnGratingMap = _computeService.GetAllPnGratingMapping().Item3;
            CacheKeyConstant.listPnFocalMap = _computeService.GetAllPnFocalMapping().Item3;
            CacheKeyConstant.listPnFocalGatingMap = _computeService.GetAllPnFocalGatingMapping().Item3;
            CacheKeyConstant.listpnSlitCoeffMapping = _computeService.GetAllPnSlitCoeffMapping().Item3;
            // ListFlit holds the names of the dictionary entries whose parent is "0005", in their
            // Order, read as floats; a name that is not a number becomes 0 through ToFloat.
            CacheKeyConstant.ListFlit = CacheKeyConstant.ListDic.Where(w => w.ParentID == "0005")
                .OrderBy(o => o.Order).Select(s => s.Name.ToFloat()).ToList();
        }

        private void ShowGratingUseWaveLen()
        {
            // Each cached grating mapping becomes one GratingOption row holding its grating and
            // its start and end wavelengths.
            var list = CacheKeyConstant.listPnGratingMap.Select(s => new GratingOption
            {
                Grating = s.GratingLine,
                StartWaveLength = s.StartWavelength,
                EndWaveLength = s.EndWavelength
            }).ToList();
            // The dialog comes from the container and is disposed here when it closes; RefreshGrid
            // must come first because ShowDialog blocks until the user closes the dialog.
            using (var form = Injector.Container.GetInstance<GratingUseWaveLen>())
            {
                form.RefreshGrid(list);
                form.ShowDialog(this);
            }
        }
    }
}

/*
 * Drives a WinForms view that takes a model (PN), a wavelength range and a target resolution,
 * picks a grating from cached mapping tables, derives a target slit width and reports the
 * theoretical and estimated real resolution for one or more slits. A compute click, or Enter in
 * the resolution box, runs SetParam to copy the inputs into fixGratingComputeParam and then
 * ComputeResult, which replaces fixGratingComputeResult and returns a (success, message, flag)
 * tuple. The checkbox chooses the mode: checked recommends one slit and lists text lines;
 * unchecked rates the ticked slits and fills a two-row grid. Both display paths append report
 * lines to listResData, and export joins them with a parameter summary rebuilt from the last
 * SetParam.
 */
using GarneVik.Common.Extention;
using Model.Business;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GarneVik.Common;
using GarneVik.Modules.Base;
using GarneVik.Module.Base;
using Model.EntityBase;
using Model.Constant;
using Common.Utils;
using DevExpress.Utils;
using Common.Logger;
using Common.Localize;
using Services.Business;
using Services.Configuration;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using System.Reflection;

namespace GarneVik.Module.Compute
{
    public partial class FixGratingCompute : BaseUserControl
    {
        /// <summary>
        /// Replaced by a new instance at the start of every ComputeResult call; the grid's cell
        /// styling and the export both read whichever instance is current.
        /// </summary>
        private FixGratingComputeResult fixGratingComputeResult = new FixGratingComputeResult();
        /// <summary>
        /// Reused across runs and only refilled by SetParam, so export reports the inputs of the
        /// last computation rather than what the editors show now.
        /// </summary>
        private FixGratingComputeParam fixGratingComputeParam = new FixGratingComputeParam();
        /// <summary>
        /// Parameter summary lines, cleared and rebuilt by AddParamListStr on each export.
        /// </summary>
        List<string> listParamData = new List<string>();
        /// <summary>
        /// Result report lines for export; cleared before each computation and filled by ShowResult
        /// or ShowMultiResult.
        /// </summary>
        List<string> listResData = new List<string>();
        private IComputeService _computeService;
        public FixGratingCompute(
            IComputeService computeService,        
            ILogger logger,
             ILocalize localize, IUserCfg userCfg)
            : base(logger, localize, userCfg)
        {
            InitializeComponent();
            this._computeService = computeService;
            this.Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Each slit width from the cache becomes a key with display text "<width>µm", so the
            // checked list returns the float width as each item's value; a duplicate width in the
            // cache would make Dictionary.Add throw.
            cmb_Pn.BindPnFix();
            var listFlit = CacheKeyConstant.ListFlit;
            Dictionary<float, string> dicFlit = new Dictionary<float, string>();
            foreach (var item in listFlit)
            {
                dicFlit.Add(item, string.Concat(item, "µm"));
            }
            clb_Slit.DataSource = dicFlit;
            clb_Slit.DisplayMember = "Value";
            clb_Slit.ValueMember = "Key";
            clb_Slit.Refresh();
        }

        /// <summary>
        /// Checked mode shows the text list and hides the grid panel; unchecked mode does the
        /// reverse. It runs before computing so the visible control matches the display path about
        /// to fill it.
        /// </summary>
        private void ChangeLimit()
        {
            if (check_Limit.EditValue.Equals(true))
            {
                pn_Info.Visible = false;
                lv_Info.Visible = true;
            }
            else
            {
                pn_Info.Visible = true;
                lv_Info.Visible = false;
            }
        }

        private void btn_Compute_Click(object sender, EventArgs e)
        {
            // The mode is re-read here, so results always go to the display for the checkbox state
            // at click time.
            ChangeLimit();
            if (check_Limit.EditValue.Equals(true))
            {
                ComputeSingle();
            }
            else
            {
                ComputeMultiple();
            }
        }

        /// <summary>
        /// Grid mode: the ticked slits are rated against the target slit and shown as one column
        /// each.
        /// </summary>
        private void ComputeMultiple()
        {
            SetParam();
            // Columns and data source are dropped first so a failed run leaves no grid from the
            // previous result.
            view_Slit.Columns.Clear();
            grid_Slit.DataSource = null;
            grid_Slit.RefreshDataSource();
            listResData.Clear();
            (bool flag, string errorMSG, int resultFlag) = ComputeResult();
            if (flag)
            {
                ShowMultiResult(fixGratingComputeResult);
            }
            else
            {
                // Flag 3 makes the view suggest another model instead of showing the raw error
                // message.
                if (resultFlag == 3)
                {
                    // The grating digit is the fourth character of the part before the first '/',
                    // so that part needs at least four characters or Substring throws.
                    string pn = fixGratingComputeParam.PN.Split('/').FirstOrDefault();
                    string gratingStr = pn.Substring(3, 1);
                    int grating = gratingStr.ToInt();
                    // Candidates are scanned in cache order and the first whose digit is larger
                    // wins, not the smallest larger one; e.g. a model with digit 3 takes the first
                    // other entry with 4, 5 or more.
                    var listPnFocalMap = CacheKeyConstant.listPnFocalMap.Where(w => w.Pn != fixGratingComputeParam.PN).ToList();

                    bool hasFind = false;
                    foreach (var item in listPnFocalMap)
                    {
                        string temp = item.Pn.Split('/').FirstOrDefault();
                        string gratingStrTemp = temp.Substring(3, 1);
                        int gratingTemp = gratingStrTemp.ToInt();
                        if (gratingTemp > grating)
                        {
                            fixGratingComputeResult.PN_Suggest = item.Pn;
                            hasFind = true;
                            break;
                        }
                    }

                    // The suggestion is kept in ResultMsg because export writes that message
                    // instead of the result lines when the flag is 3.
                    if (hasFind)
                    {
                        string resultStr = CacheKeyConstant.EXCEPTION_INFO_1 + " " + fixGratingComputeResult.PN_Suggest;
                        fixGratingComputeResult.ResultMsg = resultStr;
                        XtraMessageBox.Show(resultStr);
                    }
                    else
                    {
                        // With no model having a larger grating digit, a fixed model string is
                        // suggested.
                        string resultStr = CacheKeyConstant.EXCEPTION_INFO_1 + " " + "ATP7330-810";
                        fixGratingComputeResult.ResultMsg = resultStr;
                        XtraMessageBox.Show(resultStr);
                    }
                }
                else
                {
                    XtraMessageBox.Show(errorMSG);
                }
            }
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        private void SetParam()
        {
            fixGratingComputeParam.PN = cmb_Pn.EditValue?.ToString();
            fixGratingComputeParam.WaveLength_Start = tb_WaveLength_Start.EditValue.ToFloat();
            fixGratingComputeParam.WaveLength_End = tb_WaveLength_End.EditValue.ToFloat();
            fixGratingComputeParam.Resolution_Ratio = tb_Resolution_Ratio.EditValue.ToFloat();
            // The flag is the inverse of the checkbox: IsLimit is true when the box is unchecked,
            // which selects the user-ticked slit mode in ComputeResult.
            fixGratingComputeParam.IsLimit = !(bool)check_Limit.EditValue;
            if (fixGratingComputeParam.IsLimit)
            {
                // SlitList is only rebuilt in that mode; otherwise it keeps its previous contents,
                // which ComputeResult and AddParamListStr then ignore.
                fixGratingComputeParam.SlitList = new List<float>();
                for (int i = 0; i < clb_Slit.ItemCount; i++)
                {
                    if (clb_Slit.GetItemChecked(i))
                    {
                        // Item values are the dictionary keys bound in OnLoad, i.e. slit widths as
                        // floats.
                        float temp = clb_Slit.GetItemValue(i).ToFloat();
                        fixGratingComputeParam.SlitList.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Text mode: ComputeResult recommends a single slit and the result goes to the list view.
        /// </summary>
        private void ComputeSingle()
        {
            SetParam();
            lv_Info.Items.Clear();

            listResData.Clear();
            (bool flag, string errorMSG, int resultFlag) = ComputeResult();
            if (flag)
            {
                ShowResult(fixGratingComputeResult);
            }
            else
            {
                if (resultFlag == 3)
                {
                    string pn = fixGratingComputeParam.PN.Split('/').FirstOrDefault();
                    string gratingStr = pn.Substring(3, 1);
                    int grating = gratingStr.ToInt();
                    var listPnFocalMap = CacheKeyConstant.listPnFocalMap.Where(w => w.Pn != fixGratingComputeParam.PN).ToList();

                    bool hasFind = false;
                    foreach (var item in listPnFocalMap)
                    {
                        string temp = item.Pn.Split('/').FirstOrDefault();
                        string gratingStrTemp = temp.Substring(3, 1);
                        int gratingTemp = gratingStrTemp.ToInt();
                        if (gratingTemp > grating)
                        {
                            fixGratingComputeResult.PN_Suggest = item.Pn;
                            hasFind = true;
                            break;
                        }
                    }

                    if (hasFind)
                    {
                        string resultStr = CacheKeyConstant.EXCEPTION_INFO_1 + " " + fixGratingComputeResult.PN_Suggest;
                        fixGratingComputeResult.ResultMsg = resultStr;
                        XtraMessageBox.Show(resultStr);
                    }
                    else
                    {
                        string resultStr = CacheKeyConstant.EXCEPTION_INFO_1 + " " + "ATP7330-810";
                        fixGratingComputeResult.ResultMsg = resultStr;
                        XtraMessageBox.Show(resultStr);
                    }
                }
                else
                {
                    XtraMessageBox.Show(errorMSG);
                }
            }
        }

        /// <summary>
        /// Returns (true, null, 0) on success. On failure it returns (false, message, flag) and
        /// sets ResultFlag: 1 when no grating fits or the choice dialog is cancelled, 3 when no
        /// catalogue slit is at or below the target slit. Each failure message falls back to ""
        /// when the constant is null.
        /// </summary>
        private Tuple<bool, string, int> ComputeResult()
        {
            fixGratingComputeResult = new FixGratingComputeResult();
            LogData("-----------------------------------------------");
            Tuple<bool, string, int> defaultResult = new Tuple<bool, string, int>(true, null, 0);
            // Worked value: for an end wavelength of 1000 this is 2 / 0.001 = 2000.
            double limitGratingLin = 2 / (fixGratingComputeParam.WaveLength_End * Math.Pow(10, -6));
            float grating = 0f;
            PnGratingMappingView pnGratingMap = null;
            List<PnGratingMappingView> pnGratingMapList = new List<PnGratingMappingView>();
            var listPnFocalGatingMap = CacheKeyConstant.listPnFocalGatingMap;
            var listPnFocalMap = CacheKeyConstant.listPnFocalMap;
            var listPnGratingMap = CacheKeyConstant.listPnGratingMap;
            // Wavelengths become decimals because the cached tables store their ranges and widths
            // as decimals.
            decimal wle = (decimal)fixGratingComputeParam.WaveLength_End;
            decimal wls = (decimal)fixGratingComputeParam.WaveLength_Start;
            string pn = fixGratingComputeParam.PN;
            // Requested width, e.g. 500 to 800 gives 300; it is matched against each grating's
            // WaveWidth.
            float wlWidth = fixGratingComputeParam.WaveLength_End - fixGratingComputeParam.WaveLength_Start;

            // Keeps gratings of the selected model whose model range covers the request and whose
            // line count has a normal range that also covers it. The reported range always starts
            // at the requested start and spans the grating's own width.
            var query = from pfm in listPnFocalMap
                        join pfgm in listPnFocalGatingMap on pfm.Pn equals pfgm.Pn
                        where pfm.StartWavelength <= wls && pfm.EndWavelength >= wle && pfm.Pn == pn && listPnGratingMap.Exists(e => e.StartWavelength_Normal <= wls && e.EndWavelength_Normal >= wle && e.GratingLine == pfgm.GratingLine)
                        select new PnGratingMappingView()
                        {
                            StartWavelength = wls,
                            EndWavelength = wls + pfgm.WaveWidth,
                            ID = pfgm.ID,
                            GratingLine = pfgm.GratingLine,
                            Pn = pfm.Pn,
                            WaveWidth = pfgm.WaveWidth
                        };

            var data = query.ToList();
            // The width is compared as a float cast to decimal, so an exact match needs equal
            // values after that conversion.
            bool existSame = data.Exists(w => w.WaveWidth == (decimal)wlWidth);
            if (existSame)
            {
                pnGratingMap = data.Where(w => w.WaveWidth == (decimal)wlWidth).FirstOrDefault();
                pnGratingMapList.Add(pnGratingMap);

            }
            else
            {
                // Without an exact match, the nearest narrower and nearest wider gratings are both
                // kept, either of which may be missing; e.g. widths 200, 400 and 800 with a
                // request of 300 give 200 and 400, and a request of 900 gives only 800.
                var less = data.Where(w => w.WaveWidth < (decimal)wlWidth).OrderByDescending(o => o.WaveWidth).FirstOrDefault();
                if (less != null)
                    pnGratingMapList.Add(less);
                var greater = data.Where(w => w.WaveWidth > (decimal)wlWidth).OrderBy(o => o.WaveWidth).FirstOrDefault();
                if (greater != null)
                    pnGratingMapList.Add(greater);
            }

            foreach (var item in pnGratingMapList)
            {
                LogData(String.Format("查找的光栅线数：{0} 起始波长：{1} 终止波长：{2} ", item.GratingLine, item.StartWavelength, item.EndWavelength));
            }

            // Two candidates only arise from the narrower/wider pair, and the user picks one in a
            // modal dialog.
            if (pnGratingMapList.Count == 2)
            {
                List<GratingOption> option = new List<GratingOption>();
                foreach (var item in pnGratingMapList)
                {
                    option.Add(new GratingOption() { Grating = item.GratingLine, StartWaveLength = item.StartWavelength, EndWaveLength = item.EndWavelength });
                }

                FixGratingSelect fixSelect = this.GetSinglePopForm<FixGratingSelect>();
                fixSelect.RefreshGrid(option);
                DialogResult result = fixSelect.ShowDialog();
                if (result == DialogResult.OK)
                {
                    decimal gratingSelect = fixSelect.SelectOption.Grating;
                    // If both candidates share a line count, the first of them is taken.
                    pnGratingMap = pnGratingMapList.Where(w => w.GratingLine == gratingSelect).FirstOrDefault();
                    grating = (float)pnGratingMap.GratingLine;
                }
                else
                {
                    fixGratingComputeResult.ResultFlag = 1;
                    fixGratingComputeResult.ResultMsg = CacheKeyConstant.EXCEPTION_INFO_2 ?? "";
                    return Tuple.Create(false, CacheKeyConstant.EXCEPTION_INFO_2 ?? "", 1);
                }
            }
            else if (pnGratingMapList.Count == 1)
            {
                pnGratingMap = pnGratingMapList[0];
                grating = (float)pnGratingMap.GratingLine;
            }
            else
            {
                // An empty candidate list means the model has no grating for this range.
                fixGratingComputeResult.ResultFlag = 1;
                fixGratingComputeResult.ResultMsg = CacheKeyConstant.EXCEPTION_INFO_3 ?? "";
                return Tuple.Create(false, CacheKeyConstant.EXCEPTION_INFO_3 ?? "", 1);
            }

            LogData(String.Format("选择的光栅线数：{0} 起始波长：{1} 终止波长：{2} ", grating, pnGratingMap.StartWavelength, pnGratingMap.EndWavelength));

            // Reaching here means the join matched at least one focal entry with this PN, so Find
            // returns an entry.
            var pnFocalMapping = CacheKeyConstant.listPnFocalMap.Find(f => f.Pn == fixGratingComputeParam.PN);
            float focalDistance = (float)pnFocalMapping.FocalDistance;
            LogData(String.Format("根据型号 {0} 查找到的焦距：{1} mm", fixGratingComputeParam.PN, focalDistance));

            // Target slit = resolution × 10⁻³ × focal distance × grating lines, rounded to 3
            // places; e.g. 0.5 × 0.001 × 100 × 600 = 30.
            double targetFlit = Math.Round(fixGratingComputeParam.Resolution_Ratio * Math.Pow(10, -3) * focalDistance * grating, 3);

            LogData(String.Format("求出 目标狭缝 {0}", targetFlit));

            // User-ticked mode: every ticked slit gets a row whatever the target, and IsPass
            // records whether it is a catalogue slit at or below the target.
            if (fixGratingComputeParam.IsLimit)
            {
                var list = CacheKeyConstant.ListFlit.Where(w => w <= targetFlit).OrderByDescending(o => o).ToList();
                fixGratingComputeResult.Grating = grating;
                fixGratingComputeResult.WaveLength_Start = (float)pnGratingMap.StartWavelength;
                fixGratingComputeResult.WaveLength_End = (float)pnGratingMap.EndWavelength;
                // Catalogue slits no wider than the target that the user also ticked; only these
                // pass.
                var newlist = list.Intersect(fixGratingComputeParam.SlitList).ToList();
                // An empty SlitList adds no rows but the run still counts as a success.
                foreach (float sugFlit in fixGratingComputeParam.SlitList)
                {
                    //计算理论波长
                    float resolutionRatio = (float)(Math.Pow(10, 3) * sugFlit / (grating * focalDistance));
                    LogData(String.Format("分辨率理论值 {0}", resolutionRatio));
                    float resolutionRatio_Start = 0f;
                    float resolutionRatio_End = 0f;
                    // The real range is the theoretical value scaled by the minimum and maximum
                    // coefficients stored for this model and slit; without a stored pair both ends
                    // stay 0.
                    if (CacheKeyConstant.listpnSlitCoeffMapping.Exists(w => w.Pn == fixGratingComputeParam.PN && w.Slit == (decimal)sugFlit))
                    {
                        var pnSlitCoeffMapping = CacheKeyConstant.listpnSlitCoeffMapping.Find(w => w.Pn == fixGratingComputeParam.PN && w.Slit == (decimal)sugFlit);
                        float minCoeff = (float)pnSlitCoeffMapping.MinCoeff;
                        float maxCoeff = (float)pnSlitCoeffMapping.MaxCoeff;
                        resolutionRatio_Start = (float)Math.Round(resolutionRatio * minCoeff, 3);
                        resolutionRatio_End = (float)Math.Round(resolutionRatio * maxCoeff, 3);
                    }

                    LogData(String.Format("实际分辨率估算  {0} {1}", resolutionRatio_Start, resolutionRatio_End));

                    var item = new SlitResolutionMapping();
                    item.Slit_Suggest = sugFlit;
                    item.Resolution_Ratio_Theory = (float)Math.Round(resolutionRatio, 3);
                    item.Resolution_Ratio_Real_Start = resolutionRatio_Start;
                    item.Resolution_Ratio_Real_End = resolutionRatio_End;
                    item.IsPass = newlist.Contains(sugFlit);
                    fixGratingComputeResult.ListSlitResolutionMapping.Add(item);
                }
            }
            else
            {
                // Recommend mode: the widest catalogue slit not exceeding the target is chosen.
                var list = CacheKeyConstant.ListFlit.Where(w => w <= targetFlit).OrderByDescending(o => o).ToList();
                if (list != null && list.Count > 0)
                {
                    float sugFlit = list[0];
                    LogData(String.Format("推荐狭缝 {0}", sugFlit));
                    //计算理论波长
                    float resolutionRatio = (float)(Math.Pow(10, 3) * sugFlit / (grating * focalDistance));
                    LogData(String.Format("分辨率理论值 {0}", resolutionRatio));
                    float resolutionRatio_Start = 0f;
                    float resolutionRatio_End = 0f;
                    if (CacheKeyConstant.listpnSlitCoeffMapping.Exists(w => w.Pn == fixGratingComputeParam.PN && w.Slit == (decimal)sugFlit))
                    {
                        var pnSlitCoeffMapping = CacheKeyConstant.listpnSlitCoeffMapping.Find(w => w.Pn == fixGratingComputeParam.PN && w.Slit == (decimal)sugFlit);
                        float minCoeff = (float)pnSlitCoeffMapping.MinCoeff;
                        float maxCoeff = (float)pnSlitCoeffMapping.MaxCoeff;
                        resolutionRatio_Start = (float)Math.Round(resolutionRatio * minCoeff, 3);
                        resolutionRatio_End = (float)Math.Round(resolutionRatio * maxCoeff, 3);
                    }

                    LogData(String.Format("实际分辨率估算  {0} {1}", resolutionRatio_Start, resolutionRatio_End));
                    fixGratingComputeResult.Grating = grating;
                    var item = new SlitResolutionMapping();
                    fixGratingComputeResult.WaveLength_Start = (float)pnGratingMap.StartWavelength;
                    fixGratingComputeResult.WaveLength_End = (float)pnGratingMap.EndWavelength;
                    item.Slit_Suggest = sugFlit;
                    item.Resolution_Ratio_Theory = (float)Math.Round(resolutionRatio, 3);
                    item.Resolution_Ratio_Real_Start = resolutionRatio_Start;
                    item.Resolution_Ratio_Real_End = resolutionRatio_End;
                    fixGratingComputeResult.ListSlitResolutionMapping.Add(item);
                }
                else
                {
                    // No catalogue slit is narrow enough; ResultMsg is left for the caller, which
                    // fills it with a suggested model.
                    fixGratingComputeResult.ResultFlag = 3;
                    return Tuple.Create(false, CacheKeyConstant.EXCEPTION_INFO_4 ?? "", 3);
                }
            }

            return defaultResult;
        }

        /// <summary>
        /// The parameter has the same name as the field and receives the field, so both refer to
        /// the current result.
        /// </summary>
        private void ShowMultiResult(FixGratingComputeResult fixGratingComputeResult)
        {
            // Flag 3 shows nothing here; the caller has already shown a message box.
            if (fixGratingComputeResult.ResultFlag == 3)
            {
            }
            else
            {
                string str = String.Format("{0}：{1}{2} ({3}：{4}nm~{5}nm)", CacheKeyConstant.SYSTEM_INFO_1, fixGratingComputeResult.Grating, CacheKeyConstant.SYSTEM_INFO_2, CacheKeyConstant.SYSTEM_INFO_3, fixGratingComputeResult.WaveLength_Start, fixGratingComputeResult.WaveLength_End);
                // The grating header goes into the label above the grid instead of the list view.
                lb_Grating.Text = str;
                listResData.Add(str);
                // Slits are sorted ascending so the grid columns and report lines run from
                // narrowest to widest.
                var list = fixGratingComputeResult.ListSlitResolutionMapping.OrderBy(o => o.Slit_Suggest).ToList();
                if (list.Count > 0)
                {
                    foreach (SlitResolutionMapping item in list)
                    {
                        str = String.Format("{0}：{1}µm", CacheKeyConstant.SYSTEM_INFO_4, item.Slit_Suggest);
                        listResData.Add(str);
                        str = String.Format("{0}：{1}nm", CacheKeyConstant.SYSTEM_INFO_5, item.Resolution_Ratio_Theory);
                        listResData.Add(str);
                        str = String.Format("{0}：{1}nm~{2}nm", CacheKeyConstant.SYSTEM_INFO_6, item.Resolution_Ratio_Real_Start, item.Resolution_Ratio_Real_End);
                        // The list view is hidden in this mode by ChangeLimit and is not cleared
                        // by ComputeMultiple.
                        lv_Info.AddItem(Color.Black, str, true);
                        listResData.Add(str);
                    }

                    GenerateGridTable(list);
                }
            }
        }

        /// <summary>
        /// Builds a read-only, unfocusable, sortable column with centred text and filtering turned
        /// off, and adds it to view_Slit; callers set its position and width.
        /// </summary>
        GridColumn CreateGridColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn()
            {
                FieldName = fieldName,
                Caption = caption
            };
            col.OptionsColumn.AllowEdit = false;
            col.OptionsColumn.AllowFocus = false;
            col.OptionsColumn.AllowSort = DefaultBoolean.True;
            col.OptionsFilter.AllowAutoFilter = false;
            col.OptionsFilter.AllowFilter = false;

            col.OptionsFilter.ImmediateUpdateAutoFilter = false;

            col.AppearanceHeader.Options.UseTextOptions = true;
            col.AppearanceCell.Options.UseTextOptions = true;

            col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

            view_Slit.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// 生成表格
        /// </summary>
        private void GenerateGridTable(List<SlitResolutionMapping> listSlitMap)
        {
            // Column field names and DataTable column names must be identical ("Info" and
            // "Slit_<width>") for the grid to bind the values; e.g. slits 10 and 25 give Info,
            // Slit_10 and Slit_25. Two equal widths would give a duplicate DataTable column name,
            // which DataTable rejects.
            view_Slit.Columns.Clear();
            string fieldName;
            string caption;
            fieldName = "Info";
            caption = CacheKeyConstant.SYSTEM_INFO_7 ?? "";
            var colTemp = CreateGridColumn(fieldName, caption);
            colTemp.VisibleIndex = 0;
            colTemp.Width = 150;
            DataTable dt = new DataTable();
            var dcTemp = new DataColumn("Info");
            dt.Columns.Add(dcTemp);
            int index = 1;
            foreach (var item in listSlitMap)
            {
                fieldName = String.Format("Slit_{0}", item.Slit_Suggest);
                caption = String.Format("{0}µm", item.Slit_Suggest);
                var colTemp2 = CreateGridColumn(fieldName, caption);
                colTemp2.VisibleIndex = index;
                index++;
                var dc = new DataColumn(fieldName);
                dt.Columns.Add(dc);
            }

            // Row 0 holds theoretical resolutions and row 1 the real ranges as "start~end"; values
            // are set after Rows.Add through the same DataRow reference.
            DataRow dr = dt.NewRow();
            dr["Info"] = (CacheKeyConstant.SYSTEM_INFO_5 ?? "");
            dt.Rows.Add(dr);
            foreach (var item in listSlitMap)
            {
                fieldName = String.Format("Slit_{0}", item.Slit_Suggest);
                dr[fieldName] = item.Resolution_Ratio_Theory;
            }
            dr = dt.NewRow();
            dr["Info"] = (CacheKeyConstant.SYSTEM_INFO_6 ?? "");
            dt.Rows.Add(dr);
            foreach (var item in listSlitMap)
            {
                fieldName = String.Format("Slit_{0}", item.Slit_Suggest);
                dr[fieldName] = String.Format("{0}~{1}", item.Resolution_Ratio_Real_Start, item.Resolution_Ratio_Real_End);
            }

            grid_Slit.DataSource = dt;
            grid_Slit.RefreshDataSource();
        }

        /// <summary>
        /// Writes the grating header and, for each slit, the slit, the theoretical resolution and
        /// the real range to the list view, separated by blank items; blanks go only to the list
        /// view, not to listResData.
        /// </summary>
        private void ShowResult(FixGratingComputeResult fixGratingComputeResult)
        {
            if (fixGratingComputeResult.ResultFlag == 3)
            {
            }
            else
            {
                string str = String.Format("{0}：{1}{2} ({3}：{4}nm~{5}nm)", CacheKeyConstant.SYSTEM_INFO_1, fixGratingComputeResult.Grating, CacheKeyConstant.SYSTEM_INFO_2, CacheKeyConstant.SYSTEM_INFO_3, fixGratingComputeResult.WaveLength_Start, fixGratingComputeResult.WaveLength_End);
                lv_Info.AddItem(Color.Black, str, false);
                lv_Info.AddItem(Color.Black, "", false);
                listResData.Add(str);

                var list = fixGratingComputeResult.ListSlitResolutionMapping;
                if (list.Count > 0)
                {
                    foreach (SlitResolutionMapping item in list)
                    {
                        str = String.Format("{0}：{1}µm", CacheKeyConstant.SYSTEM_INFO_4, item.Slit_Suggest);
                        lv_Info.AddItem(Color.Black, str, true);
                        lv_Info.AddItem(Color.Black, "", false);
                        listResData.Add(str);
                        str = String.Format("{0}：{1}nm", CacheKeyConstant.SYSTEM_INFO_5, item.Resolution_Ratio_Theory);
                        lv_Info.AddItem(Color.Black, str, false);
                        lv_Info.AddItem(Color.Black, "", false);
                        listResData.Add(str);

                        str = String.Format("{0}：{1}nm~{2}nm", CacheKeyConstant.SYSTEM_INFO_6, item.Resolution_Ratio_Real_Start, item.Resolution_Ratio_Real_End);
                        lv_Info.AddItem(Color.Black, str, true);
                        listResData.Add(str);
                    }
                }
            }
        }

        /// <summary>
        /// Lines follow the parameter object, not the editors. The limit line prints the checkbox
        /// state (!IsLimit), and the ticked slits are listed only in user-ticked mode.
        /// </summary>
        private void AddParamListStr()
        {
            listParamData.Clear();
            string str = CacheKeyConstant.SYSTEM_INFO_8 + "：" + fixGratingComputeParam.PN;
            listParamData.Add(str);
            str = String.Format("{0}：{1}nm", CacheKeyConstant.SYSTEM_INFO_9, fixGratingComputeParam.WaveLength_Start);
            listParamData.Add(str);
            str = String.Format("{0}：{1}nm", CacheKeyConstant.SYSTEM_INFO_10, fixGratingComputeParam.WaveLength_End);
            listParamData.Add(str);
            str = String.Format("{0}：{1}", CacheKeyConstant.SYSTEM_INFO_11, !fixGratingComputeParam.IsLimit);
            listParamData.Add(str);
            if (fixGratingComputeParam.IsLimit)
            {
                str = CacheKeyConstant.SYSTEM_INFO_12 + "：" + String.Join(",", fixGratingComputeParam.SlitList.Select(s => String.Format("{0}µm", s)).ToArray());
                listParamData.Add(str);
            }

            str = String.Format("{0}：{1}nm", CacheKeyConstant.SYSTEM_INFO_13, fixGratingComputeParam.Resolution_Ratio);
            listParamData.Add(str);
        }

        /// <summary>
        /// Output: parameter heading and lines, a blank line, a result heading, then either the
        /// flag-3 message or listResData. After a flag-1 failure listResData has just been cleared,
        /// so no result lines follow the heading.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            AddParamListStr();
            List<string> list = new List<string>();
            list.Add(CacheKeyConstant.SYSTEM_INFO_14 + "：");
            list.AddRange(listParamData);
            list.Add("");
            list.Add(CacheKeyConstant.SYSTEM_INFO_15 + "：");
            if (fixGratingComputeResult.ResultFlag == 3)
            {
                list.Add(fixGratingComputeResult.ResultMsg);
            }
            else
            {
                list.AddRange(listResData);
            }
            // The file name is built from the last computed PN, start and end wavelengths and
            // resolution.
            string fileName = $"{fixGratingComputeParam.PN}-{fixGratingComputeParam.WaveLength_Start}-{fixGratingComputeParam.WaveLength_End}-{fixGratingComputeParam.Resolution_Ratio}nm_参数表";
            list.Export_Data(fileName);
        }

        private void btn_Compute_Paint(object sender, PaintEventArgs e)
        {
            var topBrushColor = Color.FromArgb(100, 149, 237);
            var startBrushColor = Color.FromArgb(30, 144, 255);
            // The button face is drawn by hand from two colours and the caption comes from a
            // cached string, so the designer's text is not the one shown.
            ButtonExtention.DrawColor(e.Graphics, e.ClipRectangle, false, topBrushColor, startBrushColor);
            ButtonExtention.DrawButtonString(e.Graphics, CacheKeyConstant.SYSTEM_INFO_16 ?? "", e.ClipRectangle);
        }

        private void tb_Resolution_Ratio_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // PerformClick sends Enter down the same path as the button, including the mode
                // switch.
                btn_Compute.PerformClick();
            }
        }

        private void view_Slit_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Negative handles are not data rows and keep their default indicator; data rows
                // are numbered from 1.
                if (e.RowHandle < 0) return;
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void check_Limit_CheckedChanged(object sender, EventArgs e)
        {
            // Checking switches to recommend mode, so every ticked slit is cleared and the list
            // locked; SetParam ignores the list in that mode anyway.
            bool checkChange = (bool)check_Limit.EditValue;
            if (checkChange)
            {
                for (int i = 0; i < clb_Slit.ItemCount; i++)
                {
                    clb_Slit.SetItemCheckState(i, CheckState.Unchecked);
                }
                clb_Slit.Enabled = false;
            }
            else
            {
                clb_Slit.Enabled = true;
            }
        }

        /// <summary>
        /// Colours red the cells in every column whose slit failed IsPass; the "Info" column never
        /// matches because its name lacks the "Slit_" prefix.
        /// </summary>
        private void view_Slit_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            DataTable dt = (DataTable)grid_Slit.DataSource;
            var list = fixGratingComputeResult.ListSlitResolutionMapping;

            // Names are built with the same default float formatting as GenerateGridTable so they
            // match the column field names.
            var noPassName = list.Where(w => w.IsPass == false).Select(s => "Slit_" + s.Slit_Suggest.ToString()).ToList();
            // The loop only checks that the handle is one of the table's rows, so both rows of a
            // failing column are coloured.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (e.RowHandle == j && noPassName.Contains(e.Column.FieldName))
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void pic_PN_DoubleClick(object sender, EventArgs e)
        {
            string pnStr = cmb_Pn.EditValue?.ToString();
            var pnFocalMapping = CacheKeyConstant.listPnFocalMap.Find((f) => f.Pn == pnStr);
            // Models without a focal entry do nothing on double-click.
            if (pnFocalMapping == null)
                return;
            string fileFullPath = _userCfg.URLHead + pnFocalMapping.URL;
            // The combined string is passed to Process.Start, which opens it with the shell's
            // default handler.
            Process.Start(fileFullPath);
        }

        private void cmb_Pn_EditValueChanged(object sender, EventArgs e)
        {
            string pnStr = cmb_Pn.EditValue?.ToString();
            var pnFocalMapping = CacheKeyConstant.listPnFocalMap.Find((f) => f.Pn == pnStr);
            // With no mapping the path is just the image directory, which File.Exists reports as
            // false, so no image is loaded.
            string fileFullPath = CacheKeyConstant.Img_Dire + pnFocalMapping?.ImgName;
            // Clearing first means a model without an image shows none rather than the previous
            // model's picture; the previous image is disposed, which releases its file.
            var oldImage = pic_PN.Image;
            pic_PN.Image = null;
            oldImage?.Dispose();
            if (File.Exists(fileFullPath))
            {
                pic_PN.Image = Image.FromFile(fileFullPath);
            }
        }
    }
}

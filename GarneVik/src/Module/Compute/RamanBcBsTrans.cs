/*
 * Converts between an absolute wavelength in nm and a Raman shift in cm⁻¹ for a chosen excitation
 * wavelength, and exports the inputs and result as text. Compute reads the controls into the
 * shared parameter object, runs the conversion into the shared result object, then fills the
 * result label and the result text list. Export rebuilds the parameter text from whatever the last
 * compute stored and joins it with that result list, so it reflects the last compute, not the
 * current control values. Choosing an excitation wavelength also refreshes the conversion-rate
 * formula that the export includes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Utils;
using Common.Logger;
using Common.Localize;
using Model.Business;
using Model.Constant;
using Services.Business;
using GarneVik.Common.Extention;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Text;
using ExcelUtility;

namespace GarneVik.Module.Compute
{
    public partial class RamanBcBsTrans : Modules.Base.BaseUserControl
    {
        IComputeService _computeService;

        /// <summary>
        /// Shared state: the compute handler fills these and the display and export methods read
        /// them back; the same objects are reused for every compute.
        /// </summary>
        RamanBcBsTransResult ramanBcBsTransResult = new RamanBcBsTransResult();
        RamanBcBsTransParam ramanBcBsTransParam = new RamanBcBsTransParam();

        /// <summary>
        /// Text lines for export; the result list is cleared and refilled on each compute, the
        /// parameter list on each export.
        /// </summary>
        List<string> listParamData = new List<string>();
        List<string> listResData = new List<string>();
        public RamanBcBsTrans(IComputeService computeService,ILogger logger, ILocalize localize) : base(logger, localize)
        {
            InitializeComponent();
            _computeService = computeService;

            this.Dock = DockStyle.Fill;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            cmb_WaveLength_Ex.BindExWaveLength();
            cmb_OrgUnit.BindUnitRm();
        }

        /// <summary>
        /// Uses 1e7 to convert between nm and cm⁻¹. For a source in nm the result is the shift
        /// 1e7/laser − 1e7/value; otherwise the value is taken as a shift and turned back into a
        /// wavelength. Example with a 532 nm laser and 1000 cm⁻¹: 1e7/532 ≈ 18796.99, minus 1000 is
        /// 17796.99, and 1e7/17796.99 rounds to about 561.893 nm. Rounding to three decimals
        /// happens before the cast to float.
        /// </summary>
        private Tuple<bool, string> ComputeResult()
        {
            Tuple<bool, string> result = new Tuple<bool, string>(true, null);

            if (ramanBcBsTransParam.OrgValueUnit == "nm")
            {
                ramanBcBsTransResult.ResValue = (float)Math.Round( Math.Pow(10, 7)/ramanBcBsTransParam.WaveLength_Ex - Math.Pow(10, 7) / ramanBcBsTransParam.OrgValue, 3);
            }
            else
            {
                ramanBcBsTransResult.ResValue = (float)Math.Round(Math.Pow(10, 7) / (Math.Pow(10, 7) / ramanBcBsTransParam.WaveLength_Ex- ramanBcBsTransParam.OrgValue), 3);
            }

            // No laser, a zero wavelength, or a shift that leaves no positive wavelength gives no
            // real result, which is reported as an error.
            if (float.IsInfinity(ramanBcBsTransResult.ResValue) || float.IsNaN(ramanBcBsTransResult.ResValue)
                || (ramanBcBsTransParam.OrgValueUnit != "nm" && ramanBcBsTransResult.ResValue <= 0))
            {
                result = new Tuple<bool, string>(false, _localize.GetString("SYSTEM_EXCEPTION"));
            }

            return result;
        }
    
        /// <summary>
        /// Writes both the label and the export line; the unit in the export line comes from the
        /// parameter object, not from the argument.
        /// </summary>
        private void ShowResult(RamanBcBsTransResult ramanBcBsTransResult)
        {
            listResData.Clear();
            lb_ResValue.Text = ramanBcBsTransResult.ResValue.ToString();
            listResData.Add($@"{CacheKeyConstant.SYSTEM_INFO_18}：{ramanBcBsTransResult.ResValue} {ramanBcBsTransParam.ResValueUnit}");
        }

        private void AddParamListStr()
        {
            listParamData.Clear();
            string item = $@"{CacheKeyConstant.SYSTEM_INFO_20}：{ramanBcBsTransParam.WaveLength_Ex}";
            listParamData.Add(item);
            item = CacheKeyConstant.SYSTEM_INFO_21 + "：" + ramanBcBsTransParam.Formula;
            listParamData.Add(item);
            item = $@"{CacheKeyConstant.SYSTEM_INFO_19}：{ramanBcBsTransParam.OrgValue}{ramanBcBsTransParam.OrgValueUnit}";
            listParamData.Add(item);
        }

        private float GetCoefficient()
        {
            ramanBcBsTransParam.Coefficient = 2;

            return ramanBcBsTransParam.Coefficient;
        }
        private void btn_Compute_Click(object sender, EventArgs e)
        {
            // The unit text stored here is what ComputeResult compares against "nm" to pick the
            // direction of conversion.
            ramanBcBsTransParam.WaveLength_Ex = cmb_WaveLength_Ex.EditValue.ToFloat();
            ramanBcBsTransParam.OrgValue = tb_OrgValue.EditValue.ToFloat();
            ramanBcBsTransParam.OrgValueUnit = cmb_OrgUnit.EditValue.ToString();
            ramanBcBsTransParam.ResValueUnit = cmb_ResUnit.EditValue.ToString();

            Tuple<bool, string> result = ComputeResult();


            // The result is shown even when the check failed, so the branch below has to clear the
            // label and export line again.
            ShowResult(ramanBcBsTransResult);

            if (!result.Item1)
            {
                // A value that is not real is neither shown nor exported.
                lb_ResValue.Text = "";
                listResData.Clear();
                XtraMessageBox.Show(result.Item2);
            }
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            AddParamListStr();

            List<string> outputData = new List<string>();
            outputData.Add(CacheKeyConstant.SYSTEM_INFO_14 + "：");
            outputData.AddRange(listParamData);
            outputData.Add("");

            outputData.Add(CacheKeyConstant.SYSTEM_INFO_15 + "：");
            outputData.AddRange(listResData);

            // The file name is built from the last computed laser, value and unit, plus a fixed
            // suffix.
            string fileName = $"{ramanBcBsTransParam.WaveLength_Ex}-{ramanBcBsTransParam.OrgValue}{ramanBcBsTransParam.OrgValueUnit}_参数表";


            ExportExtention.Export_Data(outputData, fileName);
        }

        /// <summary>
        /// Paints a custom fill, border and caption over the button on every paint, using the clip
        /// rectangle as bounds.
        /// </summary>
        private void btn_Compute_Paint(object sender, PaintEventArgs e)
        {
            Color btnBackColor = Color.FromArgb(100, 149, 237);
            Color btnBorderColor = Color.FromArgb(30, 144, 255);
            ButtonExtention.DrawColor(e.Graphics, e.ClipRectangle, false, btnBackColor, btnBorderColor);
            ButtonExtention.DrawButtonString(e.Graphics, CacheKeyConstant.SYSTEM_INFO_16 ?? "", e.ClipRectangle);
        }

        /// <summary>
        /// Derives the displayed and exported formula: nm per cm⁻¹ and cm⁻¹ per nm near a 1000 cm⁻¹
        /// shift from the chosen laser.
        /// </summary>
        private void cmb_WaveLength_Ex_EditValueChanged(object sender, EventArgs e)
        {
            float laser = cmb_WaveLength_Ex.EditValue.ToFloat();
            int bc = 1000;

            LogData($@"激发波长：{laser}");

            // bc_1000 and bc_1001 are the wavelengths at shifts of 1000 and 1001 cm⁻¹, so their
            // difference is the nm one cm⁻¹ spans there; for 532 nm, about 561.893 and 561.924,
            // giving 0.032 nm.
            float bc_1000 =(float)(Math.Pow(10, 7) / (Math.Pow(10, 7) / laser - bc));

            float bc_1001 = (float)(Math.Pow(10, 7) / (Math.Pow(10, 7) / laser - (bc+1)));

            double bc_diff = Math.Abs(Math.Round(bc_1001 - bc_1000,3));

            LogData($@"bc_1000：{bc_1000} bc_1001：{bc_1001} 相差：{bc_diff} ");


            // bs_1000 is the shift back at bc_1000, about 1000 but off slightly from the float
            // cast; bs_1001 is the shift one nm further, so bs_diff is cm⁻¹ per nm, about 31.6 for
            // 532 nm.
            double bs_1000= Math.Pow(10, 7) / laser - Math.Pow(10, 7) / bc_1000;

            double bs_1001 = Math.Pow(10, 7) / laser - Math.Pow(10, 7) / (bc_1000+ 1);

            double bs_diff = Math.Abs(Math.Round(bs_1001 - bs_1000, 3));

            LogData($@"bs_1000：{bs_1000} bs_1001：{bs_1001} 相差：{bs_diff} ");

            string formula = $"1cm⁻¹ ≈ {bc_diff}nm   1nm ≈ {bs_diff}cm⁻¹";

            ramanBcBsTransParam.Formula = formula;
            lb_SolutionFormula.Text = formula;
        }

        /// <summary>
        /// Rebinds the result-unit list from the chosen source unit, so the result choices follow
        /// the source unit.
        /// </summary>
        private void cmb_OrgUnit_EditValueChanged(object sender, EventArgs e)
        {
            cmb_ResUnit.BindUnitRm(cmb_OrgUnit.EditValue.ToString());

        }
        /// <summary>
        /// Enter in the value box runs the same path as clicking Compute.
        /// </summary>
        private void tb_OrgValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_Compute.PerformClick();
            }
        }
    }
}

/*
 * Converts a value between wavelength and wavenumber units in a docked user control. A compute
 * click, or Enter in the value box, copies the value and both unit choices into the parameter
 * object and runs ComputeResult on it. It then shows the result and records one result line in
 * listResData. Choosing a source unit rebinds the result-unit list. Export builds a text list from
 * the parameter object and listResData as the last compute left them, not from the current editor
 * contents.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Logger;
using Common.Localize;
using Model.Business;
using GarneVik.Common.Extention;
using Common.Utils;
using Model.Constant;
using Services.Business;

namespace GarneVik.Module.Compute
{
    /// <summary>
    /// Keeps the last input and result in fields that the compute, show and export handlers share;
    /// each computation reuses them rather than creating new ones.
    /// </summary>
    public class HwBcBsTrans : GarneVik.Modules.Base.BaseUserControl
    {

        #region 自定义属性     
     
        private IComputeService _computeService;

        // 计算结果
        private HwBcBsTransResult hwBcBsTransResult = new HwBcBsTransResult();
        // 输入参数
        private HwBcBsTransParam hwBcBsTransParam = new HwBcBsTransParam();
        // 参数
        private List<string> listParamData = new List<string>();
        // 结果
        private List<string> listResData = new List<string>();

        #endregion


        #region 构造函数

        public HwBcBsTrans(IComputeService computeService,ILogger logger, ILocalize localize)
            : base(logger, localize)
        {
            InitializeComponent();
            _computeService = computeService;
            this.Dock = DockStyle.Fill;
        }

        #endregion


        #region 事件

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //绑定原始物理量值
            this.cmb_OrgUnit.BindUnitHw();
        }

        #endregion


        #region 实现方法

        /// <summary>
        /// 计算数值
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string> ComputeResult()
        {
            // The result is a success by default; only an infinite value turns it into a failure
            // that carries the localized message.
            Tuple<bool, string> tuResult = new Tuple<bool, string>(true, null);

            // The source unit picks the formula; any unit other than nm or µm is treated as cm⁻¹.
            if (hwBcBsTransParam.OrgValueUnit == "nm")
            {
                // Wavelength in nm to wavenumber in cm⁻¹ is 10^7 / value; for example, 500 nm
                // gives 20000 cm⁻¹. A zero input gives Infinity, not an exception, because the
                // division is done in double; it is reported as an error below.
                hwBcBsTransResult.ResValue = (float)(Math.Pow(10, 7) / hwBcBsTransParam.OrgValue);
            }
            else if (hwBcBsTransParam.OrgValueUnit == "µm")
            {
                // The µm value is first scaled to nm: 2 µm becomes 2000 nm, which gives 5000 cm⁻¹.
                hwBcBsTransResult.ResValue = (float)(Math.Pow(10, 7) / (hwBcBsTransParam.OrgValue * Math.Pow(10, 3)));
            }
            else
            {
                //cm^{-1}
                if (hwBcBsTransParam.ResValueUnit == "µm")
                {
                    // From cm⁻¹ to µm, the nm result is scaled down by a thousand: 5000 cm⁻¹ gives
                    // 2000 nm, then 2 µm.
                    hwBcBsTransResult.ResValue = (float)(Math.Pow(10, 7) / hwBcBsTransParam.OrgValue * Math.Pow(10, -3));
                }
                else
                {
                    // Any other result unit gets nm: 5000 cm⁻¹ gives 2000 nm.
                    hwBcBsTransResult.ResValue = (float)(Math.Pow(10, 7) / hwBcBsTransParam.OrgValue);
                }
            }

            // Catches both signs of infinity. This covers a zero or negative zero input, and a
            // tiny input whose finite double quotient overflows the float cast, such as 1e-40
            // giving 1e47.
            if (float.IsInfinity(hwBcBsTransResult.ResValue))
            {
                tuResult = new Tuple<bool, string>(false, _localize.GetString("SYSTEM_EXCEPTION"));
            }
        
            return tuResult;
        }

        /// <summary>
        /// 结果
        /// </summary>
        /// <param name="hwBcBsTransResult"></param>
        private void ShowResult(HwBcBsTransResult hwBcBsTransResult)
        {
            // Clearing first keeps exactly one result line, so repeated computes do not pile up
            // entries.
            this.listResData.Clear();
            lb_ResValue.Text = hwBcBsTransResult.ResValue.ToString();
            string strItem = CacheKeyConstant.SYSTEM_INFO_18 + "：" + hwBcBsTransResult.ResValue + hwBcBsTransParam.ResValueUnit;
            this.listResData.Add(strItem);
        }

        /// <summary>
        /// 添加参数数据
        /// </summary>
        private void AddParamListStr()
        {
            // Rebuilt on each export from the parameter object, which only a compute updates.
            this.listParamData.Clear();
            string strItem = CacheKeyConstant.SYSTEM_INFO_19 + "：" + hwBcBsTransParam.OrgValue + hwBcBsTransParam.OrgValueUnit;
            this.listParamData.Add(strItem);
        }

        #endregion


        #region 事件


        /// <summary>
        /// 计算事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Compute_Click(object sender, EventArgs e)
        {
            // 原始数值
            hwBcBsTransParam.OrgValue = this.tb_OrgValue.EditValue.ToFloat(0);
            // 原始数值单位
            hwBcBsTransParam.OrgValueUnit = this.cmb_OrgUnit.EditValue.ToString();
            // 目的数值单位
            this.hwBcBsTransParam.ResValueUnit = this.cmb_ResUnit.EditValue.ToString();
            //计算
            Tuple<bool, string> tuResult = this.ComputeResult();
            //结果
            ShowResult(hwBcBsTransResult);

            // ShowResult runs before this check, so a failure has to undo both the label text and
            // the stored result line.
            if (!tuResult.Item1)
            {
                // A value that is not real is neither shown nor exported.
                lb_ResValue.Text = "";
                this.listResData.Clear();
                XtraMessageBox.Show(tuResult.Item2);
            }

        }

        /// <summary>
        /// 导出事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            AddParamListStr();
            List<string> listStr = new List<string>();
            // The export has a parameter heading, the parameter line, a blank line, a result
            // heading and the result lines; there are no result lines after a failed compute or
            // before any compute.
            listStr.Add(CacheKeyConstant.SYSTEM_INFO_14 + "：");
            listStr.AddRange(listParamData);
            listStr.Add("");
            listStr.Add(CacheKeyConstant.SYSTEM_INFO_15 + "：");
            listStr.AddRange(listResData);
            // The file name comes from the last computed input, so 500 in nm yields 500nm followed
            // by the fixed suffix.
            string fileName = string.Format(@"{0}{1}_参数表", hwBcBsTransParam.OrgValue, hwBcBsTransParam.OrgValueUnit);

            listStr.Export_Data(fileName);
        }
        #endregion


        #region 按钮绘制

        /// <summary>
        /// 计算按钮绘制事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Compute_Paint(object sender, PaintEventArgs e)
        {
            Color btnBackColor = Color.FromArgb(100, 149, 237);
            Color btnBorderColor = Color.FromArgb(30, 144, 255);
            // Paints over the button face within the clip rectangle, then draws the caption; the
            // null-coalescing means a missing caption constant is drawn as an empty string.
            e.Graphics.DrawColor(e.ClipRectangle, false, btnBackColor, btnBorderColor);
            e.Graphics.DrawButtonString(CacheKeyConstant.SYSTEM_INFO_16 ?? "", e.ClipRectangle);
        }

        #endregion

        /// <summary>
        /// The result-unit choices are rebound from the newly chosen source unit each time it
        /// changes.
        /// </summary>
        private void cmb_OrgUnit_EditValueChanged(object sender, EventArgs e)
        {
            //绑定物理量值
            this.cmb_ResUnit.BindUnitHw(this.cmb_OrgUnit.EditValue.ToString());
            this.cmb_ResUnit.Refresh();
        }

        /// <summary>
        /// 文本框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_OrgValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same path as clicking compute, including its error message.
                this.btn_Compute.PerformClick();
            }
                
        }


        #region 组件设计器生成的代码

        private SimpleButton btn_Export;
        private SimpleButton btn_Compute;
        private Label lb_ResValue;
        private LookUpEdit cmb_ResUnit;
        private LookUpEdit cmb_OrgUnit;
        private Label label4;
        private SpinEdit tb_OrgValue;
        private Label label3;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; the base call disposes
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors, applies layout and text from the resource file, and wires the
        /// click, paint, key and unit-change handlers. The BeginInit and EndInit calls around the
        /// editor properties hold back their updates until all are set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HwBcBsTrans));
            this.btn_Export = new SimpleButton();
            this.btn_Compute = new SimpleButton();
            this.lb_ResValue = new Label();
            this.cmb_ResUnit = new LookUpEdit();
            this.cmb_OrgUnit = new LookUpEdit();
            this.label4 = new Label();
            this.tb_OrgValue = new SpinEdit();
            this.label3 = new Label();
            ((ISupportInitialize)(this.cmb_ResUnit.Properties)).BeginInit();
            ((ISupportInitialize)(this.cmb_OrgUnit.Properties)).BeginInit();
            ((ISupportInitialize)(this.tb_OrgValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Export
            // 
            resources.ApplyResources(this.btn_Export, "btn_Export");
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Click += new EventHandler(this.btn_Export_Click);
            // 
            // btn_Compute
            // 
            resources.ApplyResources(this.btn_Compute, "btn_Compute");
            this.btn_Compute.Name = "btn_Compute";
            this.btn_Compute.Click += new EventHandler(this.btn_Compute_Click);
            this.btn_Compute.Paint += new PaintEventHandler(this.btn_Compute_Paint);
            // 
            // lb_ResValue
            // 
            resources.ApplyResources(this.lb_ResValue, "lb_ResValue");
            this.lb_ResValue.Name = "lb_ResValue";
            // 
            // cmb_ResUnit
            // 
            resources.ApplyResources(this.cmb_ResUnit, "cmb_ResUnit");
            this.cmb_ResUnit.Name = "cmb_ResUnit";
            this.cmb_ResUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cmb_ResUnit.Properties.Buttons"))});
            this.cmb_ResUnit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmb_ResUnit.Properties.Columns"), (int)resources.GetObject("cmb_ResUnit.Properties.Columns1"), resources.GetString("cmb_ResUnit.Properties.Columns2"))});
            this.cmb_ResUnit.Properties.NullText = resources.GetString("cmb_ResUnit.Properties.NullText");
            this.cmb_ResUnit.Properties.PopupFormMinSize = new Size(20, 20);
            this.cmb_ResUnit.Properties.PopupSizeable = false;
            this.cmb_ResUnit.Properties.PopupWidth = 20;
            // 
            // cmb_OrgUnit
            // 
            resources.ApplyResources(this.cmb_OrgUnit, "cmb_OrgUnit");
            this.cmb_OrgUnit.Name = "cmb_OrgUnit";
            this.cmb_OrgUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cmb_OrgUnit.Properties.Buttons"))});
            this.cmb_OrgUnit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmb_OrgUnit.Properties.Columns"), (int)resources.GetObject("cmb_OrgUnit.Properties.Columns1"), resources.GetString("cmb_OrgUnit.Properties.Columns2"))});
            this.cmb_OrgUnit.Properties.NullText = resources.GetString("cmb_OrgUnit.Properties.NullText");
            this.cmb_OrgUnit.Properties.PopupFormMinSize = new Size(20, 20);
            this.cmb_OrgUnit.Properties.PopupSizeable = false;
            this.cmb_OrgUnit.Properties.PopupWidth = 20;
            this.cmb_OrgUnit.EditValueChanged += new EventHandler(this.cmb_OrgUnit_EditValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tb_OrgValue
            // 
            resources.ApplyResources(this.tb_OrgValue, "tb_OrgValue");
            this.tb_OrgValue.Name = "tb_OrgValue";
            this.tb_OrgValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("tb_OrgValue.Properties.Buttons"))});
            this.tb_OrgValue.KeyUp += new KeyEventHandler(this.tb_OrgValue_KeyUp);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // HwBcBsTrans
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lb_ResValue);
            this.Controls.Add(this.cmb_ResUnit);
            this.Controls.Add(this.cmb_OrgUnit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_OrgValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.btn_Compute);
            this.Name = "HwBcBsTrans";
            ((ISupportInitialize)(this.cmb_ResUnit.Properties)).EndInit();
            ((ISupportInitialize)(this.cmb_OrgUnit.Properties)).EndInit();
            ((ISupportInitialize)(this.tb_OrgValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

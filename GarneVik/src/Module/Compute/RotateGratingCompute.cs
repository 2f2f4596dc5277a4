/*
 * Computes grating and slit choices for a selected PN and a wanted resolution. Compute copies the
 * inputs into rotateGratingComputeParam, builds every grating and slit combination from the cached
 * maps, and keeps those within the resolution. It then lets the user pick one in a GratingSelect
 * dialog and shows the derived results. ShowResult writes each result line both to the list view
 * and to listResData. Export rebuilds the input lines from rotateGratingComputeParam, so it
 * reflects the last compute, not the current editor values. Changing the PN swaps the picture, and
 * double-clicking the picture opens a link built from the user config.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Localize;
using Common.Logger;
using Common.Utils;
using DevExpress.XtraEditors;
using Model;
using Model.Business;
using Model.Constant;
using Model.EntityBase;
using GarneVik.Common.Extention;
using GarneVik.Module.Base;
using Services.Business;
using Services.Configuration;

#endregion

namespace GarneVik.Module.Compute
{
    public class RotateGratingCompute : GarneVik.Modules.Base.BaseUserControl
    {
        private IComputeService _computeService;
        /// <summary>
        /// The same instance is reused on every run; ComputeResult overwrites all of its fields
        /// each time.
        /// </summary>
        private RotateGratingComputeResult rotateGratingComputeResult = new RotateGratingComputeResult();
        /// <summary>
        /// Filled only when Compute is clicked, and read by GetAllGrating, ComputeResult,
        /// AddParamListStr and the export file name.
        /// </summary>
        private RotateGratingComputeParam rotateGratingComputeParam = new RotateGratingComputeParam();
        private List<string> listParamData = new List<string>();
        private List<string> listResData = new List<string>();

        #region [ GateWay / Init]

        public RotateGratingCompute(IComputeService computeService, ILogger logger, ILocalize localize,
            IUserCfg userCfg)
            : base(logger, localize, userCfg)
        {
            InitializeComponent();

            _computeService = computeService;
            this.Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cmb_Pn.BindPnRotate();
        }

        #endregion

        #region [GateWay / Data]

        /// <summary>
        ///结果计算
        /// </summary>
        /// <param name="gratingOption"></param>
        /// <returns></returns>
        private Tuple<bool, string> ComputeResult(GratingOption gratingOption)
        {
            // Nothing in this method changes the tuple, so it is returned as success with no
            // message.
            Tuple<bool, string> rst = new Tuple<bool, string>(true, null);

            rotateGratingComputeResult.Grating = (float) gratingOption.Grating;
            rotateGratingComputeResult.Slit_Suggest = (float) gratingOption.Flit;
            rotateGratingComputeResult.Resolution_Ratio_Theory =(float)Math.Round(gratingOption.ResolRatio,3);
            // The real resolution range is 1.2 to 1.5 times the theoretical value, rounded to 3
            // places. For example, ResolRatio 0.4 gives a theory of 0.4 and a range of 0.48 to
            // 0.6.
            rotateGratingComputeResult.Resolution_Ratio_Real_Start =
                (float) Math.Round(gratingOption.ResolRatio * 1.2m,3);
            rotateGratingComputeResult.Resolution_Ratio_Real_End =
                (float) Math.Round(gratingOption.ResolRatio * 1.5m,3);

            // When no entry matches this PN and grating line, WaveWidth is 0, as on a first
            // computation, and not the previous selection's width.
            var focalGating = CacheKeyConstant.listPnFocalGatingMap.Find(f =>
                f.Pn == rotateGratingComputeParam.PN && f.GratingLine == gratingOption.Grating);
            if (focalGating != null)
            {
                rotateGratingComputeResult.WaveWidth = (float) focalGating.WaveWidth;
            }
            else
            {
                rotateGratingComputeResult.WaveWidth = 0;
            }

            return rst;
        }

        /// <summary>
        /// 输出信息
        /// </summary>
        /// <param name="rotateGratingComputeResult"></param>
        private void ShowResult(RotateGratingComputeResult rotateGratingComputeResult)
        {
            // Both are cleared so the list view and the export lines always match. The blank
            // spacer items go only to the list view, so listResData ends up with four lines.
            lv_Info.Items.Clear();
            listResData.Clear();

            var str = string.Format("{0}：{1}{2}  {3}：{4}nm",
                CacheKeyConstant.SYSTEM_INFO_1,
                rotateGratingComputeResult.Grating
                , CacheKeyConstant.SYSTEM_INFO_2,
                CacheKeyConstant.SYSTEM_INFO_17,
                rotateGratingComputeResult.WaveWidth
            );
            lv_Info.AddItem(Color.Black, str);
            lv_Info.AddItem(Color.Black, "");
            listResData.Add(str);

            str = string.Format("{0}：{1}µm", CacheKeyConstant.SYSTEM_INFO_4, rotateGratingComputeResult.Slit_Suggest);
            lv_Info.AddItem(Color.Black, str, true);
            lv_Info.AddItem(Color.Black, "");
            listResData.Add(str);
            
            str = string.Format("{0}：{1}nm", CacheKeyConstant.SYSTEM_INFO_5, rotateGratingComputeResult.Resolution_Ratio_Theory);
            lv_Info.AddItem(Color.Black, str);
            lv_Info.AddItem(Color.Black, "");
            listResData.Add(str);

            str = string.Format("{0}：{1}nm~{2}nm", CacheKeyConstant.SYSTEM_INFO_6,
                rotateGratingComputeResult.Resolution_Ratio_Real_Start,
                rotateGratingComputeResult.Resolution_Ratio_Real_End);
            lv_Info.AddItem(Color.Black, str, true);
            listResData.Add(str);
        }

        /// <summary>
        /// 增加输入列表信息
        /// </summary>
        private void AddParamListStr()
        {
            // Rebuilt on every export from the stored parameters, giving the PN line and then the
            // resolution line.
            listParamData.Clear();

            var strPn = CacheKeyConstant.SYSTEM_INFO_8 + "：" + rotateGratingComputeParam.PN;
            listParamData.Add(strPn);

            var strResolution_Ratio = string.Format("{0}：{1}nm", CacheKeyConstant.SYSTEM_INFO_13,
                rotateGratingComputeParam.Resolution_Ratio);
            listParamData.Add(strResolution_Ratio);
        }

        /// <summary>
        /// 全部可用的光栅
        /// </summary>
        /// <returns></returns>
        private List<GratingOption> GetAllGrating()
        {
            List<GratingOption> options = new List<GratingOption>();
            // Grating lines come from every PN in listPnGratingMap, not only the selected PN;
            // Distinct removes repeats.
            var allGrat= CacheKeyConstant.listPnGratingMap.Select(s => s.GratingLine).Distinct().ToList();
            var flits=CacheKeyConstant.ListFlit;
            var pn=rotateGratingComputeParam.PN;
            // Without a PN that has an entry in listPnFocalMap there is no focal distance, so no
            // option is offered.
            var pnFocal=CacheKeyConstant.listPnFocalMap.Find(f=>f.Pn==pn);
            if (pnFocal == null)
                return options;
            var ratio= rotateGratingComputeParam.Resolution_Ratio;
            foreach (var gr in allGrat)
            {
                // The wavelength range is taken from the first entry for this grating line that
                // has both normal wavelengths. When there is none, both ends stay null.
                var gratWaveLenRange=CacheKeyConstant.listPnGratingMap.Find(w=>w.GratingLine==gr
                    && w.StartWavelength_Normal.HasValue && w.EndWavelength_Normal.HasValue);
                foreach (float flit in flits)
                {
                    // The value is 1000 × slit / (grating × focal distance). For example, slit 50,
                    // grating 1200 and focal distance 100 give 50000 / 120000 ≈ 0.4167, stored as
                    // 0.417.
                    float resolRatio = (float)(Math.Pow(10, 3) * flit / ((float) gr * (float)pnFocal.FocalDistance));
                    options.Add(new GratingOption()
                    {
                        Flit = (decimal) flit,
                        Grating = gr,
                        ResolRatio = (decimal)Math.Round(resolRatio,3),
                        StartWaveLength=gratWaveLenRange?.StartWavelength_Normal,
                        EndWaveLength=gratWaveLenRange?.EndWavelength_Normal
                    });
                }
            }
            
            // Before filtering there is one option per grating and slit pair, in grating order
            // then slit order. Only options whose rounded resolution is at or below the entered
            // value are kept.
            var rst = options.Where(s => s.ResolRatio <= (decimal)ratio).ToList();
            return rst;
        }

        #endregion

        #region [GateWay/Ctrl Event]

        /// <summary>
        /// 计算
        /// </summary>
        private void btn_Compute_Click(object sender, EventArgs e)
        {
            // The list view and the export lines are cleared together, so a run that offers no
            // option or is cancelled leaves no earlier result to export.
            lv_Info.Items.Clear();
            listResData.Clear();

            // A PN that is empty or has no focal entry yields no options, so the info message
            // below is shown.
            rotateGratingComputeParam.PN = cmb_Pn.EditValue?.ToString();
            rotateGratingComputeParam.Resolution_Ratio =  tb_Resolution_Ratio.EditValue.ToFloat();
            var options = GetAllGrating();
            if (options.Count == 0)
            {
                XtraMessageBox.Show(CacheKeyConstant.EXCEPTION_INFO_5 ?? "", "INFO");
                return;
            }

            // The dialog gets the fresh option list before being shown modally, and SelectOption
            // is read only after OK.
            GratingSelect pop = this.GetSinglePopForm<GratingSelect>();
            pop.RefreshGrid(options);
            var rst = pop.ShowDialog();
            if (rst == DialogResult.OK)
            {
                var rstCompute = ComputeResult(pop.SelectOption);
                ShowResult(rotateGratingComputeResult);

                if (!rstCompute.Item1)
                {
                    XtraMessageBox.Show(rstCompute.Item2);
                }
            }
            else
            {
                // On cancel, the view and export lines were already cleared above, so no result
                // remains.
                XtraMessageBox.Show(CacheKeyConstant.EXCEPTION_INFO_6 ?? "", "INFO");
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // Before any compute, PN is null and the resolution is 0, so the file name becomes
            // "-0nm_参数表".
            AddParamListStr();
            List<string> listStr = new List<string>();

            listStr.Add(CacheKeyConstant.SYSTEM_INFO_14 + "：");
            listStr.AddRange(listParamData);

            // A blank line separates the input section from the result section.
            listStr.Add("");

            listStr.Add(CacheKeyConstant.SYSTEM_INFO_15 + "：");
            listStr.AddRange(listResData);

            // For example, PN "A1" with resolution 1.5 gives "A1-1.5nm_参数表".
            string fileName =
                $"{rotateGratingComputeParam.PN}-{rotateGratingComputeParam.Resolution_Ratio}nm_参数表";

            listStr.Export_Data(fileName);
        }

        private void btn_Compute_Paint(object sender, PaintEventArgs e)
        {
            Color btnBackColor = Color.FromArgb(100, 149, 237);
            Color btnBorderColor = Color.FromArgb(30, 144, 255);
            // On every paint the clip rectangle is filled with the custom back and border colours,
            // and then the caption is drawn over it.
            e.Graphics.DrawColor(e.ClipRectangle, false, btnBackColor, btnBorderColor);
            e.Graphics.DrawButtonString(CacheKeyConstant.SYSTEM_INFO_16 ?? "", e.ClipRectangle);
        }

        private void tb_Resolution_Ratio_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in the resolution box runs the same path as the Compute button.
                btn_Compute.PerformClick();
            }
        }

        /// <summary>
        /// 选择不同PN
        /// </summary>
        private void cmb_Pn_EditValueChanged(object sender, EventArgs e)
        {
            // With no PN chosen, or one without an entry in listPnFocalMap, no picture is shown.
            var pn= cmb_Pn.EditValue?.ToString();
            var pnFocalMapping = CacheKeyConstant.listPnFocalMap.Find(f => f.Pn == pn);
            var imgPath = CacheKeyConstant.Img_Dire+ pnFocalMapping?.ImgName;
            // Cleared first, so a PN without an image file shows no picture from the previous PN;
            // the previous image is disposed, which releases its file.
            var oldImage = pic_PN.Image;
            pic_PN.Image = null;
            oldImage?.Dispose();
            if (File.Exists(imgPath))
            {
                pic_PN.Image = Image.FromFile(imgPath);
            }
        }

        private void pic_PN_DoubleClick(object sender, EventArgs e)
        {
            var pn = cmb_Pn.EditValue?.ToString();
            var pnFocalMapping = CacheKeyConstant.listPnFocalMap.Find(f => f.Pn == pn);
            // Without a focal entry for the PN, there is no URL to open.
            if (pnFocalMapping == null)
                return;
            // The joined string is passed unchanged to Process.Start.
            var url = _userCfg.URLHead+pnFocalMapping.URL;
            Process.Start(url);
        }

        #endregion

        #region [Designer]

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_Export;
        private DevExpress.XtraEditors.SimpleButton btn_Compute;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SpinEdit tb_Resolution_Ratio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lv_Info;
        private DevExpress.XtraEditors.LookUpEdit cmb_Pn;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.PictureEdit pic_PN;
        private System.Windows.Forms.Label label8;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text and layout come from resources. Handlers are wired for the picture double-click, PN
        /// change, export, compute click and paint, and Enter in the resolution box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotateGratingCompute));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic_PN = new DevExpress.XtraEditors.PictureEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_Pn = new DevExpress.XtraEditors.LookUpEdit();
            this.btn_Export = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Compute = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Resolution_Ratio = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lv_Info = new System.Windows.Forms.ListView();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Pn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Resolution_Ratio.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.pic_PN);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmb_Pn);
            this.panel1.Controls.Add(this.btn_Export);
            this.panel1.Controls.Add(this.btn_Compute);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tb_Resolution_Ratio);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pic_PN
            // 
            resources.ApplyResources(this.pic_PN, "pic_PN");
            this.pic_PN.Name = "pic_PN";
            this.pic_PN.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pic_PN.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pic_PN.DoubleClick += new System.EventHandler(this.pic_PN_DoubleClick);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmb_Pn
            // 
            resources.ApplyResources(this.cmb_Pn, "cmb_Pn");
            this.cmb_Pn.Name = "cmb_Pn";
            this.cmb_Pn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmb_Pn.Properties.Buttons"))))});
            this.cmb_Pn.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmb_Pn.Properties.Columns"), ((int)(resources.GetObject("cmb_Pn.Properties.Columns1"))), resources.GetString("cmb_Pn.Properties.Columns2"))});
            this.cmb_Pn.Properties.NullText = resources.GetString("cmb_Pn.Properties.NullText");
            this.cmb_Pn.Properties.PopupFormMinSize = new System.Drawing.Size(20, 20);
            this.cmb_Pn.Properties.PopupSizeable = false;
            this.cmb_Pn.Properties.PopupWidth = 20;
            this.cmb_Pn.EditValueChanged += new System.EventHandler(this.cmb_Pn_EditValueChanged);
            // 
            // btn_Export
            // 
            resources.ApplyResources(this.btn_Export, "btn_Export");
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_Compute
            // 
            resources.ApplyResources(this.btn_Compute, "btn_Compute");
            this.btn_Compute.Name = "btn_Compute";
            this.btn_Compute.Click += new System.EventHandler(this.btn_Compute_Click);
            this.btn_Compute.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Compute_Paint);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tb_Resolution_Ratio
            // 
            resources.ApplyResources(this.tb_Resolution_Ratio, "tb_Resolution_Ratio");
            this.tb_Resolution_Ratio.Name = "tb_Resolution_Ratio";
            this.tb_Resolution_Ratio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tb_Resolution_Ratio.Properties.Buttons"))))});
            this.tb_Resolution_Ratio.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_Resolution_Ratio_KeyUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lv_Info
            // 
            this.lv_Info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lv_Info, "lv_Info");
            this.lv_Info.FullRowSelect = true;
            this.lv_Info.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_Info.HideSelection = false;
            this.lv_Info.Name = "lv_Info";
            this.lv_Info.UseCompatibleStateImageBehavior = false;
            this.lv_Info.View = System.Windows.Forms.View.List;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // RotateGratingCompute
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_Info);
            this.Controls.Add(this.panel1);
            this.Name = "RotateGratingCompute";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Pn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Resolution_Ratio.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

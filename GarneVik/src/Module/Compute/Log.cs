/*
 * Shows application log messages in a list and offers buttons that seed spectrometer configuration
 * and dictionary data through IComputeService. The constructor subscribes to the static
 * EventExtention.OnWriteLog event, so every LogInfo written elsewhere is appended to lv_Info, and
 * Dispose removes that subscription. The device import reads a workbook from the application
 * folder and builds grating, focal, focal-grating, slit-coefficient and model-dictionary lists in
 * memory. Only after all of them are built does it pass each list to the service. The remaining
 * buttons build fixed SYS_DIC lists under parent codes 0002 to 0005 and pass each to AddDic with
 * the same code.
 */
using GarneVik.Common.Extention;
using Services.Business;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Model.Business;
using Model.EntityBase;
using System.Reflection;
using Common.Utils;
using GarneVik.Module.Base;

namespace GarneVik.Module.Compute
{
    public class Log : GarneVik.Modules.Base.BaseUserControl
    {
        /// <summary>
        /// Receives every list built by the import handlers; it is assigned once in the
        /// constructor.
        /// </summary>
        IComputeService _computeService;

        private Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_Import;
        private DevExpress.XtraEditors.SimpleButton btn_OpenGrating;
        private DevExpress.XtraEditors.SimpleButton btn_ImportFlit;
        private DevExpress.XtraEditors.SimpleButton btn_ExWaveImport;
        private DevExpress.XtraEditors.SimpleButton btn_UnitImport;
        private DevExpress.XtraEditors.SimpleButton btn_HwUnitImport;
        private ListView lv_Info;
        private IContainer components = null;

        /// <summary>
        /// The handler is attached to a static event, so it fires for log writes from anywhere in
        /// the application until the screen is disposed.
        /// </summary>
        public Log(IComputeService computeService, global::Common.Logger.ILogger logger, global::Common.Localize.ILocalize localize)
            : base(logger, localize)
        {
            // This call must come before the subscription below, because the log handler writes
            // into lv_Info, which only exists once InitializeComponent has created it.
            InitializeComponent();

            _computeService = computeService;
            this.Dock = DockStyle.Fill;
            //绑定写日志方法
            EventExtention.OnWriteLog += EventExtention_OnWriteLog;
        }

        /// <summary>
        /// Expects args.Data to carry a LogInfo and appends its Message as one line of lv_Info.
        /// </summary>
        private void EventExtention_OnWriteLog(object sender, BaseEventArgs args)
        {
            LogInfo log = args.Data as LogInfo;
            lv_Info.AddItem(10, Color.Black, log.Message);
        }

        /// <summary>
        /// 单元测试方法
        /// </summary>
        private void ImportExcel()
        {
            // The workbook path is the application base directory plus Resource\excel\data.xlsx.
            // Tables in the returned DataSet are then looked up by sheet name.
            string baseDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            string excelPath = baseDirectory + @"Resource\excel\data.xlsx";
            var ds = ExcelUtility.Import.ToDataSet(excelPath);
            //光谱仪数据基本配置
            List<PnGratingMapping> pnGratingMappingList = new List<PnGratingMapping>();
            //光谱仪焦距配置
            List<PnFocalMapping> pnFocalMappingList = new List<PnFocalMapping>();
            //光谱仪对应光栅视场宽度
            List<PnFocalGatingMapping> pnFocalGatingMappingList = new List<PnFocalGatingMapping>();

            //组装光谱仪基本信息配置
            DataTable dt = ds.Tables["光栅"];
            // Each row of the grating sheet becomes one PnGratingMapping. The usage-band cell must
            // hold a range like "200-800", which splits on '-' into start 200 and end 800. Without
            // a hyphen, index 1 does not exist.
            foreach (DataRow dr in dt.Rows)
            {
                PnGratingMapping model = new PnGratingMapping();
                model.GratingLine = (decimal)dr["光栅线数"].ToFloat();
                model.CenterWavelength = (decimal)dr["闪耀波长/nm"].ToFloat();
                string strWave = dr["使用波段"].ToString();
                string[] waveArray = strWave.Split(new char[] { '-' });
                model.StartWavelength = (decimal)waveArray[0].ToFloat();
                model.EndWavelength = (decimal)waveArray[1].ToFloat();

                // The common band is optional. When its cell is blank, the Normal start and end
                // values keep their defaults.
                if (dr["常用波段"] != null && !string.IsNullOrEmpty(dr["常用波段"].ToString()))
                {
                    string strWaveNormal = dr["常用波段"].ToString();
                    string[] waveArray_Normal = strWaveNormal.Split(new char[] { '-' });
                    model.StartWavelength_Normal = (decimal)waveArray_Normal[0].ToFloat();
                    model.EndWavelength_Normal = (decimal)waveArray_Normal[1].ToFloat();
                }
                //计算光栅线数最大波长 2/(线数*10^(－6))=最大光谱
                model.EndWavelength_Theory = Math.Round(2 / (model.GratingLine * (decimal)Math.Pow(10, -6)));
                model.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                pnGratingMappingList.Add(model);
            }

            //组装光谱仪与焦距关系
            DataTable dtPnFocal = ds.Tables["焦距光栅映射"];
            // First pass over the focal sheet builds one PnFocalMapping per row. DataRow returns
            // DBNull for empty cells, so an empty URL or image name becomes an empty string rather
            // than null.
            foreach (DataRow dr in dtPnFocal.Rows)
            {
                PnFocalMapping model = new PnFocalMapping();
                model.Pn = dr["光谱仪型号"].ToString();
                model.FocalDistance = (decimal)dr["M1焦距（mm）"].ToFloat();
                model.FocalLen = (decimal)dr["M2焦距（mm）"].ToFloat();
                model.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                model.StartWavelength = (decimal)dr["最小波长"].ToFloat();
                model.EndWavelength = (decimal)dr["最大波长"].ToFloat();
                model.GratingType = dr["光栅类型"].ToInt();
                model.URL = dr["URL"]?.ToString();
                model.ImgName = dr["图片名称"]?.ToString();
                model.Order = dr["排序"].ToInt();
                pnFocalMappingList.Add(model);
            }

            //组装光谱仪对应光栅视场宽度
            List<string> gratingLineList = new List<string> { "50", "66.6", "75", "150", "200", "300", "400", "500", "600", "833", "900", "1200", "1800", "2400", "3600" };
            // These two variables carry state across rows of the second pass. They stay null until
            // the ATP2400 row is reached, so the sheet's row order decides which models receive
            // grating widths.
            List<PnFocalGatingMapping> baseModelList = null;
            PnFocalMapping pfmModel = null;
            // Second pass over the same sheet. The ATP2400 row is the reference: its widths are
            // read directly from columns named after each line count. Every later row gets widths
            // scaled from that reference. Rows before it only receive detector data.
            foreach (DataRow dr in dtPnFocal.Rows)
            {
                string pn = dr["光谱仪型号"].ToString().Trim();
                if ("ATP2400".Equals(pn))
                {
                    //先单独使用excel公式计算ATP2400光栅的数据预先插入
                    foreach (string line in gratingLineList)
                    {
                        // The ATP2400 row must have a column whose header exactly matches each of
                        // the 15 line-count strings, for example "66.6".
                        PnFocalGatingMapping model = GetPnFocalGatingMappingByRow(dr, line);
                        pnFocalGatingMappingList.Add(model);
                    }
                    //取得光谱仪ATP2400与光栅关系的list值
                    baseModelList = pnFocalGatingMappingList.FindAll((f) => f.Pn == "ATP2400");

                    //取得对应的光谱仪及相关数据
                    pfmModel = pnFocalMappingList.Find(f=>f.Pn == pn);
                    // Copies detector model and length onto the first focal mapping with this
                    // model name. The DetectorLen stored here later serves as the reference
                    // detector length in the scaling.
                    if (pfmModel != null)
                    {
                        pfmModel.DetectorPN = dr["探测器型号"].ToString();
                        pfmModel.DetectorLen = dr["探测器长度（mm）"].ToDecimal();
                    }
                }
                else
                {
                    if (baseModelList != null)
                    {
                        //根据光栅组装数据
                        foreach (string line in gratingLineList)
                        {
                            // pfmModel here is the ATP2400 focal mapping, not the current row's,
                            // so every scaled width is relative to the reference instrument.
                            PnFocalGatingMapping model = ComputePnFocalGatingMappingByRow(pfmModel, baseModelList, dr, line);
                            pnFocalGatingMappingList.Add(model);
                        }
                    }
                    //取得对应的光谱仪及相关数据
                    PnFocalMapping pnModel = pnFocalMappingList.Find(f => f.Pn == pn);
                    if (pnModel != null)
                    {
                        pnModel.DetectorPN = dr["探测器型号"].ToString();
                        pnModel.DetectorLen = dr["探测器长度（mm）"].ToDecimal();
                    }
                }
            }
            //组装光谱仪型号字典数据
            List<SYS_DIC> dicList = new List<SYS_DIC>();
            // One SYS_DIC entry is added per focal mapping under parent 0001, keeping the sheet's
            // sort order, with the grating type stored as text in Remark.
            for (int i = 0; i < pnFocalMappingList.Count; i++)
            {
                string pn = pnFocalMappingList[i].Pn;
                int gratingType = pnFocalMappingList[i].GratingType;
                int order = pnFocalMappingList[i].Order;
                dicList.Add(new SYS_DIC()
                {
                    Name = pn,
                    CH_Name = pn,
                    ParentID = "0001",
                    Order = order,
                    Remark = gratingType.ToString(),
                    CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                    EN_Name = pn
                });
            }
            //组装光谱仪对应狭缝系数
            DataTable dtPnSlitCoeff = ds.Tables["型号狭缝系数映射"];
            List<PnSlitCoeffMapping> pnSlitCoeffMappingList = new List<PnSlitCoeffMapping>();
            // Every column except the model column is decoded from its header. The first character
            // selects the max (大) or min coefficient, and the text between the first "(" and ")"
            // with "um" removed is the slit width. For "大(50um)", start is 2, end is 6, length is
            // 4, giving "50um" and then 50. Each such header must contain both parentheses.
            foreach (DataRow dr in dtPnSlitCoeff.Rows)
            {
                string pn = dr["型号"].ToString().Trim();
                foreach (DataColumn dc in dtPnSlitCoeff.Columns)
                {
                    if (dc.ColumnName.Trim() != "型号")
                    {
                        string bigOrSmall = dc.ColumnName.Substring(0, 1);
                        int startIndex = dc.ColumnName.IndexOf("(") + 1;
                        int endIndex = dc.ColumnName.IndexOf(")");
                        int length = endIndex - startIndex;
                        string slit = dc.ColumnName.Substring(startIndex, length).Replace("um", "");
                        decimal slitNum = slit.ToDecimal();
                        if (bigOrSmall.Equals("大"))
                        {
                            // Records are keyed by model and slit, so the max and min columns for
                            // the same slit merge into one PnSlitCoeffMapping whichever column
                            // comes first.
                            bool isExists = pnSlitCoeffMappingList.Exists(e => e.Pn == pn && e.Slit == slitNum);
                            if (isExists)
                            {
                                PnSlitCoeffMapping model = pnSlitCoeffMappingList.Find(f => f.Pn == pn && f.Slit == slitNum);
                                model.MaxCoeff = dr[dc].ToDecimal();
                            }
                            else
                            {
                                PnSlitCoeffMapping model = new PnSlitCoeffMapping();
                                model.Pn = pn;
                                model.MaxCoeff = dr[dc].ToDecimal();
                                model.Slit = slitNum;
                                model.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                pnSlitCoeffMappingList.Add(model);
                            }
                        }
                        else
                        {
                            // Any header not starting with 大 is treated as the min coefficient.
                            bool isExists = pnSlitCoeffMappingList.Exists(e => e.Pn == pn && e.Slit == slitNum);
                            if (isExists)
                            {
                                PnSlitCoeffMapping model = pnSlitCoeffMappingList.Find(f => f.Pn == pn && f.Slit == slitNum);
                                model.MinCoeff = dr[dc].ToDecimal();
                            }
                            else
                            {
                                PnSlitCoeffMapping model = new PnSlitCoeffMapping();
                                model.Pn = pn;
                                model.MinCoeff = dr[dc].ToDecimal();
                                model.Slit = slitNum;
                                model.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                                pnSlitCoeffMappingList.Add(model);
                            }
                        }
                    }
                }
            }

            // All lists are complete before the first service call, so an exception while parsing
            // any sheet means nothing reaches the service.
            _computeService.AddDic(dicList, "0001");
            _computeService.AddPnFocalMapping(pnFocalMappingList);
            _computeService.AddPnSlitCoeffMapping(pnSlitCoeffMappingList);
            _computeService.AddPnGratingMapping(pnGratingMappingList);
            _computeService.AddPnFocalGatingMapping(pnFocalGatingMappingList);
        }


        /// <summary>
        /// 根据光谱仪基础数据与row组装数据
        /// </summary>
        /// <param name="pfmModel">光谱仪基础数据</param>
        /// <param name="baseModelList">光栅基础数据</param>
        /// <param name="row">Excel当前行的数据</param>
        private PnFocalGatingMapping ComputePnFocalGatingMappingByRow(PnFocalMapping pfmModel, List<PnFocalGatingMapping> baseModelList, DataRow row, string gratingLine)
        {
            // Scales the reference width by baseWidth × refM2Focal × rowDetectorLen /
            // (refDetectorLen × rowM2Focal). Example: 120 × 300 × 28 / (14 × 600) = 120. When
            // either divisor is zero, WaveWidth keeps its default.
            PnFocalGatingMapping model = new PnFocalGatingMapping();
            model.Pn = row["光谱仪型号"].ToString().Trim();
            // With no reference data, the returned model carries only Pn.
            if (pfmModel != null && baseModelList != null)
            {
                // The same line-count string was used to build the reference rows, so the parsed
                // decimal equals a reference GratingLine.
                decimal gratingLineF = gratingLine.ToDecimal();
                model.GratingLine = gratingLineF;
                //取得对应栅数的光栅宽度值
                decimal baseWaveWidth = baseModelList.Find(f => f.GratingLine == gratingLineF).WaveWidth;
                //获取对应光栅与焦距的所有的projection_focal_length
                decimal focalLen = pfmModel.FocalLen;//保证焦距全为m2焦距
                // y_dim is the current row's detector length. CCD_y_dim is the reference
                // instrument's detector length, copied earlier from the ATP2400 row.
                decimal y_dim = row["探测器长度（mm）"].ToDecimal();
                decimal CCD_y_dim = pfmModel.DetectorLen;
                decimal focalLenM2 = row["M2焦距（mm）"].ToDecimal();
                if (CCD_y_dim != 0 && focalLenM2 != 0)
                {
                    var calVal = baseWaveWidth * focalLen * y_dim / (CCD_y_dim * focalLenM2);
                    model.WaveWidth = Math.Round(calVal);
                }
                model.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            }
            return model;
        }

        /// <summary>
        /// excel基础数据转换成系统的数据模型
        /// </summary>
        /// <param name="row"></param>
        /// <param name="gratingLine"></param>
        /// <returns></returns>
        private PnFocalGatingMapping GetPnFocalGatingMappingByRow(DataRow row, string gratingLine)
        {
            PnFocalGatingMapping model = new PnFocalGatingMapping();
            model.Pn = row["光谱仪型号"].ToString().Trim();
            model.GratingLine = gratingLine.ToDecimal();
            // Reads the cell under the column headed by the line-count text, so the width comes
            // straight from the sheet without calculation.
            model.WaveWidth = Convert.ToDecimal(row[gratingLine]);
            model.CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            return model;
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            ImportExcel();
        }

        //打开光栅选择
        private void btn_OpenGrating_Click(object sender, EventArgs e)
        {
            List<GratingOption> list = new List<GratingOption>();
            // The selection form is refreshed with an empty option list, then shown modally, so
            // this handler blocks until the form closes.
            GratingSelect popupForm = this.GetSinglePopForm<GratingSelect>();
            popupForm.RefreshGrid(list);
            popupForm.ShowDialog();
        }

        //导入狭缝数据
        private void btn_ImportFlit_Click(object sender, EventArgs e)
        {
            // Slit widths become SYS_DIC entries under parent 0005. Name is the float's text, for
            // example "5", and Order is the 1-based list position.
            List<float> flitList = new List<float> { 5, 10, 25, 50, 100, 200, 300, 500 };
            List<SYS_DIC> dicList = new List<SYS_DIC>();
            for (int i = 0; i < flitList.Count; i++)
            {
                dicList.Add(new SYS_DIC()
                {
                    Name = flitList[i].ToString(),
                    CH_Name = flitList[i].ToString(),
                    ParentID = "0005",
                    Remark = "slit",
                    Order = i + 1,
                    CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                    EN_Name = flitList[i].ToString()
                });
            }
            _computeService.AddDic(dicList, "0005");
        }

        private void btn_ExWaveImport_Click(object sender, EventArgs e)
        {
            // Excitation wavelengths are stored under parent 0002 with Remark "ex". Order follows
            // list position, 1 to 5.
            List<float> exWaveList = new List<float> { 266, 532, 633, 785, 1064 };
            List<SYS_DIC> dicList = new List<SYS_DIC>();

            for (int i = 0; i < exWaveList.Count; i++)
            {
                dicList.Add(new SYS_DIC()
                {
                    Name = exWaveList[i].ToString(),
                    CH_Name = exWaveList[i].ToString(),
                    ParentID = "0002",
                    Remark = "ex",
                    Order = i + 1,
                    CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                    EN_Name = exWaveList[i].ToString()
                });
            }
            _computeService.AddDic(dicList, "0002");
        }

        //拉曼谱单位
        private void btn_UnitImport_Click(object sender, EventArgs e)
        {
            // Raman units are stored under parent 0003 with Remark "lm", in the order nm then
            // cm⁻¹.
            List<string> unitList = new List<string> { "nm", "cm⁻¹" };
            List<SYS_DIC> dicList = new List<SYS_DIC>();
            string parentId = "0003";
            for (int i = 0; i < unitList.Count; i++)
            {
                dicList.Add(new SYS_DIC()
                {
                    Name = unitList[i],
                    CH_Name = unitList[i],
                    ParentID = parentId,
                    Remark = "lm",
                    Order = i + 1,
                    CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                    EN_Name = unitList[i]
                });
            }
            _computeService.AddDic(dicList, parentId);
        }

        //红外谱单位
        private void btn_HwUnitImport_Click(object sender, EventArgs e)
        {
            // Infrared units are stored under parent 0004 with Remark "hw", with Order 1 to 3 in
            // list order.
            List<string> unitList = new List<string> { "µm", "nm", "cm⁻¹" };
            List<SYS_DIC> dicList = new List<SYS_DIC>();
            string parentId = "0004";
            for (int i = 0; i < unitList.Count; i++)
            {
                dicList.Add(new SYS_DIC()
                {
                    Name = unitList[i],
                    CH_Name = unitList[i],
                    ParentID = parentId,
                    Remark = "hw",
                    Order = i + 1,
                    CreateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                    EN_Name = unitList[i]
                });
            }
            _computeService.AddDic(dicList, parentId);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The static event holds a reference to this control through its handler.
            // Unsubscribing stops log writes from reaching a disposed list view and lets the
            // control be collected.
            if (disposing)
            {
                EventExtention.OnWriteLog -= EventExtention_OnWriteLog;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a bottom-docked panel of six import buttons, wires each Click to its handler, and
        /// fills the remaining area with the list-mode lv_Info.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btn_HwUnitImport = new DevExpress.XtraEditors.SimpleButton();
            this.btn_UnitImport = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ExWaveImport = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ImportFlit = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OpenGrating = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Import = new DevExpress.XtraEditors.SimpleButton();
            this.lv_Info = new ListView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_HwUnitImport);
            this.panel1.Controls.Add(this.btn_UnitImport);
            this.panel1.Controls.Add(this.btn_ExWaveImport);
            this.panel1.Controls.Add(this.btn_ImportFlit);
            this.panel1.Controls.Add(this.btn_OpenGrating);
            this.panel1.Controls.Add(this.btn_Import);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 355);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(647, 88);
            this.panel1.TabIndex = 1;
            // 
            // btn_HwUnitImport
            // 
            this.btn_HwUnitImport.Location = new Point(16, 51);
            this.btn_HwUnitImport.Name = "btn_HwUnitImport";
            this.btn_HwUnitImport.Size = new Size(123, 23);
            this.btn_HwUnitImport.TabIndex = 5;
            this.btn_HwUnitImport.Text = "红外单位数据导入";
            this.btn_HwUnitImport.Click += new EventHandler(this.btn_HwUnitImport_Click);
            // 
            // btn_UnitImport
            // 
            this.btn_UnitImport.Location = new Point(521, 11);
            this.btn_UnitImport.Name = "btn_UnitImport";
            this.btn_UnitImport.Size = new Size(123, 23);
            this.btn_UnitImport.TabIndex = 4;
            this.btn_UnitImport.Text = "拉曼单位数据导入";
            this.btn_UnitImport.Click += new EventHandler(this.btn_UnitImport_Click);
            // 
            // btn_ExWaveImport
            // 
            this.btn_ExWaveImport.Location = new Point(381, 11);
            this.btn_ExWaveImport.Name = "btn_ExWaveImport";
            this.btn_ExWaveImport.Size = new Size(123, 23);
            this.btn_ExWaveImport.TabIndex = 3;
            this.btn_ExWaveImport.Text = "激发波长数据导入";
            this.btn_ExWaveImport.Click += new EventHandler(this.btn_ExWaveImport_Click);
            // 
            // btn_ImportFlit
            // 
            this.btn_ImportFlit.Location = new Point(265, 11);
            this.btn_ImportFlit.Name = "btn_ImportFlit";
            this.btn_ImportFlit.Size = new Size(98, 23);
            this.btn_ImportFlit.TabIndex = 2;
            this.btn_ImportFlit.Text = "狭缝数据导入";
            this.btn_ImportFlit.Click += new EventHandler(this.btn_ImportFlit_Click);
            // 
            // btn_OpenGrating
            // 
            this.btn_OpenGrating.Location = new Point(16, 11);
            this.btn_OpenGrating.Name = "btn_OpenGrating";
            this.btn_OpenGrating.Size = new Size(98, 23);
            this.btn_OpenGrating.TabIndex = 1;
            this.btn_OpenGrating.Text = "打开光栅选择";
            this.btn_OpenGrating.Click += new EventHandler(this.btn_OpenGrating_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new Point(132, 11);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new Size(118, 23);
            this.btn_Import.TabIndex = 0;
            this.btn_Import.Text = "设备数据导入";
            this.btn_Import.Click += new EventHandler(this.btn_Import_Click);
            // 
            // lv_Info
            // 
            this.lv_Info.BorderStyle = BorderStyle.FixedSingle;
            this.lv_Info.Dock = DockStyle.Fill;
            this.lv_Info.FullRowSelect = true;
            this.lv_Info.HeaderStyle = ColumnHeaderStyle.None;
            this.lv_Info.HideSelection = false;
            this.lv_Info.Location = new Point(0, 0);
            this.lv_Info.Name = "lv_Info";
            this.lv_Info.Size = new Size(647, 355);
            this.lv_Info.TabIndex = 2;
            this.lv_Info.UseCompatibleStateImageBehavior = false;
            this.lv_Info.View = View.List;
            // 
            // Log
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lv_Info);
            this.Controls.Add(this.panel1);
            this.Name = "Log";
            this.Size = new Size(647, 443);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

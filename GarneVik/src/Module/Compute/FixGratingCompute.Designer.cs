namespace GarneVik.Module.Compute
{
    partial class FixGratingCompute
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixGratingCompute));
            this.lv_Info = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic_PN = new DevExpress.XtraEditors.PictureEdit();
            this.clb_Slit = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.check_Limit = new DevExpress.XtraEditors.CheckEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_Pn = new DevExpress.XtraEditors.LookUpEdit();
            this.btn_Export = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Compute = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_WaveLength_Start = new DevExpress.XtraEditors.SpinEdit();
            this.tb_Resolution_Ratio = new DevExpress.XtraEditors.SpinEdit();
            this.tb_WaveLength_End = new DevExpress.XtraEditors.SpinEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pn_Info = new DevExpress.XtraEditors.PanelControl();
            this.grid_Slit = new DevExpress.XtraGrid.GridControl();
            this.view_Slit = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lb_Grating = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clb_Slit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Limit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Pn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_WaveLength_Start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Resolution_Ratio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_WaveLength_End.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pn_Info)).BeginInit();
            this.pn_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Slit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_Slit)).BeginInit();
            this.SuspendLayout();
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
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.pic_PN);
            this.panel1.Controls.Add(this.clb_Slit);
            this.panel1.Controls.Add(this.check_Limit);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmb_Pn);
            this.panel1.Controls.Add(this.btn_Export);
            this.panel1.Controls.Add(this.btn_Compute);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tb_WaveLength_Start);
            this.panel1.Controls.Add(this.tb_Resolution_Ratio);
            this.panel1.Controls.Add(this.tb_WaveLength_End);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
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
            // clb_Slit
            // 
            this.clb_Slit.CheckOnClick = true;
            resources.ApplyResources(this.clb_Slit, "clb_Slit");
            this.clb_Slit.MultiColumn = true;
            this.clb_Slit.Name = "clb_Slit";
            // 
            // check_Limit
            // 
            resources.ApplyResources(this.check_Limit, "check_Limit");
            this.check_Limit.Name = "check_Limit";
            this.check_Limit.Properties.Caption = resources.GetString("check_Limit.Properties.Caption");
            this.check_Limit.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("check_Limit.Properties.GlyphAlignment")));
            this.check_Limit.CheckedChanged += new System.EventHandler(this.check_Limit_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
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
            // tb_WaveLength_Start
            // 
            resources.ApplyResources(this.tb_WaveLength_Start, "tb_WaveLength_Start");
            this.tb_WaveLength_Start.Name = "tb_WaveLength_Start";
            this.tb_WaveLength_Start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tb_WaveLength_Start.Properties.Buttons"))))});
            // 
            // tb_Resolution_Ratio
            // 
            resources.ApplyResources(this.tb_Resolution_Ratio, "tb_Resolution_Ratio");
            this.tb_Resolution_Ratio.Name = "tb_Resolution_Ratio";
            this.tb_Resolution_Ratio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tb_Resolution_Ratio.Properties.Buttons"))))});
            this.tb_Resolution_Ratio.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_Resolution_Ratio_KeyUp);
            // 
            // tb_WaveLength_End
            // 
            resources.ApplyResources(this.tb_WaveLength_End, "tb_WaveLength_End");
            this.tb_WaveLength_End.Name = "tb_WaveLength_End";
            this.tb_WaveLength_End.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tb_WaveLength_End.Properties.Buttons"))))});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pn_Info
            // 
            this.pn_Info.Controls.Add(this.grid_Slit);
            this.pn_Info.Controls.Add(this.lb_Grating);
            resources.ApplyResources(this.pn_Info, "pn_Info");
            this.pn_Info.Name = "pn_Info";
            // 
            // grid_Slit
            // 
            resources.ApplyResources(this.grid_Slit, "grid_Slit");
            this.grid_Slit.MainView = this.view_Slit;
            this.grid_Slit.Name = "grid_Slit";
            this.grid_Slit.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.view_Slit});
            // 
            // view_Slit
            // 
            this.view_Slit.GridControl = this.grid_Slit;
            this.view_Slit.IndicatorWidth = 40;
            this.view_Slit.Name = "view_Slit";
            this.view_Slit.OptionsView.ShowGroupPanel = false;
            this.view_Slit.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.view_Slit_CustomDrawRowIndicator);
            this.view_Slit.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.view_Slit_RowCellStyle);
            // 
            // lb_Grating
            // 
            resources.ApplyResources(this.lb_Grating, "lb_Grating");
            this.lb_Grating.Name = "lb_Grating";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // FixGratingCompute
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pn_Info);
            this.Controls.Add(this.lv_Info);
            this.Controls.Add(this.panel1);
            this.Name = "FixGratingCompute";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clb_Slit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Limit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Pn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_WaveLength_Start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Resolution_Ratio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_WaveLength_End.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pn_Info)).EndInit();
            this.pn_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_Slit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_Slit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit tb_WaveLength_Start;
        private DevExpress.XtraEditors.SpinEdit tb_WaveLength_End;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SpinEdit tb_Resolution_Ratio;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_Compute;
        private System.Windows.Forms.ListView lv_Info;
        private DevExpress.XtraEditors.SimpleButton btn_Export;
        private DevExpress.XtraEditors.LookUpEdit cmb_Pn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.CheckEdit check_Limit;
        private DevExpress.XtraEditors.CheckedListBoxControl clb_Slit;
        private DevExpress.XtraEditors.PanelControl pn_Info;
        private System.Windows.Forms.Label lb_Grating;
        private DevExpress.XtraGrid.GridControl grid_Slit;
        private DevExpress.XtraGrid.Views.Grid.GridView view_Slit;
        private DevExpress.XtraEditors.PictureEdit pic_PN;
        private System.Windows.Forms.Label label8;
    }
}

namespace GarneVik.Module.Compute
{
    partial class RamanBcBsTrans
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RamanBcBsTrans));
            this.btn_Export = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Compute = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_OrgValue = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_SolutionFormula = new System.Windows.Forms.Label();
            this.cmb_WaveLength_Ex = new DevExpress.XtraEditors.LookUpEdit();
            this.cmb_OrgUnit = new DevExpress.XtraEditors.LookUpEdit();
            this.cmb_ResUnit = new DevExpress.XtraEditors.LookUpEdit();
            this.lb_ResValue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tb_OrgValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_WaveLength_Ex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_OrgUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_ResUnit.Properties)).BeginInit();
            this.SuspendLayout();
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
            // tb_OrgValue
            // 
            resources.ApplyResources(this.tb_OrgValue, "tb_OrgValue");
            this.tb_OrgValue.Name = "tb_OrgValue";
            this.tb_OrgValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tb_OrgValue.Properties.Buttons"))))});
            this.tb_OrgValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_OrgValue_KeyUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lb_SolutionFormula
            // 
            resources.ApplyResources(this.lb_SolutionFormula, "lb_SolutionFormula");
            this.lb_SolutionFormula.Name = "lb_SolutionFormula";
            // 
            // cmb_WaveLength_Ex
            // 
            resources.ApplyResources(this.cmb_WaveLength_Ex, "cmb_WaveLength_Ex");
            this.cmb_WaveLength_Ex.Name = "cmb_WaveLength_Ex";
            this.cmb_WaveLength_Ex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmb_WaveLength_Ex.Properties.Buttons"))))});
            this.cmb_WaveLength_Ex.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmb_WaveLength_Ex.Properties.Columns"), ((int)(resources.GetObject("cmb_WaveLength_Ex.Properties.Columns1"))), resources.GetString("cmb_WaveLength_Ex.Properties.Columns2"))});
            this.cmb_WaveLength_Ex.Properties.NullText = resources.GetString("cmb_WaveLength_Ex.Properties.NullText");
            this.cmb_WaveLength_Ex.Properties.PopupFormMinSize = new System.Drawing.Size(20, 20);
            this.cmb_WaveLength_Ex.Properties.PopupSizeable = false;
            this.cmb_WaveLength_Ex.Properties.PopupWidth = 20;
            this.cmb_WaveLength_Ex.EditValueChanged += new System.EventHandler(this.cmb_WaveLength_Ex_EditValueChanged);
            // 
            // cmb_OrgUnit
            // 
            resources.ApplyResources(this.cmb_OrgUnit, "cmb_OrgUnit");
            this.cmb_OrgUnit.Name = "cmb_OrgUnit";
            this.cmb_OrgUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmb_OrgUnit.Properties.Buttons"))))});
            this.cmb_OrgUnit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmb_OrgUnit.Properties.Columns"), ((int)(resources.GetObject("cmb_OrgUnit.Properties.Columns1"))), resources.GetString("cmb_OrgUnit.Properties.Columns2"))});
            this.cmb_OrgUnit.Properties.NullText = resources.GetString("cmb_OrgUnit.Properties.NullText");
            this.cmb_OrgUnit.Properties.PopupFormMinSize = new System.Drawing.Size(20, 20);
            this.cmb_OrgUnit.Properties.PopupSizeable = false;
            this.cmb_OrgUnit.Properties.PopupWidth = 20;
            this.cmb_OrgUnit.EditValueChanged += new System.EventHandler(this.cmb_OrgUnit_EditValueChanged);
            // 
            // cmb_ResUnit
            // 
            resources.ApplyResources(this.cmb_ResUnit, "cmb_ResUnit");
            this.cmb_ResUnit.Name = "cmb_ResUnit";
            this.cmb_ResUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmb_ResUnit.Properties.Buttons"))))});
            this.cmb_ResUnit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmb_ResUnit.Properties.Columns"), ((int)(resources.GetObject("cmb_ResUnit.Properties.Columns1"))), resources.GetString("cmb_ResUnit.Properties.Columns2"))});
            this.cmb_ResUnit.Properties.NullText = resources.GetString("cmb_ResUnit.Properties.NullText");
            this.cmb_ResUnit.Properties.PopupFormMinSize = new System.Drawing.Size(20, 20);
            this.cmb_ResUnit.Properties.PopupSizeable = false;
            this.cmb_ResUnit.Properties.PopupWidth = 20;
            // 
            // lb_ResValue
            // 
            resources.ApplyResources(this.lb_ResValue, "lb_ResValue");
            this.lb_ResValue.Name = "lb_ResValue";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // RamanBcBsTrans
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lb_ResValue);
            this.Controls.Add(this.cmb_ResUnit);
            this.Controls.Add(this.cmb_OrgUnit);
            this.Controls.Add(this.cmb_WaveLength_Ex);
            this.Controls.Add(this.lb_SolutionFormula);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_Export);
            this.Controls.Add(this.btn_Compute);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_OrgValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "RamanBcBsTrans";
            ((System.ComponentModel.ISupportInitialize)(this.tb_OrgValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_WaveLength_Ex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_OrgUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_ResUnit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btn_Export;
        private DevExpress.XtraEditors.SimpleButton btn_Compute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SpinEdit tb_OrgValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_SolutionFormula;
        private DevExpress.XtraEditors.LookUpEdit cmb_WaveLength_Ex;
        private DevExpress.XtraEditors.LookUpEdit cmb_OrgUnit;
        private DevExpress.XtraEditors.LookUpEdit cmb_ResUnit;
        private System.Windows.Forms.Label lb_ResValue;
        private System.Windows.Forms.Label label7;
    }
}

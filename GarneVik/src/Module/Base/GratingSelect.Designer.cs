namespace GarneVik.Module.Base
{
    partial class GratingSelect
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GratingSelect));
            this.grid_Grating = new DevExpress.XtraGrid.GridControl();
            this.view_Grating = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_Grating = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_Flit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_ResolRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_StartWaveLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_EndWaveLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Confirm = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Grating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_Grating)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid_Grating
            // 
            resources.ApplyResources(this.grid_Grating, "grid_Grating");
            this.grid_Grating.MainView = this.view_Grating;
            this.grid_Grating.Name = "grid_Grating";
            this.grid_Grating.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.view_Grating});
            this.grid_Grating.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grid_Grating_KeyUp);
            this.grid_Grating.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_Grating_MouseDoubleClick);
            // 
            // view_Grating
            // 
            this.view_Grating.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_Grating,
            this.col_Flit,
            this.col_ResolRatio,
            this.col_StartWaveLength,
            this.col_EndWaveLength});
            this.view_Grating.GridControl = this.grid_Grating;
            this.view_Grating.IndicatorWidth = 40;
            this.view_Grating.Name = "view_Grating";
            this.view_Grating.OptionsView.ShowGroupPanel = false;
            this.view_Grating.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.view_Grating_CustomDrawRowIndicator);
            // 
            // col_Grating
            // 
            this.col_Grating.AppearanceCell.Options.UseTextOptions = true;
            this.col_Grating.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_Grating.AppearanceHeader.Options.UseTextOptions = true;
            this.col_Grating.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.col_Grating, "col_Grating");
            this.col_Grating.FieldName = "Grating";
            this.col_Grating.Name = "col_Grating";
            this.col_Grating.OptionsColumn.AllowEdit = false;
            this.col_Grating.OptionsColumn.AllowFocus = false;
            // 
            // col_Flit
            // 
            this.col_Flit.AppearanceCell.Options.UseTextOptions = true;
            this.col_Flit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_Flit.AppearanceHeader.Options.UseTextOptions = true;
            this.col_Flit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.col_Flit, "col_Flit");
            this.col_Flit.FieldName = "Flit";
            this.col_Flit.Name = "col_Flit";
            this.col_Flit.OptionsColumn.AllowEdit = false;
            this.col_Flit.OptionsColumn.AllowFocus = false;
            // 
            // col_ResolRatio
            // 
            this.col_ResolRatio.AppearanceCell.Options.UseTextOptions = true;
            this.col_ResolRatio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_ResolRatio.AppearanceHeader.Options.UseTextOptions = true;
            this.col_ResolRatio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.col_ResolRatio, "col_ResolRatio");
            this.col_ResolRatio.FieldName = "ResolRatio";
            this.col_ResolRatio.Name = "col_ResolRatio";
            this.col_ResolRatio.OptionsColumn.AllowEdit = false;
            this.col_ResolRatio.OptionsColumn.AllowFocus = false;
            // 
            // col_StartWaveLength
            // 
            this.col_StartWaveLength.AppearanceCell.Options.UseTextOptions = true;
            this.col_StartWaveLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_StartWaveLength.AppearanceHeader.Options.UseTextOptions = true;
            this.col_StartWaveLength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.col_StartWaveLength, "col_StartWaveLength");
            this.col_StartWaveLength.FieldName = "StartWaveLength";
            this.col_StartWaveLength.Name = "col_StartWaveLength";
            this.col_StartWaveLength.OptionsColumn.AllowEdit = false;
            this.col_StartWaveLength.OptionsColumn.AllowFocus = false;
            // 
            // col_EndWaveLength
            // 
            this.col_EndWaveLength.AppearanceCell.Options.UseTextOptions = true;
            this.col_EndWaveLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_EndWaveLength.AppearanceHeader.Options.UseTextOptions = true;
            this.col_EndWaveLength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.col_EndWaveLength, "col_EndWaveLength");
            this.col_EndWaveLength.FieldName = "EndWaveLength";
            this.col_EndWaveLength.Name = "col_EndWaveLength";
            this.col_EndWaveLength.OptionsColumn.AllowEdit = false;
            this.col_EndWaveLength.OptionsColumn.AllowFocus = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Confirm);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btn_Confirm
            // 
            resources.ApplyResources(this.btn_Confirm, "btn_Confirm");
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // GratingSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid_Grating);
            this.Controls.Add(this.panel1);
            this.Name = "GratingSelect";
            ((System.ComponentModel.ISupportInitialize)(this.grid_Grating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_Grating)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grid_Grating;
        private DevExpress.XtraGrid.Views.Grid.GridView view_Grating;
        private DevExpress.XtraGrid.Columns.GridColumn col_Grating;
        private DevExpress.XtraGrid.Columns.GridColumn col_StartWaveLength;
        private DevExpress.XtraGrid.Columns.GridColumn col_EndWaveLength;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_Confirm;
        private DevExpress.XtraGrid.Columns.GridColumn col_Flit;
        private DevExpress.XtraGrid.Columns.GridColumn col_ResolRatio;
    }
}

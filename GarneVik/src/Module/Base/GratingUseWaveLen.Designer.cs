namespace GarneVik.Module.Base
{
    partial class GratingUseWaveLen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GratingUseWaveLen));
            this.grid_Grating = new DevExpress.XtraGrid.GridControl();
            this.view_Grating = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_Grating = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_StartWaveLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_EndWaveLength = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Grating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_Grating)).BeginInit();
            this.SuspendLayout();
            // 
            // grid_Grating
            // 
            this.grid_Grating.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Grating.Location = new System.Drawing.Point(0, 0);
            this.grid_Grating.MainView = this.view_Grating;
            this.grid_Grating.Name = "grid_Grating";
            this.grid_Grating.Size = new System.Drawing.Size(487, 356);
            this.grid_Grating.TabIndex = 2;
            this.grid_Grating.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.view_Grating});
            // 
            // view_Grating
            // 
            this.view_Grating.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_Grating,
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
            this.col_Grating.Caption = "光栅线数(mm)";
            this.col_Grating.FieldName = "Grating";
            this.col_Grating.Name = "col_Grating";
            this.col_Grating.OptionsColumn.AllowEdit = false;
            this.col_Grating.OptionsColumn.AllowFocus = false;
            this.col_Grating.Visible = true;
            this.col_Grating.VisibleIndex = 0;
            // 
            // col_StartWaveLength
            // 
            this.col_StartWaveLength.AppearanceCell.Options.UseTextOptions = true;
            this.col_StartWaveLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_StartWaveLength.AppearanceHeader.Options.UseTextOptions = true;
            this.col_StartWaveLength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_StartWaveLength.Caption = "起始波长(nm)";
            this.col_StartWaveLength.FieldName = "StartWaveLength";
            this.col_StartWaveLength.Name = "col_StartWaveLength";
            this.col_StartWaveLength.OptionsColumn.AllowEdit = false;
            this.col_StartWaveLength.OptionsColumn.AllowFocus = false;
            this.col_StartWaveLength.Visible = true;
            this.col_StartWaveLength.VisibleIndex = 1;
            // 
            // col_EndWaveLength
            // 
            this.col_EndWaveLength.AppearanceCell.Options.UseTextOptions = true;
            this.col_EndWaveLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_EndWaveLength.AppearanceHeader.Options.UseTextOptions = true;
            this.col_EndWaveLength.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_EndWaveLength.Caption = "终止波长(nm)";
            this.col_EndWaveLength.FieldName = "EndWaveLength";
            this.col_EndWaveLength.Name = "col_EndWaveLength";
            this.col_EndWaveLength.OptionsColumn.AllowEdit = false;
            this.col_EndWaveLength.OptionsColumn.AllowFocus = false;
            this.col_EndWaveLength.Visible = true;
            this.col_EndWaveLength.VisibleIndex = 2;
            // 
            // GratingUseWaveLen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 356);
            this.Controls.Add(this.grid_Grating);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "GratingUseWaveLen";
            this.Text = "光栅使用波段";
            ((System.ComponentModel.ISupportInitialize)(this.grid_Grating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_Grating)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl grid_Grating;
        private DevExpress.XtraGrid.Views.Grid.GridView view_Grating;
        private DevExpress.XtraGrid.Columns.GridColumn col_Grating;
        private DevExpress.XtraGrid.Columns.GridColumn col_StartWaveLength;
        private DevExpress.XtraGrid.Columns.GridColumn col_EndWaveLength;
    }
}

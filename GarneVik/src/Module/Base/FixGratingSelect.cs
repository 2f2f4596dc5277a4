/*
 * A modal dialog that lets the user pick one GratingOption from a read-only grid. The caller
 * passes the candidates to RefreshGrid, shows the form, and reads SelectOption once the result is
 * OK. The confirm button, releasing Enter on the grid and double-clicking the grid all lead to
 * btn_Confirm_Click. That handler stores the focused row and closes the dialog. Rows are numbered
 * from 1 in the row indicator.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Localize;
using Common.Logger;
using Common.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Model.EntityBase;
using GarneVik.Common.Extention;
using GallavioProInternal.Module;
using Services.Business;
using Services.Configuration;

#endregion

namespace GarneVik.Module.Base
{
    public class  FixGratingSelect : BaseForm
    {
        /// <summary>
        /// The grid is bound to this same list reference, which RefreshGrid replaces.
        /// </summary>
        private List<Model.Business.GratingOption> _gratingOptions = new List<Model.Business.GratingOption>();
        /// <summary>
        /// 所选的GratingOption
        /// </summary>
        private Model.Business.GratingOption _selectOption;

        /// <summary>
        /// Null until a row has been confirmed. If the same form is shown again and closed without
        /// confirming, it keeps the earlier choice.
        /// </summary>
        public Model.Business.GratingOption SelectOption => _selectOption;

        #region [ GateWay / Init]

        public FixGratingSelect(ILogger logger, ILocalize localize, IUserCfg userCfg, IUserCfgService userCfgService)
            : base(logger, localize, userCfg, userCfgService)
        {
            InitializeComponent();
            _userCfg = userCfg;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion

        #region [GateWay/Ctrl Event]

        public void RefreshGrid(List<Model.Business.GratingOption> gratingOptions)
        {
            _gratingOptions = gratingOptions;
            grid_Grating.DataSource = _gratingOptions;
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            int index = view_Grating.FocusedRowHandle;
            // A negative handle means no data row is focused, for example when the list is empty.
            // The dialog then stays open and SelectOption is left unchanged.
            if (index < 0)
            {
                return;
            }

            _selectOption = view_Grating.GetRow(index) as Model.Business.GratingOption;
            // Setting DialogResult on a modally shown form closes it, so ShowDialog returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void view_Grating_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Handle 0 is shown as "1", handle 1 as "2", and so on. Rows with negative handles
                // keep their default indicator text, and IndicatorWidth 40 leaves room for the
                // numbers.
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }

        private void grid_Grating_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_Confirm.PerformClick();
            }
        }

        private void grid_Grating_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // This confirms whichever row is focused; the clicked point is not checked.
            btn_Confirm.PerformClick();
        }

        #endregion

        #region [Designer]

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl grid_Grating;
        private DevExpress.XtraGrid.Views.Grid.GridView view_Grating;
        private DevExpress.XtraGrid.Columns.GridColumn col_Grating;
        private DevExpress.XtraGrid.Columns.GridColumn col_StartWaveLength;
        private DevExpress.XtraGrid.Columns.GridColumn col_EndWaveLength;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btn_Confirm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three columns bind by field name to the Grating, StartWaveLength and EndWaveLength
        /// properties of the bound items. They are centred, cannot be edited or focused, and take
        /// their captions and layout from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixGratingSelect));
            this.grid_Grating = new DevExpress.XtraGrid.GridControl();
            this.view_Grating = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.col_Grating = new DevExpress.XtraGrid.Columns.GridColumn();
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
            // FixGratingSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid_Grating);
            this.Controls.Add(this.panel1);
            this.Name = "FixGratingSelect";
            ((System.ComponentModel.ISupportInitialize)(this.grid_Grating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view_Grating)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

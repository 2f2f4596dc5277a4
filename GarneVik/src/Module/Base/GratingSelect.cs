/*
 * A selection dialog that lists GratingOption rows in a read-only grid and records the row the
 * user confirms. The caller binds the rows with RefreshGrid and, once DialogResult is OK, reads
 * SelectOption. The confirm button, the Enter key and a double-click all end in btn_Confirm_Click,
 * so every path applies the same focused-row check. The row indicator shows 1-based row numbers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Model.Business;
using Model.Constant;
using Model.EntityBase;
using GarneVik.Modules.Base;
using GallavioProInternal.Module;
using Services.Configuration;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Logger;
using Common.Localize;

namespace GarneVik.Module.Base
{
    public partial class GratingSelect : BaseForm
    {
        /// <summary>
        /// Stays null until a confirm succeeds, and is also null if the focused row is not a
        /// GratingOption, because of the 'as' cast.
        /// </summary>
        private GratingOption _selectOption;
        private List<GratingOption> _gratingOptions = new List<GratingOption>();
        public GratingOption SelectOption
        {
            get { return _selectOption; }
        }
        public GratingSelect(ILogger logger, ILocalize localize, IUserCfg userCfg, IUserCfgService userCfgService)
            : base(logger, localize, userCfg, userCfgService)
        {
            InitializeComponent();
            _userCfg = userCfg;

            this.StartPosition = FormStartPosition.CenterScreen;
            // Must run after InitializeComponent, because ApplyResources there sets the column
            // captions and this line overrides the col_Flit caption with a constant plus a
            // micrometre unit.
            this.col_Flit.Caption = CacheKeyConstant.SYSTEM_INFO_7 + "(µm)";
        }

        //初始化
        public void RefreshGrid(List<GratingOption> gratingOptions)
        {
            // The caller's list reference itself is stored and bound, not a copy.
            _gratingOptions = gratingOptions;
            grid_Grating.DataSource = _gratingOptions;
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            var rowHandle = view_Grating.FocusedRowHandle;
            // A negative handle, as with an empty grid, is not a data row, so the dialog stays
            // open and SelectOption keeps its earlier value.
            if (rowHandle < 0)
            {
                return;
            }

            _selectOption = view_Grating.GetRow(rowHandle) as GratingOption;
            // Setting DialogResult closes the form when it is shown modally.
            base.DialogResult = DialogResult.OK;
        }

        #region 自定义GridControl

        /// <summary>
        /// 设置GridControl的序号列显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_Grating_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Row handles start at 0, so handle 0 is shown as "1"; negative handles keep their
            // default text.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        private void grid_Grating_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    btn_Confirm.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Confirms whichever row is focused, not necessarily the row under the pointer.
        /// </summary>
        private void grid_Grating_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_Confirm.PerformClick();
        }
        #endregion
    }
}

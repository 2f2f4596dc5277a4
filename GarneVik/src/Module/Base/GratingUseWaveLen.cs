/*
 * A display-only form that lists each GratingOption's grating and its start and end wavelengths in
 * a read-only grid. Unlike the selection dialog, it has no confirm action and keeps no selection.
 * The caller supplies the rows through RefreshGrid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Model.Business;
using Model.Constant;
using GarneVik.Modules.Base;
using GallavioProInternal.Module;
using Services.Configuration;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Common.Logger;
using Common.Localize;

namespace GarneVik.Module.Base
{
    public partial class GratingUseWaveLen : BaseForm
    {
        public GratingUseWaveLen(ILogger logger, ILocalize localize, IUserCfg userCfg, IUserCfgService userCfgService)
            : base(logger, localize, userCfg, userCfgService)
        {
            InitializeComponent();
            _userCfg = userCfg;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        //初始化
        public void RefreshGrid(List<GratingOption> gratingOptions)
        {
            // The list is bound directly and no field keeps it, so each call replaces the grid's
            // rows.
            grid_Grating.DataSource = gratingOptions;
        }

        #region 自定义GridControl

        /// <summary>
        /// 设置GridControl的序号列显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_Grating_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Numbers rows from 1: handle 2 is shown as "3".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }
        #endregion
    }
}

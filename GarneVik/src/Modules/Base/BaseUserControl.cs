/*
 * A base user control that keeps a logger, a localizer and a user configuration for derived
 * controls. It also gives them LogData, which wraps a message and an optional origin in a LogInfo.
 * LogData raises that object through the EventExtention write-log event, with this control as the
 * sender, and then writes the message to the console. The constructor used decides which fields
 * are set, and any field it does not receive stays null.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Model;
using Model.Business;
using Model.Constant;
using Services;
using System;
using System.Windows.Forms;
using Common;
using Common.Logger;
using Common.Localize;
using GallavioProInternal.Module;

namespace GarneVik.Modules.Base
{
    /// <summary>
    /// 自定义基础界面
    /// </summary>
    public partial class BaseUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        protected ILogger _logger;
        protected ILocalize _localize;
        protected Services.Configuration.IUserCfg _userCfg;

        /// <summary>
        /// Leaves _logger, _localize and _userCfg null.
        /// </summary>
        public BaseUserControl()
        {
            InitializeComponent();
        }

        public BaseUserControl(ILogger logger, ILocalize localize)
        {
            InitializeComponent();
            _logger = logger;
            _localize = localize;
        }

        public BaseUserControl(ILogger logger, ILocalize localize, Services.Configuration.IUserCfg userCfg)
        {
            InitializeComponent();
            _logger = logger;
            _localize = localize;
            _userCfg = userCfg;
        }

        /// <summary>
        /// Virtual so that derived controls can change how messages are logged; org is null unless
        /// given.
        /// </summary>
        protected virtual void LogData(string msg, string org = null)
        {
            var log = new LogInfo();
            log.Message = msg;
            log.Org = org;
            EventExtention.Instance.RaiseWriteLog(this, new BaseEventArgs() { Data = log });
            Console.WriteLine(msg);
        }
    }
}

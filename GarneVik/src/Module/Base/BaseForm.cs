/*
 * Base for pop-up forms: derived forms pass the logger, the localizer, the user configuration and
 * its service through this constructor, and then use them from the protected fields.
 */
using Common.Localize;
using Common.Logger;
using DevExpress.XtraEditors;
using Services.Configuration;

namespace GallavioProInternal.Module
{
    /// <summary>
    /// 自定义基础弹出窗体
    /// </summary>
    public class BaseForm : XtraForm
    {
        protected ILogger _logger;
        protected ILocalize _localize;
        protected IUserCfg _userCfg;
        protected IUserCfgService _userCfgService;

        public BaseForm(ILogger logger, ILocalize localize, IUserCfg userCfg, IUserCfgService userCfgService)
        {
            _logger = logger;
            _localize = localize;
            _userCfg = userCfg;
            _userCfgService = userCfgService;
        }
    }
}

/*
 * Holds the logger, localizer and user configuration shared by services, and gives them one
 * handler that logs exceptions.
 */
using System;
using Common.Localize;
using Common.Logger;
using Model.Error;
using Services.Configuration;

namespace Services.Services.Base
{
    public abstract class BaseService
    {
        protected ILogger _logger;
        protected ILocalize _localize;

        protected IUserCfg _userCfg;

        public BaseService(ILogger logger,
            ILocalize localize, IUserCfg userCfg)
        {
            this._localize = localize;
            this._logger = logger;
            this._userCfg = userCfg;
        }

        protected void HandleException(Exception ex)
        {
            // The type check is an exact match: an AlterException is dropped silently, while a
            // subclass of it is logged like any other exception.
            if (ex.GetType() == typeof(AlterException))
                return;          
            _logger.Error(ex, "");
        }

       
    }
}

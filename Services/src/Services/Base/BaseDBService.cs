/*
 * Base for services that need database access: it stores the context factory alongside the logger,
 * localizer and configuration kept by BaseService.
 */
using Common.Localize;
using Common.Logger;
using Services.Configuration;
using Services.DataAccess;

namespace Services.Services.Base
{

    public abstract class BaseDBService : BaseService
    {
        protected IDbContextFactory _ctxFactory;

        public BaseDBService(IDbContextFactory ctxFactory, ILogger logger,
            ILocalize localize, IUserCfg userCfg)
            : base(logger, localize, userCfg)
        {
            this._ctxFactory = ctxFactory;
        }

    }

}

/*
 * Runs the start-up steps once the container exists: it fills static message strings from the
 * localizer, picks the UI language, and makes sure the database folder and record database exist.
 * Initilize runs SetSystemInfo, SetUICulture and EnsureEmbededDatabase in that order inside one
 * try block, so a failure stops the remaining steps and is only logged. SetUICulture may write a
 * resolved language back to the shared singleton IUserCfg, and other components then see that
 * value.
 */
using Common.Localize;
using Common.Logger;
using Model;
using Model.Constant;
using Services.Configuration;
using Services.DataAccess;
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace GarneVik.Common.Bootstrap
{
    public interface IStartUp
    {
        void Initilize();
    }

    public class StartUp : IStartUp
    {
        private readonly ILogger _logger;
        private readonly IUserCfg _userCfg;
        private readonly IDatabaseCreator _databaseCreator;
        protected ILocalize _localize;

        /// <summary>
        /// Dependencies come from the container; IUserCfg is the shared singleton loaded from
        /// usercfg.ini.
        /// </summary>
        public StartUp(IDatabaseCreator databaseCreator, ILogger logger, IUserCfg userCfg, ILocalize localize)
        {
            _logger = logger;
            _userCfg = userCfg;
            _databaseCreator = databaseCreator;
            _localize = localize;
        }

        /// <summary>
        /// Any exception is logged with an empty message and not rethrown, so the caller carries on
        /// as if start-up had completed.
        /// </summary>
        public void Initilize()
        {
            try
            {
                SetSystemInfo();
                SetUICulture();
                EnsureEmbededDatabase();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "");
            }
        }

        /// <summary>
        /// Copies each localized text into the CacheKeyConstant static field of the same name: 15
        /// exception texts and 34 system texts. These fields are global, so code that reads them
        /// before this runs sees whatever they held beforehand.
        /// </summary>
        private void SetSystemInfo()
        {
            #region 异常信息
            CacheKeyConstant.EXCEPTION_INFO_1 = _localize.GetString("EXCEPTION_INFO_1");
            CacheKeyConstant.EXCEPTION_INFO_2 = _localize.GetString("EXCEPTION_INFO_2");
            CacheKeyConstant.EXCEPTION_INFO_3 = _localize.GetString("EXCEPTION_INFO_3");
            CacheKeyConstant.EXCEPTION_INFO_4 = _localize.GetString("EXCEPTION_INFO_4");
            CacheKeyConstant.EXCEPTION_INFO_5 = _localize.GetString("EXCEPTION_INFO_5");
            CacheKeyConstant.EXCEPTION_INFO_6 = _localize.GetString("EXCEPTION_INFO_6");
            CacheKeyConstant.EXCEPTION_INFO_7 = _localize.GetString("EXCEPTION_INFO_7");
            CacheKeyConstant.EXCEPTION_INFO_8 = _localize.GetString("EXCEPTION_INFO_8");
            CacheKeyConstant.EXCEPTION_INFO_9 = _localize.GetString("EXCEPTION_INFO_9");
            CacheKeyConstant.EXCEPTION_INFO_10 = _localize.GetString("EXCEPTION_INFO_10");
            CacheKeyConstant.EXCEPTION_INFO_11 = _localize.GetString("EXCEPTION_INFO_11");
            CacheKeyConstant.EXCEPTION_INFO_12 = _localize.GetString("EXCEPTION_INFO_12");
            CacheKeyConstant.EXCEPTION_INFO_13 = _localize.GetString("EXCEPTION_INFO_13");
            CacheKeyConstant.EXCEPTION_INFO_14 = _localize.GetString("EXCEPTION_INFO_14");
            CacheKeyConstant.EXCEPTION_INFO_15 = _localize.GetString("EXCEPTION_INFO_15");
            #endregion
            #region 系统信息
            CacheKeyConstant.SYSTEM_INFO_1 = _localize.GetString("SYSTEM_INFO_1");
            CacheKeyConstant.SYSTEM_INFO_2 = _localize.GetString("SYSTEM_INFO_2");
            CacheKeyConstant.SYSTEM_INFO_3 = _localize.GetString("SYSTEM_INFO_3");
            CacheKeyConstant.SYSTEM_INFO_4 = _localize.GetString("SYSTEM_INFO_4");
            CacheKeyConstant.SYSTEM_INFO_5 = _localize.GetString("SYSTEM_INFO_5");
            CacheKeyConstant.SYSTEM_INFO_6 = _localize.GetString("SYSTEM_INFO_6");
            CacheKeyConstant.SYSTEM_INFO_7 = _localize.GetString("SYSTEM_INFO_7");
            CacheKeyConstant.SYSTEM_INFO_8 = _localize.GetString("SYSTEM_INFO_8");
            CacheKeyConstant.SYSTEM_INFO_9 = _localize.GetString("SYSTEM_INFO_9");
            CacheKeyConstant.SYSTEM_INFO_10 = _localize.GetString("SYSTEM_INFO_10");
            CacheKeyConstant.SYSTEM_INFO_11 = _localize.GetString("SYSTEM_INFO_11");
            CacheKeyConstant.SYSTEM_INFO_12 = _localize.GetString("SYSTEM_INFO_12");
            CacheKeyConstant.SYSTEM_INFO_13 = _localize.GetString("SYSTEM_INFO_13");
            CacheKeyConstant.SYSTEM_INFO_14 = _localize.GetString("SYSTEM_INFO_14");
            CacheKeyConstant.SYSTEM_INFO_15 = _localize.GetString("SYSTEM_INFO_15");
            CacheKeyConstant.SYSTEM_INFO_16 = _localize.GetString("SYSTEM_INFO_16");
            CacheKeyConstant.SYSTEM_INFO_17 = _localize.GetString("SYSTEM_INFO_17");
            CacheKeyConstant.SYSTEM_INFO_18 = _localize.GetString("SYSTEM_INFO_18");
            CacheKeyConstant.SYSTEM_INFO_19 = _localize.GetString("SYSTEM_INFO_19");
            CacheKeyConstant.SYSTEM_INFO_20 = _localize.GetString("SYSTEM_INFO_20");
            CacheKeyConstant.SYSTEM_INFO_21 = _localize.GetString("SYSTEM_INFO_21");
            CacheKeyConstant.SYSTEM_INFO_22 = _localize.GetString("SYSTEM_INFO_22");
            CacheKeyConstant.SYSTEM_INFO_23 = _localize.GetString("SYSTEM_INFO_23");
            CacheKeyConstant.SYSTEM_INFO_24 = _localize.GetString("SYSTEM_INFO_24");
            CacheKeyConstant.SYSTEM_INFO_25 = _localize.GetString("SYSTEM_INFO_25");
            CacheKeyConstant.SYSTEM_INFO_26 = _localize.GetString("SYSTEM_INFO_26");
            CacheKeyConstant.SYSTEM_INFO_27 = _localize.GetString("SYSTEM_INFO_27");
            CacheKeyConstant.SYSTEM_INFO_28 = _localize.GetString("SYSTEM_INFO_28");
            CacheKeyConstant.SYSTEM_INFO_29 = _localize.GetString("SYSTEM_INFO_29");
            CacheKeyConstant.SYSTEM_INFO_30 = _localize.GetString("SYSTEM_INFO_30");
            CacheKeyConstant.SYSTEM_INFO_31 = _localize.GetString("SYSTEM_INFO_31");
            CacheKeyConstant.SYSTEM_INFO_32 = _localize.GetString("SYSTEM_INFO_32");
            CacheKeyConstant.SYSTEM_INFO_33 = _localize.GetString("SYSTEM_INFO_33");
            CacheKeyConstant.SYSTEM_INFO_34 = _localize.GetString("SYSTEM_INFO_34");
            #endregion
        }
        /// <summary>
        /// Language -1 means the language is chosen from the current thread culture: it becomes 0
        /// for Chinese and 1 otherwise. For example, culture en-US leads to 1 and then to the
        /// English branch. Only 0 selects zh-CN; every other value, including 1 or an unexpected 5,
        /// falls to en.
        /// </summary>
        private void SetUICulture()
        {
            if (_userCfg.Language == -1)
            {
                CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                // Either test is enough. zh-CN and zh-TW contain "zh-", but the neutral culture
                // "zh" does not, so it matches only if its display name contains 中文.
                if (currentCulture.Name.Contains("zh-") || currentCulture.DisplayName.Contains("中文"))
                {
                    // Stored on the singleton configuration object, so later readers of IUserCfg
                    // see the detected language instead of -1.
                    _userCfg.Language = 0;
                }
                else
                {

                    _userCfg.Language = 1;
                }
            }

            // The value is read again here, so a configured 0 or 1 is honoured without detection
            // and a detected value takes the same path.
            if (_userCfg.Language == 0)
            {
                CultureInfo ci = new CultureInfo("zh-CN");
                Thread.CurrentThread.CurrentUICulture = ci;
                // The defaults affect threads created after this point, so their texts follow the
                // chosen language too. The current thread's CurrentCulture is left unchanged.
                CultureInfo.DefaultThreadCurrentCulture = ci;
                CultureInfo.DefaultThreadCurrentUICulture = ci;
            }
            else
            {
                CultureInfo ci = new CultureInfo("en");
                Thread.CurrentThread.CurrentUICulture = ci;
                CultureInfo.DefaultThreadCurrentCulture = ci;
                CultureInfo.DefaultThreadCurrentUICulture = ci;
            }
        }

        /// <summary>
        /// Creates the folder named by DatabasePath when it is missing; CreateDirectory also builds
        /// any missing parent folders.
        /// </summary>
        private void EnsureEmbededStandardDatabase()
        {
            if (!Directory.Exists(_userCfg.DatabasePath))
            {
                Directory.CreateDirectory(_userCfg.DatabasePath);
            }
        }
        /// <summary>
        /// Makes sure the DatabasePath folder exists before asking the database creator for the
        /// record database; if either step throws, Initilize logs it.
        /// </summary>
        private void EnsureEmbededDatabase()
        {
            EnsureEmbededStandardDatabase();
            _databaseCreator.CreateRecordDb();
        }
    }
}

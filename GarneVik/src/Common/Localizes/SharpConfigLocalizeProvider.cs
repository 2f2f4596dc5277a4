using System;
using System.IO;
using Common.Localize;
using Services.Configuration;
using SharpConfig;

namespace GarneVik.Common.Localizes
{
    /// <summary>
    /// Texts from Resource\localize.ini beside the executable, one section per IUserCfg.Language
    /// value; a key that the section does not hold gives null.
    /// </summary>
    public class SharpConfigLocalizeProvider : ILocalizeProvider
    {
        private readonly Configuration _texts;
        private readonly IUserCfg _userCfg;

        public SharpConfigLocalizeProvider(IUserCfg userCfg)
        {
            _userCfg = userCfg;
            _texts = Configuration.LoadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", "localize.ini"));
        }

        public string GetString(string key)
        {
            string text = _texts[_userCfg.Language.ToString()][key].StringValue;
            return text.Length > 0 ? text : null;
        }
    }
}

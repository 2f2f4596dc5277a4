/*
 * Saves one setting in two places: it sets the matching property on the shared IUserCfg object
 * through reflection, then writes the same value into the config file at CfgFilePath.
 */
using System;
using System.Reflection;
using SharpConfig;

namespace Services.Configuration
{
    public interface IUserCfgService
    {
        bool Save<T>(string key, T value);

        bool Save<T>(string section, string key, T value);
    }

    public class UserCfgService : IUserCfgService
    {
        private IUserCfg _userCfg;

        public UserCfgService(IUserCfg userCfg)
        {
            _userCfg = userCfg;
        }

        public bool Save<T>(string key, T value)
        {
            return this.Save<T>("UserCfg", key, value);
        }
        public bool Save<T>(string section, string key, T value)
        {
            // Only the UserCfg section is accepted; any other name throws.
            if (section != "UserCfg") throw new ArgumentException("section is invalid");

            // key must be the exact, case-sensitive name of a public settable property on the
            // runtime type. The in-memory value changes before the file is loaded.
            PropertyInfo property = _userCfg.GetType().GetProperty(key);
            property.SetValue(this._userCfg, value, null);

            var cfg = SharpConfig.Configuration.LoadFromFile(_userCfg.CfgFilePath);
            // value must be non-null. int, string and bool use typed setters and enums are written
            // as their name, so Save("Language", 1) stores 1 under [UserCfg] Language. Any other
            // type changes only the in-memory object.
            var type = value.GetType();
            if (type == typeof(int))
                cfg[section][key].IntValue = (int)(object)value;
            else if (type == typeof(string))
                cfg[section][key].StringValue = (string)(object)value;
            else if (type == typeof(bool))
                cfg[section][key].BoolValue = (bool)(object)value;
            else if (value is Enum)
                cfg[section][key].StringValue = value.ToString();
            cfg.SaveToFile(_userCfg.CfgFilePath);

            return true;
        }
    }
}

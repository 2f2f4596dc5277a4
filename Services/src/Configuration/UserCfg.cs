/*
 * Holds the user settings in memory. The database folder and file name are computed, read-only
 * values rather than settings that can be stored.
 */
using System;
using System.IO;

namespace Services.Configuration
{
    public interface IUserCfg
    {
        int Language { get; set; }

        string URLHead { get; set; }

        string CfgFilePath { get; set; }

        string ProjectName { get; set; }
        string ProjectVersion { get; set; }

        string DatabasePath { get; }

        string DatabaseName { get; }
    }
    public class UserCfg : IUserCfg
    {
        public string CfgFilePath { get; set; }
        public int Language { get; set; } = 0;
        public string URLHead { get; set; }
        public string ProjectName { get; set; }

        public string ProjectVersion { get; set; }
        public string DatabasePath
        {
            get
            {
                // Resolves to a Data folder under the application base directory, so the database
                // location follows the install folder and not the working directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            }
        }


        public string DatabaseName
        {
            get
            {
                return "gallavio.db";
            }
        }
    }
}

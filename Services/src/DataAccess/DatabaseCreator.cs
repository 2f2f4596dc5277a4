/*
 * Prepares the SQLite database in order: it ensures the file exists at the configured path,
 * creates the tables through a fresh context, then runs the data initializer. DataInitializer is
 * called last, after the context used for table creation has been disposed.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Common.Localize;
using Services.Configuration;

namespace Services.DataAccess
{
    public interface IDatabaseCreator
    {
        bool CreateRecordDb();
    }

    public class DatabaseCreator : IDatabaseCreator
    {
        private IDbContextFactory _contextFactory;
        protected ILocalize _localize;
        private IUserCfg _userCfg;
        private IDataInitializer _dataInitializer;
        public DatabaseCreator(IDataInitializer dataInitializer, IUserCfg userCfg, IDbContextFactory contextFactory, ILocalize localize)
        {
            _contextFactory = contextFactory;
            _localize = localize;
            _userCfg = userCfg;
            _dataInitializer = dataInitializer;
        }

        /// <summary>
        /// Creates an empty database file; the containing directory must already exist. A failure
        /// is rethrown as a new Exception whose message carries the path and the original message,
        /// so this returns true or throws.
        /// </summary>
        public static bool NewDbFile(string dbPath)
        {
            try
            {
                SQLiteConnection.CreateFile(dbPath);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("新建数据库文件" + dbPath + "失败：" + ex.Message);
            }
        }
        /// <summary>
        /// The file is created only when missing, so an existing database is left untouched.
        /// </summary>
        private bool IsDbExist()
        {
            var dbPath = Path.Combine(_userCfg.DatabasePath, _userCfg.DatabaseName);
            var isExist = true;
            if (!File.Exists(dbPath))
            {
                isExist = NewDbFile(dbPath);
            }
            return isExist;
        }

        public bool CreateRecordDb()
        {
            if (!IsDbExist()) return false;
            bool isCreated = false;
            using (var ctx = _contextFactory.CreateDbContext())
            {
                // CreateTable's result becomes the return value. DataInitialize below runs
                // whatever that result is.
                isCreated = ctx.CreateTable();
            }
            _dataInitializer.DataInitialize();
            return isCreated;
        }
    }

    public interface IDataInitializer
    {
        void DataInitialize();
    }

    public class DataInitializer : IDataInitializer
    {

        private IDbContextFactory _contextFactory;
        protected ILocalize _localize;
        private IUserCfg _userCfg;

        public DataInitializer(IDbContextFactory contextFactory, ILocalize localize, IUserCfg userCfg)
        {
            _contextFactory = contextFactory;
            _localize = localize;
            _userCfg = userCfg;
        }

        public void DataInitialize()
        {
            InitFactoryMethod();
        }

        private void InitFactoryMethod()
        {
        }
    }

}

/*
 * Each call opens a new sqlite-net connection to the file named by IUserCfg and wraps it in a new
 * context. The caller owns that context and must dispose it.
 */
using System.IO;
using Common.Logger;
using Services.Configuration;
using SQLite;

namespace Services.DataAccess
{
    public interface IDbContextFactory
    {
        IDbContext CreateDbContext();
    }

    public class DbContextFactory : IDbContextFactory
    {
        ILogger _logger;
        IUserCfg _userCfg;
        public DbContextFactory(ILogger logger, IUserCfg userCfg)
        {
            _logger = logger;
            _userCfg = userCfg;
        }

        public IDbContext CreateDbContext()
        {
            try
            {
                var dir = _userCfg.DatabasePath;
                var dbName = _userCfg.DatabaseName;

                var sqlitePath = Path.Combine(dir, dbName);

                // The second argument makes sqlite-net store DateTime values as ticks. Any failure
                // here is logged and then rethrown.
                var conn = new SQLiteConnection(sqlitePath, true);
                var dbContext = new DbContext(conn);
                return dbContext;
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex, "");
                throw ex;
            }
        }
    }
}

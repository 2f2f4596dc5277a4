/*
 * Repository for SYS_DIC dictionary rows, with every operation inherited from Repository<T> over
 * the given connection.
 */
using Model.EntityBase;
using Services.DataAccess.Repository;
using SQLite;

namespace Services.DataAccess.Repository.Compute
{
    public interface ISYS_DICRepository : IRepository<SYS_DIC>
    {
    }

    public class SYS_DICRepository : Repository<SYS_DIC>, ISYS_DICRepository
    {
        public SYS_DICRepository(SQLiteConnection db) : base(db)
        {
        }
    }
}

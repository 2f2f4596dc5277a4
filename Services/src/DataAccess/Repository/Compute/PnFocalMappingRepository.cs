/*
 * Typed repository for PnFocalMapping rows, with every operation inherited from the generic
 * repository over the given connection.
 */
using Model.EntityBase;
using Services.DataAccess.Repository;
using SQLite;

namespace Services.DataAccess.Repository.Compute
{
    public interface IPnFocalMappingRepository : IRepository<PnFocalMapping>
    {
    }

    public class PnFocalMappingRepository : Repository<PnFocalMapping>, IPnFocalMappingRepository
    {
        public PnFocalMappingRepository(SQLiteConnection db) : base(db)
        {
        }
    }
}

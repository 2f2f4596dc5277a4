/*
 * Typed repository for PnFocalGatingMapping rows. IDbContext exposes it through the interface, and
 * every operation comes from Repository<T>.
 */
using Model.EntityBase;
using Services.DataAccess.Repository;
using SQLite;

namespace Services.DataAccess.Repository.Compute
{
    public interface IPnFocalGatingMappingRepository : IRepository<PnFocalGatingMapping>
    {
    }

    public class PnFocalGatingMappingRepository : Repository<PnFocalGatingMapping>, IPnFocalGatingMappingRepository
    {
        public PnFocalGatingMappingRepository(SQLiteConnection db) : base(db)
        {
        }
    }
}

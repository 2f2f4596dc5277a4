/*
 * Repository for PnSlitCoeffMapping rows. IDbContext exposes it through the interface, and all of
 * its behavior comes from Repository<T>.
 */
using Model.EntityBase;
using Services.DataAccess.Repository;
using SQLite;

namespace Services.DataAccess.Repository.Compute
{
    public interface IPnSlitCoeffMappingRepository : IRepository<PnSlitCoeffMapping>
    {
    }

    public class PnSlitCoeffMappingRepository : Repository<PnSlitCoeffMapping>, IPnSlitCoeffMappingRepository
    {
        public PnSlitCoeffMappingRepository(SQLiteConnection db) : base(db)
        {
        }
    }
}

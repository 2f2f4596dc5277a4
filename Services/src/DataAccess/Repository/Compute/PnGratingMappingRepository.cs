/*
 * Repository for PnGratingMapping rows. IDbContext exposes it through the interface, and all of
 * its behavior comes from Repository<T>.
 */
using Model.EntityBase;
using Services.DataAccess.Repository;
using SQLite;

namespace Services.DataAccess.Repository.Compute
{
    public interface IPnGratingMappingRepository : IRepository<PnGratingMapping>
    {
    }

    public class PnGratingMappingRepository : Repository<PnGratingMapping>, IPnGratingMappingRepository
    {
        public PnGratingMappingRepository(SQLiteConnection db) : base(db)
        {
        }
    }
}

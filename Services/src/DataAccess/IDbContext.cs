/*
 * A disposable unit of database access that exposes one repository per table, creates the tables,
 * and can run an action inside a transaction.
 */
using Services.DataAccess.Repository.Compute;
using SQLite;
using System;
using Model.EntityBase;

namespace Services.DataAccess
{
    public interface IDbContext : IDisposable
    {
        bool CreateTable();

        void RunInTransaction(Action action);

        ISYS_DICRepository SYS_DIC { get; }

        IPnGratingMappingRepository PnGratingMapping { get; }

        IPnFocalMappingRepository PnFocalMapping { get; }

        IPnFocalGatingMappingRepository PnFocalGatingMapping { get; }

        IPnSlitCoeffMappingRepository PnSlitCoeffMapping { get; }

    }

}

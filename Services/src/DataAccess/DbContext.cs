/*
 * Wraps one SQLite connection and exposes five entity repositories built on it, along with table
 * creation, transactions and disposal. The constructor gives every repository the same connection,
 * so they share its state and transactions. Disposing the context closes that connection for all
 * of them.
 */
using System;
using SQLite;
using Services.DataAccess.Repository.Compute;
using Services.DataAccess.Repository;

namespace Services.DataAccess
{
    public class DbContext : IDbContext, IDisposable
    {
        private SQLiteConnection _db;
        public ISYS_DICRepository SYS_DIC { get; private set; }
        public IPnGratingMappingRepository PnGratingMapping { get; private set; }
        public IPnFocalMappingRepository PnFocalMapping { get; private set; }
        public IPnFocalGatingMappingRepository PnFocalGatingMapping { get; private set; }
        public IPnSlitCoeffMappingRepository PnSlitCoeffMapping { get; private set; }
        /// <summary>
        /// Creates a table for each of the five entity types in turn; the result is always true, so
        /// any failure surfaces only as an exception.
        /// </summary>
        public bool CreateTable()
        {
            _db.CreateTable<Model.EntityBase.SYS_DIC>();
            _db.CreateTable<Model.EntityBase.PnGratingMapping>();
            _db.CreateTable<Model.EntityBase.PnFocalMapping>();
            _db.CreateTable<Model.EntityBase.PnFocalGatingMapping>();
            _db.CreateTable<Model.EntityBase.PnSlitCoeffMapping>();
            return true;
        }
        public void RunInTransaction(Action action)
        {
            // A null action is ignored, so no transaction is opened.
            if (action == null)
                return;
            _db.RunInTransaction(action);
        }
        private bool disposed = false;

        public DbContext(SQLiteConnection db)
        {
            _db = db;
            SYS_DIC = new SYS_DICRepository(db);
            PnGratingMapping = new PnGratingMappingRepository(db);
            PnFocalMapping = new PnFocalMappingRepository(db);
            PnFocalGatingMapping = new PnFocalGatingMappingRepository(db);
            PnSlitCoeffMapping = new PnSlitCoeffMappingRepository(db);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless, so the connection is closed only
            // once.
            if (disposed)
                return;

            // When called with false, the connection is left untouched.
            if (disposing)
            {
                _db?.Close();

                _db?.Dispose();
            }

            disposed = true;
        }
    }
}

/*
 * Implements the repository contract on a sqlite-net connection that it receives but neither owns
 * nor disposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SQLite;

namespace Services.DataAccess.Repository
{
    public class Repository<TEntity> : IRepository<TEntity> where TEntity : class, new()
    {
        protected readonly SQLiteConnection _db;

        public Repository(SQLiteConnection db)
        {
            _db = db;
        }


        /// <summary>
        /// Returns an unexecuted table query that runs each time it is enumerated, so callers must
        /// enumerate it while the connection is open.
        /// </summary>
        public IEnumerable<TEntity> GetAll()
        {
            return _db.Table<TEntity>();
        }

        /// <summary>
        /// sqlite-net translates the predicate to SQL, and the results are materialized at once.
        /// </summary>
        public IEnumerable<TEntity> Find(Expression<Func<TEntity, bool>> predicate)
        {
            return _db.Table<TEntity>().Where(predicate).ToList();
        }

        public TEntity SingleOrDefault(Expression<Func<TEntity, bool>> predicate)
        {
            // Throws if more than one row matches and returns null when none does.
            return _db.Table<TEntity>().Where(predicate).SingleOrDefault();
        }

        public void Add(TEntity entity)
        {
            this._db.Insert(entity);
        }

        public void AddRange(IEnumerable<TEntity> entities)
        {
            // By default sqlite-net wraps InsertAll in one transaction.
            this._db.InsertAll(entities);
        }

        public int Update(TEntity entity)
        {
            return _db.Update(entity);
        }

        public int Remove(TEntity entity)
        {
            return _db.Delete(entity);
        }

        public void RemoveRange(IEnumerable<TEntity> entities)
        {
            // Each entity is deleted by its own statement, matched by primary key.
            foreach (var entity in entities)
                this._db.Delete(entity);
        }

    }
}

/*
 * Generic table-access contract behind each repository in IDbContext: read all rows or rows
 * matching a predicate, insert, update and delete. Update and Remove return an affected-row count.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Services.DataAccess.Repository
{
    public interface IRepository<TEntity> where TEntity : class
    {
        IEnumerable<TEntity> GetAll();
        IEnumerable<TEntity> Find(Expression<Func<TEntity, bool>> predicate);
        TEntity SingleOrDefault(Expression<Func<TEntity, bool>> predicate);
        void Add(TEntity entity);
        void AddRange(IEnumerable<TEntity> entities);
        int Update(TEntity entity);
        int Remove(TEntity entity);
        void RemoveRange(IEnumerable<TEntity> entities);
    }
}

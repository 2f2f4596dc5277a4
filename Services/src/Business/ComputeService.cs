/*
 * Reads and replaces rows in the dictionary table and four part-number mapping tables of the local
 * SQLite database. Each method opens its own context from the injected factory and works inside a
 * using block, so the context is disposed on exit. Results come back as a tuple: the first item is
 * the success flag, the second a message, and for reads the third is the rows. The Add methods
 * replace whole tables, or for the dictionary one ParentID group, by deleting rows before
 * inserting the given list; ImportDic only inserts. Exceptions from the context are not caught
 * here, so callers see them rather than a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Services.DataAccess;
using Common.Logger;
using Model.EntityBase;
using Common;
using Services.Services.Base;
using Services.Configuration;
using Common.Localize;

namespace Services.Business
{
    /// <summary>
    /// Item1 is success, Item2 a message (null on success) and Item3 the data. Methods named Add
    /// replace existing content rather than append to it.
    /// </summary>
    public interface IComputeService
    {
        Tuple<bool, string> ImportDic(List<SYS_DIC> dicList);

       

        Tuple<bool, string, List<SYS_DIC>> GetAllDic();
        Tuple<bool, string, List<PnFocalMapping>> GetAllPnFocalMapping();

        Tuple<bool, string, List<PnGratingMapping>> GetAllPnGratingMapping();

        Tuple<bool, string> AddPnGratingMapping(List<PnGratingMapping> list);

        Tuple<bool, string> AddPnFocalMapping(List<PnFocalMapping> list);

        Tuple<bool, string> AddPnFocalGatingMapping(List<PnFocalGatingMapping> list);

        Tuple<bool, string> AddDic(List<SYS_DIC> list, string parentID);

        Tuple<bool, string, List<PnFocalGatingMapping>> GetAllPnFocalGatingMapping();

        Tuple<bool, string> AddPnSlitCoeffMapping(List<PnSlitCoeffMapping> list);

        Tuple<bool, string, List<PnSlitCoeffMapping>> GetAllPnSlitCoeffMapping();
    }

    public class ComputeService : BaseService, IComputeService
    {
        /// <summary>
        /// A fresh context is created for each call, so no context or connection is kept between
        /// calls.
        /// </summary>
        IDbContextFactory _ctxFactory;
        public ComputeService(IDbContextFactory ctxFactory,
           ILogger logger, IUserCfg userCfg, ILocalize localize)
          : base(logger, localize, userCfg)
        {
            this._ctxFactory = ctxFactory;
        }

        /// <summary>
        /// Appends every entry of dicList without removing existing rows, unlike AddDic.
        /// </summary>
        public Tuple<bool, string> ImportDic(List<SYS_DIC> dicList)
        {
            var result = Tuple.Create(true, (string)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                ctx.SYS_DIC.AddRange(dicList);
            }
            return result;
        }

        /// <summary>
        /// GetAll returns a deferred query, so ToList runs it here while the context is still open.
        /// An empty table yields an empty list, not null.
        /// </summary>
        public Tuple<bool, string, List<SYS_DIC>> GetAllDic()
        {
            var result = Tuple.Create(false, (string)null, (List<SYS_DIC>)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var list = ctx.SYS_DIC.GetAll().ToList();
                result = Tuple.Create(true, (string)null, list);
            }
            return result;
        }

        /// <summary>
        /// Same read pattern as GetAllDic, for the grating mapping table.
        /// </summary>
        public Tuple<bool, string, List<PnGratingMapping>> GetAllPnGratingMapping()
        {
            var result = Tuple.Create(false, (string)null, (List<PnGratingMapping>)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var list = ctx.PnGratingMapping.GetAll().ToList();
                result = Tuple.Create(true, (string)null, list);
            }
            return result;
        }

        public Tuple<bool, string, List<PnFocalGatingMapping>> GetAllPnFocalGatingMapping()
        {
            var result = Tuple.Create(false, (string)null, (List<PnFocalGatingMapping>)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var list = ctx.PnFocalGatingMapping.GetAll().ToList();
                result = Tuple.Create(true, (string)null, list);
            }
            return result;
        }

        public Tuple<bool, string, List<PnFocalMapping>> GetAllPnFocalMapping()
        {
            var result = Tuple.Create(false, (string)null, (List<PnFocalMapping>)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var list = ctx.PnFocalMapping.GetAll().ToList();
                result = Tuple.Create(true, (string)null, list);
            }
            return result;
        }

        public Tuple<bool, string, List<PnSlitCoeffMapping>> GetAllPnSlitCoeffMapping()
        {
            var result = Tuple.Create(false, (string)null, (List<PnSlitCoeffMapping>)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var list = ctx.PnSlitCoeffMapping.GetAll().ToList();
                result = Tuple.Create(true, (string)null, list);
            }
            return result;
        }

        /// <summary>
        /// Replaces the whole table: all current rows are loaded, deleted one by one, then the list
        /// is inserted. With 5 stored rows and a list of 3, the table ends with exactly those 3; an
        /// empty list leaves it empty.
        /// </summary>
        public Tuple<bool, string> AddPnFocalMapping(List<PnFocalMapping> list)
        {
            var result = Tuple.Create(false, (string)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                // ToList finishes reading before any delete runs on the same table.
                var query = ctx.PnFocalMapping.GetAll().ToList();
                ctx.PnFocalMapping.RemoveRange(query);
                ctx.PnFocalMapping.AddRange(list);
                result = Tuple.Create(true, (string)null);
            }
            return result;
        }

        /// <summary>
        /// Same replace-all pattern as AddPnFocalMapping, on the grating mapping table.
        /// </summary>
        public Tuple<bool, string> AddPnGratingMapping(List<PnGratingMapping> list)
        {
            var result = Tuple.Create(false, (string)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var query = ctx.PnGratingMapping.GetAll().ToList();
                ctx.PnGratingMapping.RemoveRange(query);
                ctx.PnGratingMapping.AddRange(list);
                result = Tuple.Create(true, (string)null);
            }
            return result;
        }

        public Tuple<bool, string> AddPnFocalGatingMapping(List<PnFocalGatingMapping> list)
        {
            var result = Tuple.Create(false, (string)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var query = ctx.PnFocalGatingMapping.GetAll().ToList();
                ctx.PnFocalGatingMapping.RemoveRange(query);
                ctx.PnFocalGatingMapping.AddRange(list);
                result = Tuple.Create(true, (string)null);
            }
            return result;
        }

        public Tuple<bool, string> AddPnSlitCoeffMapping(List<PnSlitCoeffMapping> list)
        {
            var result = Tuple.Create(false, (string)null);
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                var query = ctx.PnSlitCoeffMapping.GetAll().ToList();
                ctx.PnSlitCoeffMapping.RemoveRange(query);
                ctx.PnSlitCoeffMapping.AddRange(list);
                result = Tuple.Create(true, (string)null);
            }
            return result;
        }

        /// <summary>
        /// Replaces only the entries whose ParentID equals parentID; entries under other parents
        /// stay. The new items' ParentID is neither checked nor set against parentID.
        /// </summary>
        public Tuple<bool, string> AddDic(List<SYS_DIC> list, string parentID)
        {
            var result = Tuple.Create(false, (string)null);
            List<SYS_DIC> oldList;
            using (var ctx = _ctxFactory.CreateDbContext())
            {
                // Where runs after GetAll has produced an IEnumerable, so the filter runs in
                // memory over every dictionary row rather than in SQL. A null parentID matches
                // rows whose ParentID is null.
                oldList = ctx.SYS_DIC.GetAll().Where(w => w.ParentID == parentID).ToList();
                ctx.SYS_DIC.RemoveRange(oldList);
                ctx.SYS_DIC.AddRange(list);
                result = Tuple.Create(true, (string)null);
            }
            return result;
        }

    }
}

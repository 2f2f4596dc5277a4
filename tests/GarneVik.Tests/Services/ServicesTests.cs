/*
 * Each test runs against a database file that the constructor deletes and rebuilds through
 * DatabaseCreator. ServicesTests checks the created tables and that ComputeService's add methods
 * replace earlier rows: the whole table for mappings, and only one parent's entries for the
 * dictionary. UserCfgServiceTests saves values through UserCfgService and reads the ini file back
 * with SharpConfig.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Logger;
using Model.EntityBase;
using Services.Business;
using Services.Configuration;
using Services.DataAccess;
using Xunit;

namespace GarneVik.Tests.Services
{
    /// <summary>
    /// On the real database file, Data/gallavio.db beside the test assembly, made anew per test.
    /// </summary>
    [Collection("Database")]
    public class ServicesTests
    {
        /// <summary>
        /// One UserCfg instance goes to the factory, the service and the creator, so all three
        /// resolve the same database path and name.
        /// </summary>
        private readonly UserCfg _userCfg = new UserCfg();
        private readonly DbContextFactory _factory;
        private readonly ComputeService _service;

        public ServicesTests()
        {
            _factory = new DbContextFactory(new Logger<DbContextFactory>(), _userCfg);
            _service = new ComputeService(_factory, new Logger<ComputeService>(), _userCfg, null);
            // The directory is created first because File.Delete throws when the directory is
            // missing, though not when only the file is missing.
            Directory.CreateDirectory(_userCfg.DatabasePath);
            File.Delete(DbFile);
            new DatabaseCreator(new DataInitializer(_factory, null, _userCfg), _userCfg, _factory, null).CreateRecordDb();
        }

        private string DbFile => Path.Combine(_userCfg.DatabasePath, _userCfg.DatabaseName);

        [Fact]
        public void CreateRecordDbCreatesTheFileWithItsFiveTables()
        {
            Assert.True(File.Exists(DbFile));
            using (var conn = new SQLite.SQLiteConnection(DbFile))
            {
                // Sorting by name makes the comparison against the expected array independent of
                // creation order.
                var tables = conn.QueryScalars<string>("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name");
                Assert.Equal(new[] { "PnFocalGatingMapping", "PnFocalMapping", "PnGratingMapping", "PnSlitCoeffMapping", "SYS_DIC" }, tables);
            }
        }

        [Fact]
        public void AddMappingReplacesTheWholeTable()
        {
            _service.AddPnGratingMapping(new List<PnGratingMapping> { new PnGratingMapping { GratingLine = 600 }, new PnGratingMapping { GratingLine = 1200 } });
            _service.AddPnGratingMapping(new List<PnGratingMapping> { new PnGratingMapping { GratingLine = 300 } });
            _service.AddPnSlitCoeffMapping(new List<PnSlitCoeffMapping> { new PnSlitCoeffMapping { Pn = "ATP5020", Slit = 25, MinCoeff = 1.1m, MaxCoeff = 1.4m } });

            // Item3 carries the rows; only 300 remains, so the second call removed both rows from
            // the first.
            Assert.Equal(new[] { 300m }, _service.GetAllPnGratingMapping().Item3.Select(s => s.GratingLine));
            var coeff = Assert.Single(_service.GetAllPnSlitCoeffMapping().Item3);
            Assert.Equal(1.4m, coeff.MaxCoeff);
        }

        [Fact]
        public void AddDicReplacesOnlyItsParentsEntries()
        {
            _service.AddDic(new List<SYS_DIC> { new SYS_DIC { ParentID = "0005", Name = "5" }, new SYS_DIC { ParentID = "0005", Name = "10" } }, "0005");
            _service.AddDic(new List<SYS_DIC> { new SYS_DIC { ParentID = "0002", Name = "532" } }, "0002");
            // This call replaces only the entries under "0005", so "5" and "10" are dropped while
            // "0002:532" stays.
            _service.AddDic(new List<SYS_DIC> { new SYS_DIC { ParentID = "0005", Name = "25" } }, "0005");

            // Ordering by ParentID gives a fixed order, since each parent keeps a single entry
            // here.
            var names = _service.GetAllDic().Item3.OrderBy(o => o.ParentID).Select(s => s.ParentID + ":" + s.Name);
            Assert.Equal(new[] { "0002:532", "0005:25" }, names);
        }
    }

    public class UserCfgServiceTests
    {
        [Fact]
        public void SaveWritesTheValueIntoTheIniFileAndRefusesAnotherSection()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usercfg-save.ini");
            File.WriteAllText(path, "[UserCfg]\nLanguage=0\nProjectName=GarneVik\n");
            var userCfg = new UserCfg { CfgFilePath = path };
            var service = new UserCfgService(userCfg);

            Assert.True(service.Save("Language", 1));
            Assert.True(service.Save("URLHead", "http://localhost/"));

            // Reloading from disk shows Save wrote the file, and the unchanged ProjectName shows
            // other keys were kept.
            var saved = SharpConfig.Configuration.LoadFromFile(path)["UserCfg"].ToObject<UserCfg>();
            Assert.Equal(1, saved.Language);
            Assert.Equal("http://localhost/", saved.URLHead);
            Assert.Equal("GarneVik", saved.ProjectName);
            // The three-argument overload takes a section name, and any section other than UserCfg
            // throws ArgumentException.
            Assert.Throws<ArgumentException>(() => service.Save("Other", "Language", 2));
        }
    }
}

/*
 * Registers the application's components with SimpleInjector, in extension methods that
 * Injector.Regist calls in turn. Loggers are bound per consumer, configuration is read once from
 * an ini file, and service classes are found by reflection over the assembly that holds
 * BaseService. Most registrations are singletons; StartUp, CleanUp, DatabaseCreator,
 * DataInitializer and the scanned services use transient lifestyles.
 */
using Common.Localize;
using Common.Logger;
using GarneVik.Common.Localizes;
using Services.Configuration;
using Services.DataAccess;
using Services.Services.Base;
using SharpConfig;
using SimpleInjector;
using System;
using System.IO;
using System.Linq;

namespace GarneVik.Common.Bootstrap
{
    public static class InjectorExtention
    {
        public static void AddLog(this Container container)
        {
            // Each consumer receives a Logger<T> closed over its own implementation type, so
            // StartUp gets Logger<StartUp>. The predicate accepts every request, and one instance
            // is kept for each closed type.
            container.RegisterConditional(typeof(ILogger), c => typeof(Logger<>)
                .MakeGenericType(c.Consumer.ImplementationType), Lifestyle.Singleton, c => true);
        }

        public static void AddLocalize(this Container container)
        {
            container.Register<ILocalizeProvider, SharpConfigLocalizeProvider>(Lifestyle.Singleton);
            container.Register<ILocalize, Localize>(Lifestyle.Singleton);
        }

        public static void AddStartUp(this Container container)
        {
            container.Register<IStartUp, StartUp>();
            container.Register<ICleanUp, CleanUp>();
        }

        public static void AddCfg(this Container container)
        {
            // The factory runs only on first resolution. It reads the UserCfg section of
            // Resource/usercfg.ini under the application base directory and records that file path
            // on the object.
            container.Register<IUserCfg>(() =>
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource", "usercfg.ini");
                Configuration configuration = Configuration.LoadFromFile(path);
                UserCfg usercfg = configuration["UserCfg"].ToObject<UserCfg>();
                usercfg.CfgFilePath = path;
                return usercfg;
            }, Lifestyle.Singleton);
            container.Register<IUserCfgService, UserCfgService>(Lifestyle.Singleton);
        }

        public static void AddDbContext(this Container container)
        {
            container.Register<IDbContextFactory, DbContextFactory>(Lifestyle.Singleton);
            container.Register<IDatabaseCreator, DatabaseCreator>();
            container.Register<IDataInitializer, DataInitializer>();
        }

        public static void AddDevice(this Container container)
        {
        }

        public static void AddServices(this Container container)
        {
            var serviceAssembly = typeof(BaseService).Assembly;

            // Pairs every concrete exported class outside the Devices, DataAccess, Configuration
            // and Constant namespaces with each interface it implements.
            var registrations =
                from type in serviceAssembly.GetExportedTypes()
                where !type.IsAbstract && type.IsClass && !type.Namespace.StartsWith("Services.Devices")
                && !type.Namespace.StartsWith("Services.DataAccess") && !type.Namespace.StartsWith("Services.Configuration") &&
                !type.Namespace.StartsWith("Services.Constant")
                from service in type.GetInterfaces()
                select new { service, implementation = type };

            foreach (var reg in registrations)
            {
                // !Handled makes the first registered implementation of an interface win; a second
                // class that implements the same interface is skipped.
                container.RegisterConditional(
                    reg.service,
                    reg.implementation,
                    Lifestyle.Transient,
                    context => !context.Handled
                );
            }
        }
    }
}

/*
 * Keeps one static SimpleInjector container. Bootstrap creates it, runs all InjectorExtention
 * registrations and then calls Verify. Code that reads Container before Bootstrap finds null.
 */
using SimpleInjector;

namespace GarneVik.Common.Bootstrap
{
    public class Injector
    {
        public static Container Container;

        public static void Bootstrap()
        {
            Container = new Container();
            Regist();
            Container.Verify();
        }

        private static void Regist()
        {
            Container.AddLog();
            Container.AddDevice();
            Container.AddStartUp();
            Container.AddServices();
            Container.AddLocalize();
            Container.AddDbContext();
            Container.AddCfg();
        }
    }
}

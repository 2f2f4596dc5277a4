/*
 * Startup order: the container is set up and verified, IStartUp.Initilize runs, and only then is
 * MainForm resolved, whose constructor already loads its caches through the compute service.
 */
using System;
using System.Windows.Forms;
using GarneVik.Common.Bootstrap;

namespace GarneVik
{
    internal static class Program
    {
        /// <summary>
        /// 程序入口：注册并校验容器，初始化文本、语言与数据库，再打开主窗体。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Injector.Bootstrap();
            Injector.Container.GetInstance<IStartUp>().Initilize();
            Application.Run(Injector.Container.GetInstance<MainForm>());
        }
    }
}

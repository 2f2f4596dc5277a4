/*
 * Finds forms among Application.OpenForms by matching Form.Name to the class name of T, so a form
 * whose Name differs is never found.
 */
using GarneVik.Common.Bootstrap;
using System.Windows.Forms;

namespace GarneVik.Common.Extention
{
    public static class UserControlExtention
    {
        public static T GetSinglePopForm<T>(this UserControl ctrl) where T : Form
        {
            var openForms = Application.OpenForms;
            T form = default(T);
            foreach (Form frm in openForms)
            {
                if (frm.Name == typeof(T).Name)
                {
                    form = (T)frm;
                    break;
                }
            }
            // When no such form is open, a new one comes from Injector.Container and is returned
            // without being shown.
            if (form == null)
            {
                form = (T)Injector.Container.GetInstance(typeof(T));
            }
            return form;
        }

        public static T GetOpenedForm<T>(this UserControl ctrl) where T : Form
        {
            var openForms = Application.OpenForms;
            T form = default(T);
            foreach (Form frm in openForms)
            {
                if (frm.Name == typeof(T).Name)
                {
                    form = (T)frm;
                    break;
                }
            }
            // Null when no open form matches.
            return form;
        }
    }
}

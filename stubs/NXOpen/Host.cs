// Stand-in for the CAD host program, not the real one: it starts the plug-in library named on
// its command line as the host does, by its public static Main, asks for its unload option, and
// runs the Windows Forms message loop until no form that the plug-in opened is still open.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NXOpen
{
    internal static class Host
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Type[] types = Assembly.LoadFrom(args[0]).GetTypes();

            Invoke(types, "Main");
            int option = (int) Invoke(types, "GetUnloadOption", args[0]);
            Console.WriteLine("Unload option: " + (Session.LibraryUnloadOption) option);

            // Under Mono a form closed in its Load handler stays in OpenForms, disposed.
            while (Application.OpenForms.Cast<Form>().Any(form => !form.IsDisposed))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static object Invoke(Type[] types, string name, params object[] arguments)
        {
            MethodInfo method = types
                .Select(type => type.GetMethod(name, BindingFlags.Public | BindingFlags.Static))
                .First(found => found != null);
            return method.Invoke(null, arguments);
        }
    }
}

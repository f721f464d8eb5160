/*
 * Prints the localized Title for each culture named on the command line, then reports the Blank
 * icon's size and the Silence stream's byte length.
 */
namespace ZwCuixDatabaseRes.Example {
    using System;
    using System.Globalization;

    class Program {
        static void Main(string[] args)
        {
            foreach (string name in args)
            {
                // An unknown culture name makes the CultureInfo constructor throw
                // CultureNotFoundException, ending the run.
                Manager resManager = Manager.LoadResource(new CultureInfo(name));
                Console.WriteLine("{0}: {1}", resManager.CurrentCulture.Name, resManager.GetString("Title"));
            }
            System.Drawing.Icon icon = Manager.Instance().GetIco("Blank");
            Console.WriteLine("Blank: {0}x{1} icon", icon.Width, icon.Height);
            Console.WriteLine("Silence: {0} bytes", Manager.Instance().GetStream("Silence").Length);
        }
    }
}

/*
 * Opens the database in args[0], logs in with the user name and password from the settings, and
 * hosts a single PanelCase in a plain window until the window closes. The panel is in create mode
 * for the plan in args[2], and otherwise shows the existing case args[1]. Exit code 2 marks bad
 * arguments, 1 a failed open, login or case lookup, and 0 a closed window.
 */
using System;
using System.Windows.Forms;
using JalveVan.Properties;

namespace JalveVan
{
    static class Program
    {
        // JalveVan.exe <database file> <case ID>                      shows a case
        // JalveVan.exe <database file> add <plan ID> [parent path]    adds a case to a plan
        [STAThread]
        static int Main(string[] args)
        {
            // For example, "data.db add" is rejected because add needs a plan ID, while "data.db
            // 42" passes.
            if (args.Length < 2 || (args[1] == "add" && args.Length < 3))
            {
                Console.Error.WriteLine("usage: JalveVan.exe <database file> <case ID> | <database file> add <plan ID> [parent path]");
                return 2;
            }

            Data data = new Data("Data Source=" + args[0] + ";FailIfMissing=True");
            if (!data.Connect())
            {
                Console.Error.WriteLine("Cannot open the database " + args[0]);
                return 1;
            }
            if (!data.Authenticate(Settings.Default.UserName, Settings.Default.Password))
            {
                Console.Error.WriteLine("Login failed for " + Settings.Default.UserName);
                return 1;
            }

            PanelCase panel;
            if (args[1] == "add")
            {
                // Without args[3], the parent path is empty.
                panel = new PanelCase(data, EditMode.CreateMode, args[2], args.Length > 3 ? args[3] : string.Empty);
            }
            else if (data.GetCaseSuiteByID(args[1], NodeType.CaseNode).Rows.Count == 0)
            {
                Console.Error.WriteLine("No case with the ID " + args[1]);
                return 1;
            }
            else
            {
                panel = new PanelCase(data, args[1], false);
            }

            Form form = new Form();
            form.Text = "JalveVan";
            // The window takes the panel's size before Dock.Fill is set, so it opens at the size
            // the panel was created with.
            form.ClientSize = panel.Size;
            panel.Dock = DockStyle.Fill;
            // A saved add ends the start, so that a second Save cannot insert the case again.
            panel.Save += delegate { if (args[1] == "add") form.Close(); };
            panel.Cancel += delegate { form.Close(); };
            form.Controls.Add(panel);
            Application.Run(form);
            return 0;
        }
    }
}

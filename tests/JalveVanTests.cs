/*
 * Exercises JalveVan's Data class and PanelCase editor against a database file created for each
 * test from jalvevan-schema.sql. The constructor seeds a known tree: plan 1, whose suite has ID 1
 * and path 001, holding case 2 at 001.001. The panel tests drive PanelCase through its named child
 * controls, clicking buttons and typing into the steps grid, and then read rows back through Data
 * to see what was stored. xUnit makes a new instance for each test, and Dispose removes the window
 * and the file, so tests share no data.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalveVan;
using Xunit;

namespace Tests
{
    public class JalveVanTests : IDisposable
    {
        /// <summary>
        /// Two Steps elements, each a Step and an ExpectedResult, which the panel shows as two grid
        /// rows, "Open page" then "Log in".
        /// </summary>
        const string Steps = "<NewDataSet><Steps><Step>Open page</Step><ExpectedResult>Form shown</ExpectedResult></Steps>" +
            "<Steps><Step>Log in</Step><ExpectedResult>Welcome</ExpectedResult></Steps></NewDataSet>";
        /// <summary>
        /// Each instance gets its own temporary file, which is named in the connection string and
        /// deleted in Dispose.
        /// </summary>
        readonly string file = Path.GetTempFileName();
        readonly Data data;
        /// <summary>
        /// The shared host window for panels added by Show; disposing it also disposes those
        /// panels.
        /// </summary>
        readonly Form form = new Form();

        // A database made from schema.sql with three users, three environments, a plan, a suite and a case,
        // logged in as the settings' Guest user.
        public JalveVanTests()
        {
            data = new Data("Data Source=" + file);
            Assert.True(data.Connect());
            // The schema script and the seed inserts run as one batch through GetSingleValue. IDs
            // follow insert order after the schema's Guest user: alice becomes 2 and bob 3, the
            // environments Windows, Debian and macOS become 1 to 3, the suite becomes 1 and the
            // case 2.
            data.GetSingleValue(File.ReadAllText("jalvevan-schema.sql") +
                "INSERT INTO Users (Name, UserName, Password, RoleID, Active) VALUES ('Alice', 'alice', 'a', 1, 'TRUE'), ('Bob', 'bob', 'b', 1, 'TRUE');" +
                "INSERT INTO Environments (Description) VALUES ('Windows'), ('Debian'), ('macOS');" +
                "INSERT INTO Plans (CreatorID, ReleaseID, ReferenceNumber, Description) VALUES (2, 1, 'P-1', 'Login plan');" +
                "INSERT INTO CaseSuites (ParentPlanID, NodeType, Path, Description, CreatorID) VALUES (1, 1, '001', 'Login suite', 2);" +
                "INSERT INTO CaseSuites (ParentPlanID, NodeType, Path, Description, CreatorID, Category, EnvironmentID, AssignedTesterID, Steps) " +
                "VALUES (1, 2, '001.001', 'Valid login', 2, 'Smoke', 2, 3, '" + Steps + "');");
            // Logging in fills data.User, whose UserID the save tests compare with
            // LastModifiedByID and CreatorID.
            Assert.True(data.Authenticate("Guest", "guest"));
        }

        public void Dispose()
        {
            form.Dispose();
            File.Delete(file);
        }

        /// <summary>
        /// Adds the panel to the shared form with an empty Save handler and shows it. DoEvents
        /// processes the messages queued by Show before the test reads or clicks the controls.
        /// </summary>
        PanelCase Show(PanelCase panel)
        {
            panel.Save += delegate { };
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// Searches every descendant by Name and casts the first match; a name with no match throws
        /// on the [0] index.
        /// </summary>
        static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true)[0];
        }

        static void Click(Control panel, string button)
        {
            // PerformClick raises Click only when the button can be selected, so a button on a
            // hidden or disabled panel does not respond.
            Find<Button>(panel, button).PerformClick();
        }

        static CheckedListBox Testers(Control panel) { return Find<CheckedListBox>(panel, "lstTester"); }

        static DataGridView Grid(Control panel) { return Find<DataGridView>(panel, "gridSteps"); }

        static string[] StepTexts(Control panel)
        {
            // The grid's new-row placeholder holds no step and is skipped; column 0 holds the step
            // text.
            return Grid(panel).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        // Types into a cell as a user does: the cell becomes current, its edit begins and the
        // editing control takes the text, which the grid has not committed yet.
        static void Type(Control panel, int row, int column, string text)
        {
            DataGridView grid = Grid(panel);
            // Row indexes equal to the stored step count address the new row. With two stored
            // steps, row 2 is where a new step is typed.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit creates the editing control, and EditingControl stays null until an edit
            // has begun.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
        }

        static void Press(Control panel, Keys key)
        {
            // ProcessDialogKey is not public, so it is called by reflection to make the grid
            // handle Tab or Enter as it would from the keyboard. Tab commits the cell and moves to
            // the next one, and Enter commits the edit.
            typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid(panel), new object[] { key });
        }

        DataRow Row(string id)
        {
            // GetCaseSuiteByID filters on the node type, so only case rows come back here. The
            // round-trip test shows that asking for a case as SuiteNode returns no rows.
            return data.GetCaseSuiteByID(id, NodeType.CaseNode).Rows[0];
        }

        [Fact]
        public void ViewShowsTheStoredCaseLocked()
        {
            PanelCase panel = Show(new PanelCase(data, "2", false));

            Assert.Equal("Valid login", Find<TextBox>(panel, "txtTitle").Text);
            Assert.Equal("Smoke", Find<TextBox>(panel, "txtCategory").Text);
            // Bob, ID 3, is the seeded AssignedTesterID.
            Assert.Equal("Bob", ((ComboItem)Testers(panel).SelectedItem).Text);
            CheckedListBox environments = Find<CheckedListBox>(panel, "lstEnvironment");
            // Debian, environment 2, is the seeded EnvironmentID and sits at index 1 of the
            // three-item list.
            Assert.Equal(new[] { 1 }, environments.CheckedIndices.Cast<int>().ToArray());
            Assert.Equal(new[] { "Open page", "Log in" }, StepTexts(panel));
            // A viewed case has its inputs disabled and only Edit enabled.
            Assert.False(Find<TextBox>(panel, "txtTitle").Enabled);
            Assert.True(Find<Button>(panel, "btnEdit").Enabled);

            // a case that is gone shows an empty, locked panel without Edit
            PanelCase gone = new PanelCase(data, "99", false);
            // The controls exist as soon as the panel is built, so Find works on this panel
            // although it is never shown.
            Assert.Equal(string.Empty, Find<TextBox>(gone, "txtTitle").Text);
            Assert.False(Find<Button>(gone, "btnEdit").Enabled);
        }

        [Fact]
        public void EditAndSaveStoresTheCaseAndLocksTheInputs()
        {
            PanelCase panel = Show(new PanelCase(data, "2", false));
            Click(panel, "btnEdit");
            Find<TextBox>(panel, "txtTitle").Text = "Login with a valid password";
            Find<TextBox>(panel, "txtCategory").Text = "Regression";
            // In the tester list, index 0 saves as AssignedTesterID 2 and index 1 as 3, as the
            // asserts here and in the add test show.
            Testers(panel).SelectedIndex = 0;
            // a step typed into the new row, Tab to its result, Enter to end it
            Type(panel, 2, 0, "Log out");
            Press(panel, Keys.Tab);
            // After Tab the grid is editing the ExpectedResult cell of the same row, so
            // EditingControl now belongs to that cell.
            Grid(panel).EditingControl.Text = "Login page";
            Press(panel, Keys.Enter);
            Click(panel, "btnSave");

            DataRow row = Row("2");
            Assert.Equal("Login with a valid password", row["Description"]);
            Assert.Equal("Regression", row["Category"]);
            Assert.Equal("2", row["AssignedTesterID"].ToString());
            // A save stamps the logged-in user and today's date on the case.
            Assert.Equal(data.User.UserID, row["LastModifiedByID"].ToString());
            Assert.Equal(DateTime.Today, row["DateModified"]);
            Assert.Contains("<Step>Log out</Step>", row["Steps"].ToString());
            Assert.Contains("<ExpectedResult>Login page</ExpectedResult>", row["Steps"].ToString());
            // The environment was not touched and stays Debian, ID 2.
            Assert.Equal("2", row["EnvironmentID"].ToString());
            Assert.False(Find<TextBox>(panel, "txtTitle").Enabled);

            // a second save of the same panel still writes
            Click(panel, "btnEdit");
            Find<TextBox>(panel, "txtTitle").Text = "Valid login again";
            // The second save is an update of the same row, as the reread Description shows.
            Click(panel, "btnSave");
            Assert.Equal("Valid login again", Row("2")["Description"]);
        }

        [Fact]
        public void CancelEditReloadsTheStoredCase()
        {
            PanelCase panel = Show(new PanelCase(data, "2", false));
            Click(panel, "btnEdit");
            Find<TextBox>(panel, "txtTitle").Text = "Unsaved";
            Type(panel, 2, 0, "Unsaved step");
            // Cancel drops both the typed title and the uncommitted step, and the panel shows the
            // stored case again.
            Click(panel, "btnCancel");

            Assert.Equal("Valid login", Find<TextBox>(panel, "txtTitle").Text);
            Assert.Equal(new[] { "Open page", "Log in" }, StepTexts(panel));
            Assert.False(Find<TextBox>(panel, "txtTitle").Enabled);
            // No cell is left in edit mode after the reload.
            Assert.False(Grid(panel).IsCurrentCellInEditMode);
        }

        [Fact]
        public void AOneStepCaseKeepsItsStepAndSaveLeavesNoCellInEdit()
        {
            // Rewrites case 2 to hold a single Steps element, using the same batch path as the
            // constructor.
            data.GetSingleValue("UPDATE CaseSuites SET Steps = '<NewDataSet><Steps><Step>Open page</Step><ExpectedResult>Form shown</ExpectedResult></Steps></NewDataSet>' WHERE ID = 2");
            PanelCase panel = Show(new PanelCase(data, "2", false));
            Assert.Equal(new[] { "Open page" }, StepTexts(panel));
            Click(panel, "btnEdit");
            Click(panel, "btnSave");

            Assert.Contains("<Step>Open page</Step>", Row("2")["Steps"].ToString());
            // Save ends the grid's edit as well as storing the step.
            Assert.False(Grid(panel).IsCurrentCellInEditMode);
        }

        [Fact]
        public void AddInsertsACaseUnderTheNextFreePath()
        {
            // Create mode for plan 1 under the seeded suite path 001; the panel opens with its
            // inputs already enabled.
            PanelCase panel = Show(new PanelCase(data, EditMode.CreateMode, "1", "001"));
            Assert.True(Find<TextBox>(panel, "txtTitle").Enabled);
            Find<TextBox>(panel, "txtTitle").Text = "Wrong password";
            Find<TextBox>(panel, "txtCategory").Text = "Smoke";
            Testers(panel).SelectedIndex = 1;
            // An empty grid has only its new row, index 0.
            Type(panel, 0, 0, "Type a wrong password");
            Click(panel, "btnSave");

            // The seeded case holds 001.001 under the suite, so the added case takes the next free
            // path, 001.002.
            DataTable cases = data.GetCasesByParentPath("001.002", "1");
            Assert.Equal("Wrong password", cases.Rows[0]["Description"]);
            Assert.Contains("<Step>Type a wrong password</Step>", cases.Rows[0]["Steps"].ToString());
            DataRow row = Row(cases.Rows[0]["ID"].ToString());
            Assert.Equal("3", row["AssignedTesterID"].ToString());
            Assert.Equal("001.002", data.GetCaseSuiteCurrentPath(cases.Rows[0]["ID"].ToString()));
            // An unknown ID gives an empty string rather than null.
            Assert.Equal(string.Empty, data.GetCaseSuiteCurrentPath("999"));
            // The new case's CreatorID is the logged-in user.
            Assert.Equal(data.User.UserID, data.GetSingleValue("SELECT CreatorID FROM CaseSuites WHERE ID = " + cases.Rows[0]["ID"]).ToString());

            // Edit and Save after the add update the new case instead of inserting it again
            Click(panel, "btnEdit");
            Find<TextBox>(panel, "txtTitle").Text = "Wrong password twice";
            Click(panel, "btnSave");
            Assert.Equal("Wrong password twice", Row(cases.Rows[0]["ID"].ToString())["Description"]);
            // Still only one case at 001.002, so the second save did not insert again.
            Assert.Single(data.GetCasesByParentPath("001.002", "1").Rows.Cast<DataRow>());
        }

        /// <summary>
        /// Calls the non-public static Main of JalveVan.Program by reflection and returns its exit
        /// code. Main has to take a string[] and return an int for the cast to hold.
        /// </summary>
        static int Start(params string[] args)
        {
            return (int)typeof(PanelCase).Assembly.GetType("JalveVan.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        [Fact]
        public void TheStartRefusesAnUnknownCaseAndEndsASavedAdd()
        {
            // Exit code 1 for 99, which does not exist, and for 1, which is the suite rather than
            // a case.
            Assert.Equal(1, Start(file, "99"));
            Assert.Equal(1, Start(file, "1"));

            // Save once; a window still open after that is closed by the second tick
            bool openAfterSave = false;
            int ticks = 0;
            // A WinForms Timer, whose Tick runs on the UI thread inside the message loop that Main
            // starts, so the handler can reach the window Main opens.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                Form window = Application.OpenForms.Cast<Form>().First(f => f.Text == "JalveVan");
                // The first tick saves. Any later tick means the window outlived the save, so it
                // is flagged and closed, because Start returns only once the window is gone.
                if (ticks++ == 0)
                {
                    Find<TextBox>(window, "txtTitle").Text = "Added once";
                    Click(window, "btnSave");
                }
                else
                {
                    openAfterSave = true;
                    window.Close();
                }
            };
            timer.Start();
            // Start blocks until the window closes, and a saved add exits with 0.
            Assert.Equal(0, Start(file, "add", "1", "001"));
            timer.Stop();
            Assert.False(openAfterSave);
            // COUNT(*) comes back as a long, hence 1L, and a single row means the add ran once.
            Assert.Equal(1L, data.GetSingleValue("SELECT COUNT(*) FROM CaseSuites WHERE Description = 'Added once'"));
        }

        [Fact]
        public void CancelAddTellsTheHost()
        {
            // An empty parent path adds at the plan's top level.
            PanelCase panel = new PanelCase(data, EditMode.CreateMode, "1", "");
            bool cancelled = false;
            // The handler is attached before the panel is shown, so the Cancel click reaches it.
            panel.Cancel += delegate { cancelled = true; };
            Show(panel);
            Click(panel, "btnCancel");

            Assert.True(cancelled);
            // Still only the two seeded rows, so nothing was inserted.
            Assert.Equal(2L, data.GetSingleValue("SELECT COUNT(*) FROM CaseSuites"));
        }

        [Fact]
        public void AttachmentsOpensTheDialogAndSelectAllChecksEveryEnvironment()
        {
            PanelCase panel = Show(new PanelCase(data, "2", false));
            Click(panel, "btnEdit");
            string opened = null;
            // Clicking Attachments is expected to block until the dialog closes. The timer,
            // ticking in the dialog's message loop, records the dialog's title, stops itself and
            // closes it so the click can return.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.OfType<AttachmentsForm>().FirstOrDefault();
                if (dialog != null) { opened = dialog.Text; timer.Stop(); dialog.Close(); }
            };
            timer.Start();
            Click(panel, "btnAttachments");
            Assert.Equal("Attachments", opened);

            CheckedListBox environments = Find<CheckedListBox>(panel, "lstEnvironment");
            // The first item of the list's context menu checks all three environments.
            environments.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal(3, environments.CheckedItems.Count);
        }

        [Fact]
        public void AuthenticateReadsTheRolePermissionsAndRefusesAWrongPassword()
        {
            // Only role 1's plan and user permissions change, and release permission stays 0.
            data.GetSingleValue("UPDATE Roles SET PlanPermissions = 2, UserPermissions = 1 WHERE ID = 1");
            Assert.True(data.Authenticate("alice", "a"));
            // alice is user 2, and the permissions come from her role.
            Assert.Equal("2", data.User.UserID);
            Assert.Equal(2, data.User.Plan);
            Assert.Equal(1, data.User.User);
            Assert.Equal(0, data.User.Release);
            // A wrong password and an unknown user name both fail.
            Assert.False(data.Authenticate("alice", "wrong"));
            Assert.False(data.Authenticate("nobody", "a"));
        }

        /// <summary>
        /// Builds a one-row table from name/value pairs, every column holding text. OneRow("A",
        /// "1", "B", "2") gives columns A and B with the row ("1", "2").
        /// </summary>
        static DataTable OneRow(params string[] columnsAndValues)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                table.Columns.Add(columnsAndValues[i]);
            }
            table.Rows.Add(Enumerable.Range(0, columnsAndValues.Length / 2).Select(i => (object)columnsAndValues[2 * i + 1]).ToArray());
            return table;
        }

        [Fact]
        public void ReleasesEnvironmentsRolesUsersAndSettingsRoundTrip()
        {
            // Each insert returns the new row's ID.
            long r1 = data.InsertRelease(OneRow("Description", "R2", "ExpirationDate", "2027-06-30", "Active", "TRUE"));
            long r2 = data.InsertRelease(OneRow("Description", "R1", "ExpirationDate", "2027-01-31", "Active", "FALSE"));
            // Only active releases are listed, so R1, stored with Active FALSE, is missing.
            Assert.Equal(new[] { "R2" }, data.GetActiveReleases().Rows.Cast<DataRow>().Select(r => r["Description"]).ToArray());
            Assert.Equal(new[] { "R1", "R2" }, data.GetReleases().Rows.Cast<DataRow>().Select(r => r["Description"]).ToArray());
            // An update table that names only Active changes only that column, after which both
            // releases count as active.
            Assert.True(data.UpdateReleaseByID(OneRow("Active", "TRUE"), r2.ToString()));
            Assert.Equal(2, data.GetActiveReleases().Rows.Count);
            // ExpirationDate reads back as a DateTime.
            Assert.Equal(new DateTime(2027, 1, 31), data.GetReleaseByID(r2.ToString()).Rows[0]["ExpirationDate"]);
            // a release read, changed and written back keeps its date, and inserts with a DateTime value
            DataTable release = data.GetReleaseByID(r2.ToString());
            release.Rows[0]["Description"] = "R1 final";
            Assert.True(data.UpdateReleaseByID(release, r2.ToString()));
            Assert.Equal(new DateTime(2027, 1, 31), data.GetReleaseByID(r2.ToString()).Rows[0]["ExpirationDate"]);
            // Inserting the table just read makes a third release with the same description and
            // date.
            long r3 = data.InsertRelease(release);
            Assert.Equal(new DateTime(2027, 1, 31), data.GetReleaseByID(r3.ToString()).Rows[0]["ExpirationDate"]);
            Assert.Equal(new[] { "R1 final", "R1 final", "R2" }, data.GetReleases().Rows.Cast<DataRow>().Select(r => r["Description"]).ToArray());
            Assert.True(data.DeleteReleaseByID(r3.ToString()));
            Assert.True(data.DeleteReleaseByID(r1.ToString()));
            // After r3 and r1 are deleted, only r2 remains.
            Assert.Single(data.GetReleases().Rows);

            long env = data.InsertEnvironment(OneRow("Description", "Android"));
            Assert.True(data.UpdateEnvironmentByID(OneRow("Description", "Android 15"), env.ToString()));
            Assert.Equal("Android 15", data.GetEnvironmentByID(env.ToString()).Rows[0]["Description"]);
            Assert.True(data.DeleteEnvironmentByID(env.ToString()));
            // The environment count is back to the three seeded ones.
            Assert.Equal(3, data.GetEnvironments().Rows.Count);

            long role = data.InsertRole(OneRow("Description", "Admin", "EnvironPermissions", "2", "PlanPermissions", "2", "ReleasePermissions", "2",
                "RolePermissions", "2", "ServerOptPermissions", "2", "UserPermissions", "2"));
            Assert.True(data.UpdateRoleByID(OneRow("Description", "Administrator"), role.ToString()));
            Assert.Equal(new[] { "Administrator", "Guest" }, data.GetRoles().Rows.Cast<DataRow>().Select(r => r["Description"]).ToArray());
            // Permission columns read back as long values, hence 2L.
            Assert.Equal(2L, data.GetRoleByID(role.ToString()).Rows[0]["ServerOptPermissions"]);

            long user = data.InsertUser(OneRow("Name", "Carol", "UserName", "carol", "Password", "c", "RoleID", role.ToString(), "Active", "TRUE"));
            Assert.True(data.Authenticate("carol", "c"));
            // data.User.Role is carol's role's RolePermissions value, 2.
            Assert.Equal(2, data.User.Role);
            Assert.True(data.UpdateUserByID(OneRow("Password", "c2"), user.ToString()));
            // The Password column reads back as it was given in the update.
            Assert.Equal("c2", data.GetUserByID(user.ToString()).Rows[0]["Password"]);
            Assert.Equal(new[] { "Guest", "alice", "bob", "carol" }, data.GetUsers().Rows.Cast<DataRow>().Select(r => r["UserName"]).ToArray());
            Assert.True(data.DeleteUserByID(user.ToString()));
            Assert.True(data.DeleteRoleByID(role.ToString()));
            // Once carol and her role are deleted, only the seeded Guest role is left.
            Assert.Single(data.GetRoles().Rows);

            // "1" is the ID of the settings row being updated.
            Assert.True(data.UpdateServerSettings(OneRow("UploadType", "FTP", "Path", "/uploads", "AutoActivateUsers", "TRUE"), "1"));
            DataRow settings = data.GetServerSettings().Rows[0];
            Assert.Equal("FTP", settings["UploadType"]);
            Assert.Equal("/uploads", settings["Path"]);
        }

        [Fact]
        public void PlansSuitesCasesAndAttachmentsRoundTrip()
        {
            long plan = data.InsertPlan(OneRow("CreatorID", "1", "ReleaseID", "1", "ReferenceNumber", "P-2", "Description", "Search plan"));
            Assert.True(data.UpdatePlanByID(OneRow("Description", "Search"), plan.ToString()));
            Assert.Equal("Search", data.GetPlanByID(plan.ToString()).Rows[0]["Description"]);
            // Release 1 is inserted only now, and GetPlansByRelease then finds both the seeded
            // plan and the new one.
            data.GetSingleValue("INSERT INTO Releases (ID, Description, Active) VALUES (1, 'R1', 'TRUE')");
            Assert.Equal(2, data.GetPlansByRelease("1").Rows.Count);

            // GetCaseSuitePath returns the next free child path. A plan with no suites starts at
            // 001, after 001 exists the next is 002, and the first child under 001 is 001.001.
            Assert.Equal("001", data.GetCaseSuitePath(plan.ToString(), ""));
            long suite = data.InsertSuite(OneRow("ParentPlanID", plan.ToString(), "Nodetype", "1", "Path", "001", "Description", "Basic", "CreatorID", "1"));
            Assert.Equal("002", data.GetCaseSuitePath(plan.ToString(), ""));
            Assert.Equal("001.001", data.GetCaseSuitePath(plan.ToString(), "001"));
            Assert.True(data.UpdateSuiteByID(OneRow("Description", "Basic search"), suite.ToString()));
            Assert.Equal("Basic search", data.GetSuiteByID(suite.ToString()).Rows[0]["Description"]);

            long found = data.InsertCase(OneRow("ParentPlanID", plan.ToString(), "NodeType", "2", "Path", "001.001", "Description", "Finds a word",
                "CreatorID", "1", "Category", "Smoke", "AssignedTesterID", "2", "Steps", ""));
            Assert.Equal("Finds a word", data.GetCasesByParentPath("001", plan.ToString()).Rows[0]["Description"]);
            // Four rows for release 1: the seeded suite and case plus the new suite and case.
            Assert.Equal(4, data.GetCaseSuitesByRelease("1").Rows.Count);
            // found is a case, so reading it as SuiteNode gives no rows.
            Assert.Equal(0, data.GetCaseSuiteByID(found.ToString(), NodeType.SuiteNode).Rows.Count);

            long attach = data.InsertAttachment(OneRow("CaseID", found.ToString(), "FileName", "screen.png", "UploadedBy", "1"));
            data.InsertAttachment(OneRow("CaseID", found.ToString(), "FileName", "log.txt", "UploadedBy", "1"));
            // The listed attachments come back with log.txt before screen.png.
            Assert.Equal(new[] { "log.txt", "screen.png" }, data.GetAttachmentsByCaseID(found.ToString()).Rows.Cast<DataRow>().Select(r => r["FileName"]).ToArray());
            Assert.True(data.UpdateAttachmentByID(OneRow("FileName", "shot.png"), attach.ToString()));
            Assert.True(data.DeleteAttachmentByID(attach.ToString()));
            Assert.Equal("log.txt", data.GetAttachmentsByCaseID(found.ToString()).Rows[0]["FileName"]);

            Assert.True(data.DeleteCaseSuiteByID(found.ToString()));
            Assert.True(data.DeletePlanByID(plan.ToString()));
            // With the case and plan deleted, nothing is left under 001 for that plan.
            Assert.Empty(data.GetCasesByParentPath("001", plan.ToString()).Rows.Cast<DataRow>());

            // without a connection nothing is written, and the caller is told so
            Assert.False(new Data("Data Source=" + file).DeletePlanByID("1"));
        }
    }
}

/*
 * A WinForms panel that shows one test case for viewing, editing or adding: a title, a category, a
 * tester list, an environment list and a grid of steps with expected results. The view constructor
 * loads the case row through Data, then loads the testers, environments and steps. Each of those
 * loaders reads the shared caseTable to preselect or fill values. The add constructor runs the
 * same loaders with no case, so nothing is preselected. On Save the grid is turned into XML and
 * either written into the loaded row and updated, or built into a new row and inserted; the panel
 * then locks its inputs and raises Save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace JalveVan
{
    public class PanelCase : UserControl
    {
        /// <summary>
        /// Empty for a new case until InsertCase returns a positive ID, after which it holds that
        /// ID as text.
        /// </summary>
        private string itemID = String.Empty;
        public delegate void OnSave();
        /// <summary>
        ///  Save event
        /// </summary>
        public event OnSave Save;
        
        public delegate void OnCancel();
        /// <summary>
        ///  Cancel event
        /// </summary>
        public event OnCancel Cancel;
        
        /// <summary>
        /// Setting the ID only stores it; nothing is reloaded until LoadData runs, as it does on
        /// Cancel in edit mode.
        /// </summary>
        public string ItemID
        {
            get { return this.itemID; }
            set { this.itemID = value; }
        }
        private bool dataChanged = false;
        /// <summary>
        ///  Check if the data has changed
        /// </summary>
        public bool Changed
        {
            get { return this.dataChanged; }
        }
        /// <summary>
        /// The view constructor leaves this at EditMode, so Save updates the stored case; any other
        /// value makes Save insert a new one.
        /// </summary>
        EditMode mode = EditMode.EditMode;
        /// <summary>
        ///  Case Panel for add or edit
        /// </summary>
        public PanelCase(Data data, EditMode mode, string planID, string parentPath)
        {
            InitializeComponent();
            this.mode = mode;
            this.data = data;
            this.planID = planID;
            this.parentPath = parentPath;
            LoadTesterData();
            LoadEnvironData();
            LoadStepData();
            EnableInput(true);
        }
        /// <summary>
        /// Used only on insert: the plan ID goes into the new row, and GetCaseSuitePath turns it
        /// and the parent path into the stored Path.
        /// </summary>
        string planID = string.Empty;
        string parentPath = string.Empty;

        /// <summary>
        /// Case Panel for view
        /// </summary>
        public PanelCase(Data data, string itemID, bool enableInput)
        {
            InitializeComponent();
            this.data = data;
            this.itemID = itemID;

            LoadData();
            EnableInput(enableInput);
        }

        // Data
        Data data = null;
        /// <summary>
        /// Either null or a table with at least one row after LoadData, which drops an empty
        /// result; every read of Rows[0] below follows a null check.
        /// </summary>
        DataTable caseTable = null;
        // Load data
        private bool LoadData()
        {
            if (data != null)
            {
                caseTable = data.GetCaseSuiteByID(itemID, NodeType.CaseNode);
            }

            if (caseTable != null && caseTable.Rows.Count > 0)
            {
                txtTitle.Text = caseTable.Rows[0]["Description"].ToString();
                txtCategory.Text = caseTable.Rows[0]["Category"].ToString();
            }
            else
            {
                // No such case: the loaders below show an empty case, and Edit stays off.
                caseTable = null;
            }

            // The loaders run after caseTable is settled, because each reads it to preselect a
            // tester, check an environment or fill the steps.
            LoadTesterData();
            LoadEnvironData();
            LoadStepData();

            return true;
        }

        private void LoadTesterData()
        {
            DataTable tester = null;
            if (data != null)
            {
                tester = data.GetUserNames();
            }

            // A missing or empty user table leaves the list as it was, since Items.Clear runs only
            // inside this branch.
            if (tester != null && tester.Rows.Count > 0)
            {
                lstTester.ValueMember = "Value";
                lstTester.DisplayMember = "Text";
                lstTester.Items.Clear();

                // -1 means no tester matched. With IDs 3 and 7 in that order and AssignedTesterID
                // 7, index ends at 1 and that item is selected; if several match, the last one
                // wins.
                int index = -1;
                for (int i = 0; i < tester.Rows.Count; i++)
                {
                    ComboItem item = new ComboItem();
                    item.Text = tester.Rows[i]["Name"].ToString();
                    item.Value = tester.Rows[i]["ID"].ToString();
                    int indexNew = lstTester.Items.Add(item);
                    if (caseTable != null && item.Value == caseTable.Rows[0]["AssignedTesterID"].ToString())
                    {
                        index = indexNew;
                    }
                }
                if (index >= 0)
                {
                    lstTester.SelectedIndex = index;
                }
            }
        }

        private void LoadEnvironData()
        {
            DataTable environ = null;
            if (data != null)
            {
                environ = data.GetEnvironments();
            }

            if (environ != null && environ.Rows.Count > 0)
            {
                lstEnvironment.DisplayMember = "Text";
                lstEnvironment.ValueMember = "Value";
                lstEnvironment.Items.Clear();

                // Only the environment whose ID equals the case's EnvironmentID gets checked; with
                // no case, none are.
                for (int i = 0; i < environ.Rows.Count; i++)
                {
                    ComboItem item = new ComboItem();
                    item.Text = environ.Rows[i]["Description"].ToString();
                    item.Value = environ.Rows[i]["ID"].ToString();
                    int index = lstEnvironment.Items.Add(item);
                    if (caseTable != null && item.Value == caseTable.Rows[0]["EnvironmentID"].ToString())
                    {
                        lstEnvironment.SetItemChecked(index, true);
                    }
                }
            }
        }
        private void LoadStepData()
        {
            DataTable dt = null;
            // A missing case or an empty Steps value gives an empty table with the grid's two
            // column names, so the copy loop adds no rows.
            if (caseTable == null ||
                string.IsNullOrEmpty(caseTable.Rows[0]["Steps"].ToString()))
            {
                dt = new DataTable("Steps");
                dt.Columns.Add("Step");
                dt.Columns.Add("ExpectedResult");
            }
            else
            {
                dt = GetTableFromXML(caseTable.Rows[0]["Steps"].ToString());
                dt.TableName = "Steps";
            }

            // Step data. The rows are copied into the grid, which is not bound to the table:
            // Mono's DataGridView fails on the new row of a bound table. A column that the stored
            // XML leaves out stays blank.
            gridSteps.CancelEdit();
            gridSteps.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                // Cells are matched to table columns by the grid column's Name, so the names Step
                // and ExpectedResult must equal the column names read from the stored XML.
                DataGridViewRow gridRow = gridSteps.Rows[gridSteps.Rows.Add()];
                foreach (DataGridViewColumn column in gridSteps.Columns)
                {
                    if (dt.Columns.Contains(column.Name))
                    {
                        gridRow.Cells[column.Index].Value = row[column.Name];
                    }
                }
            }
        }
        /// <summary>
        /// The grid's steps as a table named Steps, with a column for each grid column. The edit in
        /// progress is ended first. The new row, and a blank row that Mono's grid leaves when an
        /// edit of its new row ends, are left out.
        /// </summary>
        private DataTable GetStepTable()
        {
            // With EditOnEnter the focused cell is usually open, and ending the edit commits its
            // text before the rows are read.
            gridSteps.EndEdit();
            DataTable table = new DataTable("Steps");
            foreach (DataGridViewColumn column in gridSteps.Columns)
            {
                table.Columns.Add(column.Name);
            }
            foreach (DataGridViewRow row in gridSteps.Rows)
            {
                // Concat turns null cells into empty text. A row with Step "Open" and no result
                // gives "Open", length 4, and is kept; a row with both cells null gives length 0
                // and is skipped.
                if (!row.IsNewRow && string.Concat(row.Cells[0].Value, row.Cells[1].Value).Length > 0)
                {
                    // Values are added by position into columns made above from the same grid
                    // columns, so each lands under its own column name.
                    table.Rows.Add(row.Cells[0].Value, row.Cells[1].Value);
                }
            }
            return table;
        }
        private void btnAttachments_Click(object sender, EventArgs e)
        {
            AttachmentsForm attachmentsForm = new AttachmentsForm();
            attachmentsForm.ShowDialog();
        }

        /// <summary>
        /// Reads XML from GetXMLFromTable into a DataSet and returns a copy of its first table,
        /// which belongs to no DataSet. DTDs are ignored and no external resources are resolved
        /// while reading.
        /// </summary>
        private DataTable GetTableFromXML(string xmlData)
        {
            DataSet ds = new DataSet();
            System.IO.StringReader theReader = new System.IO.StringReader(xmlData);
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
            settings.XmlResolver = null;
            ds.ReadXml(System.Xml.XmlReader.Create(theReader, settings));
            DataTable table = ds.Tables[0].Copy();
            return table;
        }
        private string GetXMLFromTable(DataTable table)
        {
            // An empty step table is stored as an empty string, which LoadStepData reads back as
            // no steps.
            if (table.Rows.Count > 0)
            {
                string xmlString = string.Empty;
                DataSet ds = new DataSet();
                // A DataTable can belong to only one DataSet at a time, so the table is removed
                // again after writing.
                ds.Tables.Add(table);
                StringBuilder stringBuilder = new StringBuilder(xmlString);
                System.IO.StringWriter theWriter = new System.IO.StringWriter(stringBuilder);
                // WriteXml writes each row as an element named after the table, Steps, with one
                // child element per column.
                ds.WriteXml(theWriter);
                ds.Tables.Remove(table);
                return stringBuilder.ToString();
            }
            return string.Empty;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {          
            // Edit mode writes the form's values into the loaded row and sends the whole table
            // back with the case ID. The tester is written only when one is selected; otherwise
            // the stored one stays.
            if (mode == EditMode.EditMode)
            {
                caseTable.Rows[0]["Description"] = txtTitle.Text;
                caseTable.Rows[0]["Category"] = txtCategory.Text;
                caseTable.Rows[0]["LastModifiedByID"] = data.User.UserID;
                caseTable.Rows[0]["DateModified"] = DateTime.Now;

                if (lstTester.SelectedItem != null)
                {
                    caseTable.Rows[0]["AssignedTesterID"] = ((ComboItem)lstTester.SelectedItem).Value;
                }
                string steps = GetXMLFromTable(GetStepTable());
                caseTable.Rows[0]["Steps"] = steps;
                data.UpdateCaseSuiteByID(caseTable, itemID);
            }
            else
            {
                caseTable = new DataTable();
                caseTable.Columns.Add("ParentPlanID");
                caseTable.Columns.Add("NodeType");
                caseTable.Columns.Add("Path");
                caseTable.Columns.Add("Description");
                caseTable.Columns.Add("CreatorID");
                caseTable.Columns.Add("Category");
                caseTable.Columns.Add("AssignedTesterID");
                caseTable.Columns.Add("Steps");
                
                
                // The eight values follow the column order above. The tester slot stays null when
                // none is selected.
                string[] newRow = new string[8];
                newRow[0] = planID;
                newRow[1] = "2";
                string parentSuitePath = data.GetCaseSuitePath(planID, parentPath);
                newRow[2] = parentSuitePath;
                newRow[3] = txtTitle.Text;
                newRow[4] = data.User.UserID;
                newRow[5] = txtCategory.Text;
                if (lstTester.SelectedItem != null)
                {
                    newRow[6] = ((ComboItem)lstTester.SelectedItem).Value;
                }

                string steps = GetXMLFromTable(GetStepTable());
                newRow[7] = steps;
                caseTable.Rows.Add(newRow);
                long newID = data.InsertCase(caseTable);
                // Once stored, the panel edits the new case, so a later Save updates it.
                if (newID > 0)
                {
                    itemID = newID.ToString();
                    mode = EditMode.EditMode;
                    caseTable = data.GetCaseSuiteByID(itemID, NodeType.CaseNode);
                }
            }
            // Inputs are locked before Save is raised. After an insert that returns a positive ID,
            // caseTable is reloaded from the store, which lets EnableInput offer Edit.
            EnableInput(false);
            Save();
        }
        /// <summary>
        /// The Edit button is the inverse of the other inputs, and off while there is no case.
        /// Locking them also cancels the grid's cell edit, so that no typing reaches a locked cell.
        /// Clearing the selection keeps the grid from showing a highlighted cell.
        /// </summary>
        private void EnableInput(bool enabled)
        {
            txtCategory.Enabled = enabled;
            txtTitle.Enabled = enabled;
            lstTester.Enabled = enabled;
            lstEnvironment.Enabled = enabled;
            gridSteps.Enabled = enabled;

            btnAttachments.Enabled = enabled;
            btnEdit.Enabled = !enabled && caseTable != null;
            btnSave.Enabled = enabled;
            btnCancel.Enabled = enabled;

            if (!enabled)
            {
                gridSteps.CancelEdit();
            }
            gridSteps.ClearSelection();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // In edit mode Cancel drops unsaved input by reloading from the store. A new case has
            // nothing to reload, so it is left to the Cancel subscribers.
            if (mode == EditMode.EditMode)
            {
                LoadData();
                EnableInput(false);
            }
            else
            {
                Cancel();

            }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            EnableInput(true);
        }

        private void mnuSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every environment; the context menu holding this item is attached to the
            // environment list only.
            for (int i = 0; i < lstEnvironment.Items.Count; i++)
            {
                lstEnvironment.SetItemChecked(i, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, so disposing it releases that menu together with
            // the panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-column table whose middle column is fixed at 579 pixels between two 50%
        /// columns. This centers the input panel in a 184-pixel top row, while the steps grid spans
        /// all columns in the row that takes the remaining height. The grid uses EditOnEnter, so a
        /// focused cell opens for editing at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle stepCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle resultCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PanelCase));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gridSteps = new DataGridView();
            this.Step = new DataGridViewTextBoxColumn();
            this.ExpectedResult = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.lstEnvironment = new CheckedListBox();
            this.menuStripList = new ContextMenuStrip(this.components);
            this.mnuSelectAll = new ToolStripMenuItem();
            this.lstTester = new CheckedListBox();
            this.label1 = new Label();
            this.cmboPriority = new ComboBox();
            this.btnEdit = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.btnAttachments = new Button();
            this.label6 = new Label();
            this.label5 = new Label();
            this.txtTitle = new TextBox();
            this.label4 = new Label();
            this.txtCategory = new TextBox();
            this.label3 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.gridSteps)).BeginInit();
            this.panel1.SuspendLayout();
            this.menuStripList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 579F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gridSteps, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 184F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(630, 450);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gridSteps
            // 
            this.gridSteps.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSteps.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gridSteps.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSteps.Columns.AddRange(new DataGridViewColumn[] {
            this.Step,
            this.ExpectedResult});
            this.tableLayoutPanel1.SetColumnSpan(this.gridSteps, 3);
            this.gridSteps.Dock = DockStyle.Fill;
            this.gridSteps.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridSteps.Location = new Point(3, 187);
            this.gridSteps.Name = "gridSteps";
            this.gridSteps.RowHeadersVisible = false;
            this.gridSteps.Size = new Size(624, 260);
            this.gridSteps.TabIndex = 5;
            // 
            // Step
            // 
            stepCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            stepCellStyle.WrapMode = DataGridViewTriState.True;
            this.Step.DefaultCellStyle = stepCellStyle;
            this.Step.HeaderText = "Step";
            this.Step.Name = "Step";
            // 
            // ExpectedResult
            // 
            resultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            resultCellStyle.WrapMode = DataGridViewTriState.True;
            this.ExpectedResult.DefaultCellStyle = resultCellStyle;
            this.ExpectedResult.HeaderText = "Expected Result";
            this.ExpectedResult.Name = "ExpectedResult";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstEnvironment);
            this.panel1.Controls.Add(this.lstTester);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmboPriority);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAttachments);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtTitle);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtCategory);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(28, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(573, 178);
            this.panel1.TabIndex = 1;
            // 
            // lstEnvironment
            // 
            this.lstEnvironment.CheckOnClick = true;
            this.lstEnvironment.ContextMenuStrip = this.menuStripList;
            this.lstEnvironment.FormattingEnabled = true;
            this.lstEnvironment.Location = new Point(64, 65);
            this.lstEnvironment.Name = "lstEnvironment";
            this.lstEnvironment.Size = new Size(202, 64);
            this.lstEnvironment.TabIndex = 25;
            // 
            // menuStripList
            // 
            this.menuStripList.Items.AddRange(new ToolStripItem[] {
            this.mnuSelectAll});
            this.menuStripList.Name = "menuStripList";
            this.menuStripList.ShowImageMargin = false;
            this.menuStripList.Size = new Size(104, 26);
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Size = new Size(103, 22);
            this.mnuSelectAll.Text = "Select All";
            this.mnuSelectAll.Click += new EventHandler(this.mnuSelectAll_Click);
            // 
            // lstTester
            // 
            this.lstTester.CheckOnClick = true;
            this.lstTester.FormattingEnabled = true;
            this.lstTester.Location = new Point(350, 65);
            this.lstTester.Name = "lstTester";
            this.lstTester.Size = new Size(201, 64);
            this.lstTester.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(305, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Priority";
            // 
            // cmboPriority
            // 
            this.cmboPriority.FormattingEnabled = true;
            this.cmboPriority.Items.AddRange(new object[] {
            "Trivial",
            "Low",
            "Medium",
            "High",
            "Critical"});
            this.cmboPriority.Location = new Point(349, 38);
            this.cmboPriority.Name = "cmboPriority";
            this.cmboPriority.Size = new Size(201, 21);
            this.cmboPriority.TabIndex = 19;
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new Point(442, 139);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(33, 32);
            this.btnEdit.TabIndex = 18;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(481, 139);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(33, 32);
            this.btnSave.TabIndex = 16;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new Point(517, 139);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(33, 32);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnAttachments
            // 
            this.btnAttachments.Image = ((Image)(resources.GetObject("btnAttachments.Image")));
            this.btnAttachments.Location = new Point(18, 148);
            this.btnAttachments.Name = "btnAttachments";
            this.btnAttachments.Size = new Size(24, 23);
            this.btnAttachments.TabIndex = 15;
            this.btnAttachments.UseVisualStyleBackColor = true;
            this.btnAttachments.Click += new EventHandler(this.btnAttachments_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 70);
            this.label6.Name = "label6";
            this.label6.Size = new Size(43, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Environ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 15);
            this.label5.Name = "label5";
            this.label5.Size = new Size(27, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Title";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(64, 12);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(487, 20);
            this.txtTitle.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 41);
            this.label4.Name = "label4";
            this.label4.Size = new Size(49, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Category";
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new Point(64, 39);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new Size(202, 20);
            this.txtCategory.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(305, 70);
            this.label3.Name = "label3";
            this.label3.Size = new Size(37, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Tester";
            // 
            // PanelCase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new Size(500, 450);
            this.Name = "PanelCase";
            this.Size = new Size(630, 450);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridSteps)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStripList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView gridSteps;
        private Panel panel1;
        private Label label3;
        private Label label4;
        private TextBox txtCategory;
        private Label label5;
        private TextBox txtTitle;
        private Label label6;
        private Button btnAttachments;
        private DataGridViewTextBoxColumn Step;
        private DataGridViewTextBoxColumn ExpectedResult;
        private Button btnEdit;
        private Button btnSave;
        private Button btnCancel;
        private Label label1;
        private ComboBox cmboPriority;
        private CheckedListBox lstEnvironment;
        private CheckedListBox lstTester;
        private ContextMenuStrip menuStripList;
        private ToolStripMenuItem mnuSelectAll;
    }
    /// <summary>
    /// List entry for the tester and environment lists. Text is what the list shows and Value holds
    /// the ID, matching the DisplayMember and ValueMember names set in the loaders.
    /// </summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
}

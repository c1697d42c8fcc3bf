/*
 * Builds XAML markup as strings from DataTable contents: a tree of report categories, a panel of
 * selection inputs, an error banner, and a report body of data grids and pie charts. Each public
 * Generate method starts its own XmlDocument and builds elements through the private Create
 * helpers, which all use XAMLElement or CreateElement against that same document. It marks the
 * root with XAMLUtil.SetXmlns and returns the serialized markup. Report layout and section data
 * come from the Data object, and the SelectionValue array is passed along with each list or
 * section query.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml;
using System.Data;
using System.Web.Script.Serialization;
using System.Drawing;

namespace SysaLio.Web
{
    /// <summary>
    /// Holds no fields; every method works only on the document and data passed in, so one instance
    /// can serve several calls.
    /// </summary>
    public class XAMLGen
    {
        /// <summary>
        /// Groups rows into category nodes by comparing each row's category with the one before, so
        /// rows must arrive ordered by category: a category that reappears after another gets a
        /// second node. For rows with categories A, A, B the tree gets node A holding Report0 and
        /// Report1, then node B holding Report2. A null table yields an empty TreeView.
        /// </summary>
        public string GenerateReportTree(DataTable table)
        {
            XmlDocument doc = new XmlDocument();
            XAMLElement treeView = new XAMLElement("TreeView", "controls", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls", doc);
            treeView.SetXmlns();
            treeView.AppendAttribute("Name", "treeReports");
            treeView.AppendAttribute("Margin", "5,0,10,0");
            treeView.AppendAttribute("BorderThickness", "0");
            
            // The category node being filled; it is attached to the tree only when the next
            // category starts or the loop ends, so its report items are already in place by then.
            XmlElement parentTreeNode = null;
            if (table != null)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // string.Equals is ordinal and case-sensitive, so Sales and sales start
                    // separate category nodes.
                    if (i == 0 || !table.Rows[i]["category"].ToString().Equals(table.Rows[i-1]["category"].ToString()))
                    {
                        // Category nodes get an empty Tag and no Name, which sets them apart from
                        // report items.
                        XmlElement childNode = CreateTreeNode(doc, string.Empty, string.Empty, table.Rows[i]["Category"].ToString());

                        if (parentTreeNode != null)
                        {
                            treeView.Element.AppendChild(parentTreeNode);
                        }

                        parentTreeNode = childNode;
                    }

                    // Item names use the overall row index, so the first report of the second
                    // category can be Report3; the report id goes in Tag.
                    XmlElement treeNode = CreateTreeNode(doc,
                        table.Rows[i]["id"].ToString(),
                        "Report" + i.ToString(),
                        table.Rows[i]["reportname"].ToString());

                    if (parentTreeNode != null)
                    {
                        parentTreeNode.AppendChild(treeNode);
                    }
                }
                // Attaches the last category, which no later category change would add.
                if (parentTreeNode != null)
                {
                    treeView.Element.AppendChild(parentTreeNode);
                }
            }
            doc.AppendChild(treeView.Element);


            return doc.OuterXml;
        }

        /// <summary>
        /// Tag is always written, even when empty as for category nodes, while Name is added only
        /// when given; every node starts expanded.
        /// </summary>
        private XmlElement CreateTreeNode(XmlDocument doc, string tag, string name, string text)
        {
            XAMLElement treeNode = new XAMLElement("TreeViewItem", "controls", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls", doc);
            treeNode.AppendAttribute("Header", text);
            treeNode.AppendAttribute("Tag", tag);
            treeNode.AppendAttribute("IsExpanded", "True");
            if (!string.IsNullOrEmpty(name))
            {
                treeNode.AppendAttribute("Name", name);
            }

            return treeNode.Element;
        }

        /// <summary>
        /// Lays out one row per selection definition, a label followed by its input, inside a
        /// rounded border, then a button. Only the row whose sequence number equals the sequence
        /// argument is enabled; the others render disabled. The sequence argument and each row's
        /// sequence must parse as integers, or int.Parse throws. With a null table or null data
        /// nothing is added and the empty document's InnerXml is returned.
        /// </summary>
        public string GenerateSelectionPanel(DataTable selTable, Data data, string reportID, string sequence, SelectionValue[] selections)
        {
            XmlDocument doc = new XmlDocument();


            if (selTable != null && data != null)
            {

                // The border's height grows with the number of selection rows; see
                // CreateBorderRectangle.
                XmlElement outerBorder = CreateBorderRectangle(doc, selTable.Rows.Count);

                XmlElement mainSelPanel = CreateStackPanel(doc, "Vertical", "MainSelPanel", string.Empty, "Center");

                // The border is the root of this fragment, so the namespace declarations go on it
                // rather than on the inner panel.
                XAMLUtil.SetXmlns(doc, ref outerBorder);

                
                for (int i = 0; i < selTable.Rows.Count; i++)
                {
                    string curSelType = selTable.Rows[i]["SelectionType"].ToString();

                    XmlElement selInputControl = null;
                    XmlElement selPanel = CreateStackPanel(doc, "Horizontal", string.Empty);
                    XmlElement label = CreateLabel(doc, selTable.Rows[i]["label"].ToString());
                    // The type match ignores case, so text, Text and TEXT all pick the text box.
                    switch (curSelType.ToUpper())
                    {
                        case "TEXT":
                            bool isEnabled = false;
                            // The same comparison appears in each case: only the row for the
                            // current step is enabled.
                            if (int.Parse(sequence) == int.Parse(selTable.Rows[i]["sequence"].ToString()))
                            {
                                isEnabled = true;
                            }

                            selInputControl = CreateTextNode(doc, (bool)selTable.Rows[i]["isrequired"], selTable.Rows[i]["parametername"].ToString(), selTable.Rows[i]["defaultvalue"].ToString(), isEnabled);
                            break;
                        case "LIST":
                            // isEnabled was declared in the TEXT case; switch sections share one
                            // scope, so each later case reuses it and must reset it first.
                            isEnabled = false;
                            DataTable tempTable = null;
                            if (int.Parse(sequence) == int.Parse(selTable.Rows[i]["sequence"].ToString()))
                            {
                                isEnabled = true;
                                // Options are queried only for the enabled list, using the given
                                // selections; a disabled list keeps a null table and so renders
                                // with no items.
                                tempTable = data.GetTableByParamSql(selTable.Rows[i]["selectionsql"].ToString(), selections);
                            }

                            selInputControl = CreateListNode(doc, tempTable,
                                selTable.Rows[i]["valuemember"].ToString(),
                                selTable.Rows[i]["displaymember"].ToString(),
                                selTable.Rows[i]["defaultvalue"].ToString(),
                                (bool)selTable.Rows[i]["isrequired"],
                                selTable.Rows[i]["parametername"].ToString(),
                                isEnabled);
                            break;
                        case "DATE":
                            isEnabled = false;
                            if (int.Parse(sequence) == int.Parse(selTable.Rows[i]["sequence"].ToString()))
                            {
                                isEnabled = true;
                            }
                            selInputControl = CreateDateNode(doc, (bool)selTable.Rows[i]["isrequired"], selTable.Rows[i]["parametername"].ToString(), selTable.Rows[i]["defaultvalue"].ToString(), isEnabled);
                            break;
                    }

                    // The label is appended before the input, so each row reads label then control
                    // from left to right.
                    selPanel.AppendChild(label);
                    selPanel.AppendChild(selInputControl);

                    mainSelPanel.AppendChild(selPanel);
                }

               
                
                // The button carries reportID and the current sequence in its Tag, for example
                // report 12 at step 2 gives 12:2.
                XmlElement btnSubmit = CreateButton(doc, GetBtnTextForSequence(selTable, sequence), reportID, sequence);

                mainSelPanel.AppendChild(btnSubmit);

                outerBorder.AppendChild(mainSelPanel);

                doc.AppendChild(outerBorder);

            }


            

            return doc.InnerXml;
        }

        /// <summary>
        /// Returns Next when any selection row has a sequence greater than the current one, and
        /// Submit otherwise. For rows with sequences 1, 2, 3: at sequence 2 the row with 3 gives
        /// Next; at sequence 3 none is greater, so Submit. A null table also gives Submit.
        /// </summary>
        private string GetBtnTextForSequence(DataTable selTable, string sequence)
        {
            bool hasMoreSelections = true;
            if (selTable != null)
            {
                for (int i = 0; i < selTable.Rows.Count; i++)
                {
                    if (int.Parse(sequence) < int.Parse(selTable.Rows[i]["sequence"].ToString()))
                    {
                        hasMoreSelections = false;
                    }
                }
            }

            if (hasMoreSelections)
            {
                return "Submit";
            }
            else
            {
                return "Next";
            }
        }

        /// <summary>
        /// Height is 33 per selection row plus a fixed 83; three rows give 3 * 33 + 83 = 182. Width
        /// and styling are fixed.
        /// </summary>
        private XmlElement CreateBorderRectangle(XmlDocument doc, int childCount)
        {
            XAMLElement rectangle = new XAMLElement("Border", doc);
            rectangle.AppendAttribute("Height", (childCount * 33 + 83).ToString());
            rectangle.AppendAttribute("Width", "420");
            rectangle.AppendAttribute("BorderBrush", "#C7DDE5");
            rectangle.AppendAttribute("BorderThickness", "2");
            rectangle.AppendAttribute("CornerRadius", "20");
            rectangle.AppendAttribute("Margin", "20");
            
            return rectangle.Element;
        }

        private XmlElement CreateLabel(XmlDocument doc, string label)
        {
            return CreateLabel(doc, label, string.Empty, null, string.Empty);
        }

        private XmlElement CreateLabel(XmlDocument doc, string label, string width, System.Drawing.Font labelFont)
        {
            return CreateLabel(doc, label, width, labelFont, string.Empty);
        }

        /// <summary>
        /// Builds a dataInput Label, 100 wide unless a width is given, with centered content. Font
        /// settings are copied only when a System.Drawing.Font is passed: family name, Bold or
        /// Normal weight, the font's Size as text, and Italic or Normal style. Foreground is set
        /// only for a non-empty color.
        /// </summary>
        private XmlElement CreateLabel(XmlDocument doc, string label, string width, System.Drawing.Font labelFont, string foreColor)
        {
            XAMLElement textBox = new XAMLElement("Label", "dataInput", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data.Input", doc);
            textBox.AppendAttribute("Margin", "5");

            if (!string.IsNullOrEmpty(width))
            {
                textBox.AppendAttribute("Width", width);
            }
            else
            {
                textBox.AppendAttribute("Width", "100");
            }
            textBox.AppendAttribute("Content", label);

            textBox.AppendAttribute("HorizontalContentAlignment", "Center");

            if (labelFont != null)
            {
                textBox.AppendAttribute("FontFamily", labelFont.FontFamily.Name);

                if (labelFont.Bold)
                {
                    textBox.AppendAttribute("FontWeight", "Bold");
                }
                else
                {
                    textBox.AppendAttribute("FontWeight", "Normal");
                }

                textBox.AppendAttribute("FontSize", labelFont.Size.ToString());

                if (labelFont.Italic)
                {
                    textBox.AppendAttribute("FontStyle", "Italic");
                }
                else
                {
                    textBox.AppendAttribute("FontStyle", "Normal");
                }
            }

            if (!string.IsNullOrEmpty(foreColor))
            {
                textBox.AppendAttribute("Foreground", foreColor);
            }

            return textBox.Element;
        }

        private XmlElement CreateStackPanel(XmlDocument doc, string orientation, string panelName)
        {
            return CreateStackPanel(doc, orientation, panelName, string.Empty, string.Empty);
        }

        private XmlElement CreateStackPanel(XmlDocument doc, string orientation, string panelName, string margin)
        {
            return CreateStackPanel(doc, orientation, panelName, margin, string.Empty);
        }

        /// <summary>
        /// Each optional argument is written only when non-empty; the one alignment value is used
        /// for both horizontal and vertical alignment.
        /// </summary>
        private XmlElement CreateStackPanel(XmlDocument doc, string orientation, string panelName, string margin, string alignment)
        {
            XAMLElement stackPanel = new XAMLElement("StackPanel", doc);
            stackPanel.AppendAttribute("Orientation", orientation);

            if (!string.IsNullOrEmpty(panelName))
            {
                stackPanel.AppendAttribute("x:Name", panelName);
            }
            if (!string.IsNullOrEmpty(margin))
            {
                stackPanel.AppendAttribute("Margin", margin);
            }

            if (!string.IsNullOrEmpty(alignment))
            {
                stackPanel.AppendAttribute("HorizontalAlignment", alignment);
                stackPanel.AppendAttribute("VerticalAlignment", alignment);
            }

            return stackPanel.Element;
        }
        /// <summary>
        /// Every button gets the same x:Name, btnSubmit, and a Tag that joins tag and sequence with
        /// a colon.
        /// </summary>
        private XmlElement CreateButton(XmlDocument doc, string text, string tag, string sequence)
        {
            XAMLElement button = new XAMLElement("Button", "dataInput", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data.Input", doc);
            button.AppendAttribute("x:Name", "btnSubmit");
            button.AppendAttribute("Width", "75");
            button.AppendAttribute("Height", "23");
            button.AppendAttribute("Margin", "10");
            button.AppendAttribute("Content", text);
            button.AppendAttribute("Tag", tag + ":" + sequence);
            return button.Element;
        }

        /// <summary>
        /// Booleans are written with bool.ToString, giving True or False; MaxLength is fixed at 40
        /// characters.
        /// </summary>
        private XmlElement CreateTextNode(XmlDocument doc, bool isRequired, string parameterName, string defaultValue, bool isEnabled)
        {
            XAMLElement selectionNode = new XAMLElement("STTextBox", "STControls", "clr-namespace:SysaLio;assembly=SysaLio", doc);
            selectionNode.AppendAttribute("Margin", "5");
            selectionNode.AppendAttribute("MaxLength", "40");
            selectionNode.AppendAttribute("IsRequired", isRequired.ToString());
            selectionNode.AppendAttribute("ParameterName", parameterName);
            selectionNode.AppendAttribute("Text", defaultValue);
            selectionNode.AppendAttribute("IsEnabled", isEnabled.ToString());

            return selectionNode.Element;
        }

        /// <summary>
        /// The literal NOW() becomes today's date as MM/dd/yyyy but sets no SelectedDate. Any other
        /// value that DateTime.TryParse accepts under the current culture sets SelectedDate in
        /// MM/dd/yyyy form, while DisplayDate and Text keep the raw string. A value that does not
        /// parse is still written to DisplayDate and Text.
        /// </summary>
        private XmlElement CreateDateNode(XmlDocument doc, bool isRequired, string parameterName, string defaultValue, bool isEnabled)
        {
            XAMLElement selectionNode = new XAMLElement("STDatePicker", "STControls", "clr-namespace:SysaLio;assembly=SysaLio", doc);
            selectionNode.AppendAttribute("Width", "150");
            selectionNode.AppendAttribute("Margin", "5");
            DateTime result;
            if (defaultValue.Equals("NOW()"))
            {
                defaultValue = DateTime.Now.ToString("MM/dd/yyyy");
            }
            else if (DateTime.TryParse(defaultValue, out result))
            {
                selectionNode.AppendAttribute("SelectedDate", result.ToString("MM/dd/yyyy"));

            }
            selectionNode.AppendAttribute("DisplayDate", defaultValue);
            selectionNode.AppendAttribute("IsRequired", isRequired.ToString());
            selectionNode.AppendAttribute("ParameterName", parameterName);
            selectionNode.AppendAttribute("Text", defaultValue);
            selectionNode.AppendAttribute("IsEnabled", isEnabled.ToString());            

            return selectionNode.Element;
        }

        

        /// <summary>
        /// Adds one ComboBoxItem per row, with the display column as Content and the value column
        /// as Tag, so both columns must exist in the table. SelectedIndex 0 is set only when there
        /// is at least one row; a null or empty table gives a list with nothing selected.
        /// </summary>
        private XmlElement CreateListNode(XmlDocument doc, DataTable table,
            string valueColumn, string displayColumn, string defaultValue, bool isRequired, string parameterName, bool isEnabled)
        {
            XAMLElement selectionNode = new XAMLElement("STComboBox", "STControls", "clr-namespace:SysaLio;assembly=SysaLio", doc);
            selectionNode.AppendAttribute("Width", "250");
            selectionNode.AppendAttribute("Margin", "5");
            selectionNode.AppendAttribute("IsRequired", isRequired.ToString());
            selectionNode.AppendAttribute("ParameterName", parameterName);
            selectionNode.AppendAttribute("IsEnabled", isEnabled.ToString());

            if (table != null)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    XmlElement comboBoxItem = CreateListItemNode(doc, table.Rows[i][valueColumn].ToString(), table.Rows[i][displayColumn].ToString());
                    selectionNode.Element.AppendChild(comboBoxItem);
                }

                if (table.Rows.Count > 0)
                {
                    selectionNode.AppendAttribute("SelectedIndex", "0");
                }
            }


            return selectionNode.Element;
        }

        private XmlElement CreateListItemNode(XmlDocument doc, string value, string text)
        {
            XAMLElement comboBoxItem = new XAMLElement("ComboBoxItem", doc);
            comboBoxItem.AppendAttribute("Content", text);
            comboBoxItem.AppendAttribute("Tag", value);
            return comboBoxItem.Element;
        }

        /// <summary>
        /// The message is stored as an attribute value, so XmlDocument escapes characters such as
        /// &lt; and &amp; when it serializes it.
        /// </summary>
        public string GenerateError(string error)
        {            
            XmlDocument doc = new XmlDocument();

            XAMLElement errorBlock = new XAMLElement("TextBlock", doc);
            errorBlock.SetXmlns();
            errorBlock.AppendAttribute("Text", error);
            errorBlock.AppendAttribute("FontWeight", "Bold");
            errorBlock.AppendAttribute("Foreground", "Red");
            errorBlock.AppendAttribute("HorizontalAlignment", "Center");

            doc.AppendChild(errorBlock.Element);

            return doc.InnerXml;
        }

        /// <summary>
        /// Renders the report whose id Data.GetDashboardReportID returns, with no selections, so no
        /// selection labels appear in the header. data must not be null here, since it is used
        /// before GenerateReport's null check.
        /// </summary>
        public string GenerateDashboard(Data data)
        {
            long dashboardReportID = data.GetDashboardReportID();

            return GenerateReport(data, dashboardReportID.ToString(), null);
        }

        /// <summary>
        /// Builds a vertical panel: a header panel with the report title and one gray label per
        /// selection value, then one block per section row in the order the sections table gives.
        /// Each section runs its SectionSql with selValues; TABLE, MULTITABLE and XMLTABLE become
        /// data grids, PIECHART and MULTIPIECHART become charts, and other types add nothing. With
        /// null data only the header panel, holding any selection labels, is produced.
        /// </summary>
        public string GenerateReport(Data data, string reportID, SelectionValue[] selValues)
        {

            DataTable table = null;
            DataTable headerTable = null;

            XmlDocument doc = new XmlDocument();

            XmlElement reportPanel = CreateStackPanel(doc, "Vertical", "ReportPanel");

            XmlElement reportHeaderPanel = CreateStackPanel(doc, "Vertical", "ReportHeaderPanel", string.Empty, "Center");

            XAMLUtil.SetXmlns(doc, ref reportPanel);

            if (data != null)
            {
                table = data.GetReportSections(reportID);
                headerTable = data.GetReportByID(reportID); 
            }

            if (headerTable != null && headerTable.Rows.Count > 0)
            {
                // The title is measured with the same 16-point bold Arial that the label is given,
                // so the label width matches the text; the font is disposed once CreateLabel has
                // copied its settings as strings.
                System.Drawing.Font labelFont = new System.Drawing.Font("Arial", 16, FontStyle.Bold);                

                int width = GetStringWidth(headerTable.Rows[0]["Header"].ToString(), labelFont);

                reportHeaderPanel.AppendChild(CreateLabel(doc, headerTable.Rows[0]["Header"].ToString(), width.ToString(), labelFont));
                labelFont.Dispose();
            }

            // Selection labels use 12-point bold Arial in gray; one font serves all of them and is
            // disposed after the loop.
            if (selValues != null)
            {
                System.Drawing.Font labelFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
                foreach (SelectionValue selValue in selValues)
                {
                    int width = GetStringWidth(selValue.Text, labelFont);

                    reportHeaderPanel.AppendChild(CreateLabel(doc, selValue.Text, width.ToString(), labelFont, "Gray"));
                }
                labelFont.Dispose();
            }

            reportPanel.AppendChild(reportHeaderPanel);

            if (table != null)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    switch (table.Rows[i]["SectionType"].ToString())
                    {
                        case "TABLE":
                            DataTable dataTable = data.GetTableByParamSql(table.Rows[i]["SectionSql"].ToString(), selValues); ;

                            if (dataTable != null)
                            {
                                // Each grid sits in a centered horizontal panel inside a vertical
                                // panel; the margin 0,15,0,15 puts 15 above and below.
                                XmlElement tablePanel = CreateStackPanel(doc, "Vertical", string.Empty, "0,15,0,15");
                                XmlElement tableContainer = CreateStackPanel(doc, "Horizontal", string.Empty, "0,15,0,15", "Center");

                                XmlElement tableObj = CreateTableReport(dataTable, doc);

                                tableContainer.AppendChild(tableObj);

                                tablePanel.AppendChild(tableContainer);

                                reportPanel.AppendChild(tablePanel);
                            }
                            
                            break;
                        case "MULTITABLE":

                            // Every table in the returned DataSet gets its own grid block, in the
                            // DataSet's order.
                            DataSet dataSet = data.GetSetByParamSql(table.Rows[i]["SectionSql"].ToString(), selValues);

                            if (dataSet != null)
                            {
                                foreach (DataTable dt in dataSet.Tables)
                                {
                                    XmlElement tablePanel = CreateStackPanel(doc, "Vertical", string.Empty, "0,15,0,15");
                                    XmlElement tableContainer = CreateStackPanel(doc, "Horizontal", string.Empty, "0,15,0,15", "Center");

                                    XmlElement tableObj = CreateTableReport(dt, doc);

                                    tableContainer.AppendChild(tableObj);

                                    tablePanel.AppendChild(tableContainer);

                                    reportPanel.AppendChild(tablePanel);
                                }
                            }                            

                            break;
                        case "XMLTABLE":
                            // dataTable was declared in the TABLE case and is reused here, since
                            // switch sections share one scope.
                            dataTable = data.GetTableByParamSql(table.Rows[i]["SectionSql"].ToString(), selValues);

                            if (dataTable != null && dataTable.Rows.Count > 0)
                            {
                                // Only the first cell of the first row is read; XML that holds
                                // no table adds nothing.
                                DataTable xmlDataTable = GetTableFromXML(dataTable.Rows[0][0].ToString());
                                
                                if (xmlDataTable != null)
                                {
                                    XmlElement tablePanel = CreateStackPanel(doc, "Vertical", string.Empty, "0,15,0,15");
                                    XmlElement tableContainer = CreateStackPanel(doc, "Horizontal", string.Empty, "0,15,0,15", "Center");

                                    XmlElement tableObj = CreateTableReport(xmlDataTable, doc);

                                    tableContainer.AppendChild(tableObj);

                                    tablePanel.AppendChild(tableContainer);

                                    reportPanel.AppendChild(tablePanel);
                                }
                            }
                            break;
                        case "COLUMNCHART":
                            // These chart and progress types produce nothing; continue moves to
                            // the next section row, which here has the same effect as break.
                            continue;
                        case "MULTICOLUMNCHART":
                            continue;
                        case "BARCHART":
                            continue;
                        case "MULTIBARCHART":
                            continue;
                        case "PIECHART":
                            dataTable = data.GetTableByParamSql(table.Rows[i]["SectionSql"].ToString(), selValues);

                            if (dataTable != null)
                            {
                                XmlElement tablePanel = CreateStackPanel(doc, "Vertical", string.Empty, "0,15,0,15");

                                // A single pie chart uses only the first row of the result.
                                XmlElement pieChart = CreatePieChart(doc, dataTable, table.Rows[i]["Header"].ToString(), 0);

                                if (pieChart != null)
                                {
                                    tablePanel.AppendChild(pieChart);

                                    reportPanel.AppendChild(tablePanel);
                                }
                            }
                            
                            break;
                        case "MULTIPIECHART":
                            dataTable = data.GetTableByParamSql(table.Rows[i]["SectionSql"].ToString(), selValues);

                            if (dataTable != null)
                            {
                                XmlElement tableContainer = CreateStackPanel(doc, "Horizontal", string.Empty, "0,15,0,15", "Center");

                                // One pie chart per result row, placed two per centered horizontal
                                // panel. tempColumnCount counts charts in the current panel: the
                                // panel is appended when it reaches two or at the last row, and
                                // the next chart then starts a new panel. For five rows this gives
                                // panels holding 2, 2 and 1 charts.
                                int tempColumnCount = 0;
                                
                                for (int x = 0; x < dataTable.Rows.Count; x++)
                                {
                                    XmlElement pieChart = CreatePieChart(doc, dataTable, table.Rows[i]["Header"].ToString(), x);

                                    if (pieChart != null)
                                    {
                                        if (tempColumnCount >= 2)
                                        {
                                            tableContainer = CreateStackPanel(doc, "Horizontal", string.Empty, "0,15,0,15", "Center");
                                            tempColumnCount = 0;
                                        }

                                        tableContainer.AppendChild(pieChart);
                                        tempColumnCount++;


                                        if (tempColumnCount >= 2 || x == dataTable.Rows.Count - 1)
                                        {
                                            reportPanel.AppendChild(tableContainer);
                                        }
                                    }
                                }
                            }
                            break;
                        case "PROGRESSBAR":
                            continue;
                        case "MULTIPROGRESSBAR":
                            continue;
                    }    
                }
                
            }


            // For an XmlDocument, OuterXml and InnerXml give the same text, so this matches what
            // the other Generate methods return.
            doc.AppendChild(reportPanel);
            return doc.OuterXml;
        }

        /// <summary>
        /// Builds a read-only DataGrid with explicit text columns and its rows written inline as an
        /// ObjectCollection. A null table gives a bare DataGrid with no columns or items.
        /// </summary>
        private XmlElement CreateTableReport(DataTable table, XmlDocument doc)
        {
            XAMLElement dataGrid = new XAMLElement("DataGrid", "data", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data", doc);
            dataGrid.AppendAttribute("AutoGenerateColumns", "False");
            dataGrid.AppendAttribute("IsReadOnly", "True");

            XAMLElement dataGridColumns = new XAMLElement("DataGrid.Columns", "data", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data", doc);

            if (table != null)
            {
                // Only the first 26 columns get a grid column, bound to Column00 through Column25,
                // while CreateRow writes an attribute for every column, so values past the 26th
                // are in the markup but not shown.
                for (int i = 0; i < table.Columns.Count && i < 26; i++)
                {
                    XmlElement columnElement = CreateColumn(FormatHeaderName(table.Columns[i].ColumnName), i, doc);
                    dataGridColumns.Element.AppendChild(columnElement);
                }

                // Columns is appended before ItemsSource, and the markup keeps that order.
                dataGrid.Element.AppendChild(dataGridColumns.Element);

                XAMLElement itemsSource = new XAMLElement("DataGrid.ItemsSource", "data", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data", doc);


                XmlElement listCollection = CreateObjectCollection(doc);
                foreach (DataRow row in table.Rows)
                {
                    listCollection.AppendChild(CreateRow(row, doc));
                }

                itemsSource.Element.AppendChild(listCollection);

                dataGrid.Element.AppendChild(itemsSource.Element);
            }

            return dataGrid.Element;
        }

        /// <summary>
        /// The binding path pads the index to two digits, for example index 7 binds to Column07,
        /// matching the attribute names CreateRow writes.
        /// </summary>
        private XmlElement CreateColumn(string header, int colIndex, XmlDocument doc)
        {
            XAMLElement column = new XAMLElement("DataGridTextColumn", "data", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Data", doc);
            column.AppendAttribute("Header", header);
            column.AppendAttribute("Binding", "{Binding Column" + colIndex.ToString("00") + "}");

            return column.Element;
        }

        /// <summary>
        /// Each cell becomes an attribute named Column00, Column01 and so on, holding the value's
        /// ToString text, so DBNull gives an empty string and numbers use the current culture's
        /// format.
        /// </summary>
        private XmlElement CreateRow(DataRow row, XmlDocument doc)
        {
            XAMLElement reportRow = new XAMLElement("DataRow", "STControls", "clr-namespace:SysaLio;assembly=SysaLio", doc);

            for (int i = 0; i < row.ItemArray.Length; i++)
            {
                reportRow.AppendAttribute("Column" + i.ToString("00"), row.ItemArray[i].ToString());
            }

            return reportRow.Element;
        }

        /// <summary>
        /// Splits on underscores, upper-cases the first letter of each part and joins the parts
        /// with single spaces; the rest of each part is left as is. For example total_sales gives
        /// Total Sales, and _a__b gives A B. Null or empty input gives an empty string.
        /// </summary>
        private string FormatHeaderName(string header)
        {
            string formattedHeader = String.Empty;
            string[] headerStr = null;
            if (!string.IsNullOrEmpty(header))
            {
                headerStr = header.Split('_');


                for (int i = 0; i < headerStr.Length; i++)
                {
                    char[] headerChar = headerStr[i].ToCharArray();
                    // An empty part, from a leading, trailing or doubled underscore, is skipped.
                    if (headerChar.Length == 0)
                    {
                        continue;
                    }
                    headerChar[0] = char.ToUpper(headerChar[0]);
                    formattedHeader += new string(headerChar) + " ";
                }                
            }

            return formattedHeader.Trim();

        }

        /// <summary>
        /// Measures the text with GDI+ on a 1x1 bitmap, truncates the width to an integer and adds
        /// 10. A null font falls back to 10-point Arial.
        /// </summary>
        private int GetStringWidth(string s, System.Drawing.Font measureFont)
        {
            System.Drawing.Font font = null;
            if (measureFont == null)
            {
                font = new System.Drawing.Font("Arial", 10);
            }
            else
            {
                font = measureFont;
            }

            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                return (int)g.MeasureString(s, font).Width + 10;
            }
        }

        /// <summary>
        /// Builds one Chart for the row at rowIndex: its title is the row's first cell, and each
        /// numeric column adds a slice keyed by its formatted column name, with the cell text as
        /// value. Non-numeric columns, such as a text first column, add no slice. Returns null for
        /// a null or empty table or an index past the last row.
        /// </summary>
        private XmlElement CreatePieChart(XmlDocument doc, DataTable table, string title, int rowIndex)
        {

            if (table == null || table.Rows.Count < 1)
            {
                return null;
            }

            if (rowIndex < table.Rows.Count)
            {
                XmlElement chart = CreateChart(doc, table.Rows[rowIndex][0].ToString());

                // The nesting Chart, Chart.Series, PieSeries, PieSeries.ItemsSource,
                // ObjectCollection, GenericKeyValue follows the XAML property-element pattern;
                // PieSeries binds each entry's Key and Value.
                XmlElement series = CreateChartSeries(doc);
                XmlElement pieSeries = CreatePieSeries(doc);
                XmlElement pieItemsSource = CreatePieSeriesItemSource(doc);
                XmlElement objectCollection = CreateObjectCollection(doc);

                for (int x = 0; x < table.Columns.Count; x++)
                {
                    if (IsTypeNumeric(table.Columns[x].DataType))
                    {
                        // The cell is written with ToString, so a DBNull cell in a numeric column
                        // gives an empty Value.
                        objectCollection.AppendChild(CreateGenericKeyValue(doc, FormatHeaderName(table.Columns[x].ColumnName), table.Rows[rowIndex][x].ToString()));
                    }
                }

                pieItemsSource.AppendChild(objectCollection);

                pieSeries.AppendChild(pieItemsSource);

                series.AppendChild(pieSeries);

                chart.AppendChild(series);

                return chart;
            }

            return null;
        }

        /// <summary>
        /// Checks the column's type code against the listed numeric codes; any other code,
        /// including String and DateTime, returns false.
        /// </summary>
        private bool IsTypeNumeric(Type dataType)
        {
            switch (Type.GetTypeCode(dataType))
            {
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.SByte:
                case TypeCode.Single:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A fixed 500 by 300 chart whose Title attribute is the given text.
        /// </summary>
        public XmlElement CreateChart(XmlDocument doc, string title)
        {
            XAMLElement chart = new XAMLElement("Chart", "chartingToolkit", "clr-namespace:System.Windows.Controls.DataVisualization.Charting;assembly=System.Windows.Controls.DataVisualization.Toolkit", doc);
            chart.AppendAttribute("Height", "300");
            chart.AppendAttribute("Width", "500");
            chart.AppendAttribute("Title", title);
            chart.AppendAttribute("Margin", "15,5,15,5");

            return chart.Element;
        }

        /// <summary>
        /// A property element with no attributes, so it is made with doc.CreateElement directly
        /// rather than through XAMLElement.
        /// </summary>
        public XmlElement CreateChartSeries(XmlDocument doc)
        {
            XmlElement chartSeries = doc.CreateElement("chartingToolkit", "Chart.Series", "clr-namespace:System.Windows.Controls.DataVisualization.Charting;assembly=System.Windows.Controls.DataVisualization.Toolkit");
            return chartSeries;
        }

        public XmlElement CreatePieSeries(XmlDocument doc)
        {
            XAMLElement pieSeries = new XAMLElement("PieSeries", "chartingToolkit", "clr-namespace:System.Windows.Controls.DataVisualization.Charting;assembly=System.Windows.Controls.DataVisualization.Toolkit", doc);
            pieSeries.AppendAttribute("IndependentValueBinding", "{Binding Key}");
            pieSeries.AppendAttribute("DependentValueBinding", "{Binding Value}");

            return pieSeries.Element;
        }

        public XmlElement CreatePieSeriesItemSource(XmlDocument doc)
        {
            XmlElement pieItemsSource = doc.CreateElement("chartingToolkit", "PieSeries.ItemsSource", "clr-namespace:System.Windows.Controls.DataVisualization.Charting;assembly=System.Windows.Controls.DataVisualization.Toolkit");
            return pieItemsSource;
        }

        /// <summary>
        /// Serves as the item list both for DataGrid rows and for pie data; the controlsToolkit
        /// prefix and URI match the declaration XAMLUtil.SetXmlns adds to roots.
        /// </summary>
        public XmlElement CreateObjectCollection(XmlDocument doc)
        {
            XmlElement objectCollection = doc.CreateElement("controlsToolkit", "ObjectCollection", "clr-namespace:System.Windows.Controls;assembly=System.Windows.Controls.Toolkit");
            return objectCollection;
        }

        /// <summary>
        /// Uses the generic prefix with the same URI that XAMLUtil.SetXmlns declares; the value
        /// stays a string in the markup.
        /// </summary>
        public XmlElement CreateGenericKeyValue(XmlDocument doc, string key, string keyValue)
        {
            XAMLElement chartPayLoad = new XAMLElement("GenericKeyValue", "generic", "clr-namespace:SysaLio;assembly=SysaLio", doc);
            chartPayLoad.AppendAttribute("Key", key);
            chartPayLoad.AppendAttribute("Value", keyValue);

            return chartPayLoad.Element;
        }

        /// <summary>
        /// Reads the string with DataSet.ReadXml, which infers a schema when the XML carries none.
        /// Null or empty input gives null, and malformed XML makes the reader throw.
        /// </summary>
        private DataTable GetTableFromXML(string xmlData)
        {

            if (!string.IsNullOrEmpty(xmlData))
            {
                DataSet tempDS = new DataSet();
                System.IO.StringReader xmlSR = new System.IO.StringReader(xmlData);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // A DTD in the text makes reading throw, and with no resolver set no external
                // resource is fetched while parsing.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                tempDS.ReadXml(XmlReader.Create(xmlSR, readerSettings));

                // Only the first table that ReadXml infers is used. XML that yields no tables
                // gives null.
                if (tempDS.Tables.Count == 0)
                {
                    return null;
                }
                // Copy gives a table with the same schema and rows that does not belong to the
                // temporary DataSet.
                DataTable returnTable = tempDS.Tables[0].Copy();

                return returnTable;
            }

            return null;

        }

    }
}

using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using BitFactory.Logging;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using EnvDTE;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Controllers;

namespace WelveLio.UI.ToolWindows.FetchXMLResults
{
    /// <summary>
    /// The records a FetchXML file's query returns from the organization logged on to: one column per attribute
    /// returned (lookups and option sets as their names), and the number of records.
    /// </summary>
    public partial class FetchXMLResultsControl : XtraUserControl
    {
        #region Constructors

        public FetchXMLResultsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The FetchXML file (a .xml, .savedquery or .userquery file holding a &lt;fetch&gt;).
        /// </summary>
        public ProjectItem File { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the file's query again and shows its records.
        /// </summary>
        public async Task RefreshData()
        {
            VisualStudioEventController controller = XrmToolkit.Instance?.VisualStudioEventController;
            if (File == null || controller?.CurrentConnectionInfo == null)
            {
                labelControlStatus.Text = "Log on to a CRM organization to run the query.";
                return;
            }
            this.ShowLoadingPanel("Running the query...");
            try
            {
                string fetchXml = GetFetchXml(File.get_FileNames(1));
                IOrganizationService service = await controller.CreateNewOrganizationServiceAsync();
                EntityCollection records = await service.RetrieveMultipleAsync(new FetchExpression(fetchXml));
                ShowRecords(records);
                labelControlStatus.Text = $"{records.Entities.Count} record(s) of '{records.EntityName}'" + (records.MoreRecords ? " (more records are available)" : string.Empty);
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error running the FetchXML query.");
                gridControlResults.DataSource = null;
                labelControlStatus.Text = "The query failed: " + ex.Message;
            }
            finally
            {
                this.HideLoadingPanel();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The &lt;fetch&gt; element of the file (a view's file holds it inside its fetchxml element).
        /// </summary>
        private static string GetFetchXml(string filePath)
        {
            XElement fetch = XDocument.Load(filePath).Descendants().FirstOrDefault(e => e.Name.LocalName.ToLowerInvariant() == "fetch")
                             ?? throw new InvalidOperationException("The file holds no <fetch> query.");
            return fetch.ToString(SaveOptions.DisableFormatting);
        }

        private void ShowRecords(EntityCollection records)
        {
            DataTable table = new DataTable(records.EntityName);
            foreach (string attribute in records.Entities.SelectMany(e => e.Attributes.Keys).Distinct())
            {
                table.Columns.Add(attribute, typeof(string));
            }
            foreach (Entity record in records.Entities)
            {
                DataRow row = table.NewRow();
                foreach (var attribute in record.Attributes)
                {
                    row[attribute.Key] = record.FormattedValues.Contains(attribute.Key) ? record.FormattedValues[attribute.Key] : DisplayValue(attribute.Value);
                }
                table.Rows.Add(row);
            }
            gridViewResults.Columns.Clear();
            gridViewResults.Columns.AddRange(table.Columns.Cast<DataColumn>()
                .Select((column, index) => new GridColumn { FieldName = column.ColumnName, Caption = column.ColumnName, Visible = true, VisibleIndex = index }).ToArray());
            gridControlResults.DataSource = table;
        }

        private static string DisplayValue(object value)
        {
            switch (value)
            {
                case EntityReference reference:
                    return reference.Name ?? reference.Id.ToString();
                case OptionSetValue option:
                    return option.Value.ToString();
                case Money money:
                    return money.Value.ToString();
                case AliasedValue aliased:
                    return DisplayValue(aliased.Value);
                default:
                    return value?.ToString();
            }
        }

        #endregion
    }
}

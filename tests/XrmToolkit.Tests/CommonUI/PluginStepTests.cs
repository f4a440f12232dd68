using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CrmServer;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Common.UI.Forms;
using WelveLio.Controllers;
using XrmToolkit.Tests.Crm;
using Xunit;

namespace XrmToolkit.Tests.CommonUI
{
    /// <summary>
    /// Registering and editing a plug-in step, and listing the steps registered for a message and entity, as the
    /// user does it in the step forms against the CRM stand-in.
    /// </summary>
    [Collection("WinForms")]
    public sealed class PluginStepTests : IDisposable
    {
        private readonly CrmServerFixture _crm;
        private readonly WinForms _ui = new WinForms();
        private readonly TempFolder _folder = new TempFolder();
        private readonly List<Form> _forms = new List<Form>();
        private readonly ConnectionInfo _connection;
        private readonly CacheController _cacheController;

        public PluginStepTests(CrmServerFixture crm)
        {
            _crm = crm;
            _connection = new ConnectionInfo { OrganizationURL = crm.Organization.Url, UserName = crm.Admin.UserName, Password = crm.Admin.Password, ConnectionType = ConnectionType.Credentials };
            _cacheController = new CacheController(SynchronizationContext.Current);
            _cacheController.LoadCache(_folder.File("Contoso.cache"));
            _ui.Wait(_cacheController.LoadCachedDataForOrganizationAsync(_connection));
        }

        public void Dispose()
        {
            _forms.ForEach(form => form.Dispose());
            _folder.Dispose();
            _ui.Dispose();
        }

        private T Show<T>(T form) where T : Form
        {
            _forms.Add(form);
            form.Show();
            _ui.WaitUntil(() => !WinForms.IsLoading(form));
            return form;
        }

        /// <summary>
        /// Chooses the record of the lookup's list whose field has the value, as the user picks it.
        /// </summary>
        internal static void Choose<T>(Control form, string lookup, Func<T, bool> record)
        {
            var edit = WinForms.Find<LookUpEdit>(form, lookup);
            edit.EditValue = ((IEnumerable<object>)edit.Properties.DataSource).OfType<T>().Single(record);
        }

        private static T Control<T>(Control form, string name) where T : Control => WinForms.Find<T>(form, name);

        private Entity Record(string entity, Guid id) => _crm.Organization.Find(entity, id);

        [Fact]
        public void StepWithAnImage_IsRegisteredInTheSolution_ThenEdited()
        {
            SolutionData core = _crm.Organization.Data.Solutions.Single(s => s.UniqueName == "ContosoCore");
            PluginAssemblyData assembly = _crm.Organization.Data.PluginAssemblies.Single();
            var pluginType = new Plug_inType();
            pluginType["typename"] = pluginType["name"] = "Contoso.Plugins.ContactValidation";
            pluginType["pluginassemblyid"] = new EntityReference("pluginassembly", assembly.Id);
            var step = new SdkMessageProcessingStep
            {
                PluginTypeObject = pluginType,
                ExecutionStage = SdkMessageProcessingStep.eStage.PostOperation,
                ExecutionMode = SdkMessageProcessingStep.eMode.Synchronous,
                Deployment = SdkMessageProcessingStep.eSupportedDeployment.ServerOnly,
                ExecutionOrder = 1
            };
            var solution = new CrmSolution { Id = core.Id, UniqueName = core.UniqueName, Name = core.FriendlyName };

            var register = Show(new frmEditStep(_connection, _cacheController, solution, step, WelveLio.Common.UI.ePluginRegistrationMode.AllowRegisterInCrm));
            Choose<EntityMetadata>(register, "LookUpEditEntity", e => e.LogicalName == "contact");
            Choose<SdkMessage>(register, "LookUpEditMessage", m => m.Name == "Update");
            _ui.WaitUntil(() => Control<Button>(register, "SimpleButtonRegister").Enabled);
            Control<CheckEdit>(register, "CheckEditPostImage").Checked = true;
            Control<Control>(register, "TextEditImageName").Text = "PostImage";
            Control<Control>(register, "TextEditImageEntityAlias").Text = "contact";
            Control<Control>(register, "MemoEditSecureInformation").Text = "secret=1";
            Choose<User>(register, "LookUpEditExecutingUser", u => u.Id == _crm.Admin.Id);
            Assert.Equal("Register in CRM", Control<Button>(register, "SimpleButtonRegister").Text);
            Control<Button>(register, "SimpleButtonRegister").PerformClick();
            _ui.WaitUntil(() => register.DialogResult == DialogResult.OK);

            Entity created = Record("sdkmessageprocessingstep", step.Id);
            Assert.Equal("Update - Contact - Post Operation", created.GetAttributeValue<string>("name"));
            Assert.Equal(pluginType.Id, created.GetAttributeValue<EntityReference>("plugintypeid").Id);
            Assert.Equal("Contoso.Plugins.ContactValidation", Record("plugintype", pluginType.Id).GetAttributeValue<string>("typename"));
            Assert.Equal(_crm.Organization.Data.SdkMessages.Single(m => m.Name == "Update").Filters.Single(f => f.PrimaryObjectTypeCode == "contact").Id,
                created.GetAttributeValue<EntityReference>("sdkmessagefilterid").Id);
            Assert.Equal(40, created.GetAttributeValue<OptionSetValue>("stage").Value);
            Assert.Equal(_crm.Admin.Id, created.GetAttributeValue<EntityReference>("impersonatinguserid").Id);
            Guid secureConfigId = created.GetAttributeValue<EntityReference>("sdkmessageprocessingstepsecureconfigid").Id;
            Assert.Equal("secret=1", Record("sdkmessageprocessingstepsecureconfig", secureConfigId).GetAttributeValue<string>("secureconfig"));
            Entity image = _crm.Organization.All("sdkmessageprocessingstepimage").Single(i => i.GetAttributeValue<EntityReference>("sdkmessageprocessingstepid")?.Id == step.Id);
            Assert.Equal(("PostImage", "contact", "Target", 1), (image.GetAttributeValue<string>("name"), image.GetAttributeValue<string>("entityalias"),
                image.GetAttributeValue<string>("messagepropertyname"), image.GetAttributeValue<OptionSetValue>("imagetype").Value));
            Assert.Contains(_crm.Organization.All("solutioncomponent"), c => c.GetAttributeValue<Guid>("objectid") == step.Id
                && c.GetAttributeValue<OptionSetValue>("componenttype").Value == (int)SolutionComponent.eComponentType.SdkMessageProcessingStep
                && c.GetAttributeValue<EntityReference>("solutionid").Id == core.Id);

            var edit = Show(new frmEditStep(_connection, _cacheController, solution, step, WelveLio.Common.UI.ePluginRegistrationMode.AllowRegisterInCrm));
            Assert.Equal("Update in CRM", Control<Button>(edit, "SimpleButtonRegister").Text);
            Control<Control>(edit, "TextEditStepName").Text = "Contact validation";
            Control<SpinEdit>(edit, "SpinEditExecutingOrder").EditValue = 5m;
            Control<Control>(edit, "MemoEditUnsecureInformation").Text = "mode=strict";
            Choose<User>(edit, "LookUpEditExecutingUser", u => u.Id == Guid.Empty);
            Control<Button>(edit, "SimpleButtonRegister").PerformClick();
            _ui.WaitUntil(() => edit.DialogResult == DialogResult.OK);

            Entity edited = Record("sdkmessageprocessingstep", step.Id);
            Assert.Equal(("Contact validation", 5, "mode=strict"), (edited.GetAttributeValue<string>("name"), edited.GetAttributeValue<int>("rank"), edited.GetAttributeValue<string>("configuration")));
            Assert.Null(edited.GetAttributeValue<EntityReference>("impersonatinguserid"));
        }

        [Fact]
        public void MatchingSteps_OfAMessageAndEntity_AreListedInTheOrderTheyRun()
        {
            SdkMessageData update = _crm.Organization.Data.SdkMessages.Single(m => m.Name == "Update");
            EntityMetadata account = _cacheController.EntityMetadatas.Single(m => m.LogicalName == "account");

            var form = Show(new frmMatchingPluginSteps(_cacheController, _connection, new EntityReference("sdkmessage", update.Id), account, null));
            GridView grid = (GridView)WinForms.Find<DevExpress.XtraGrid.GridControl>(form, "gridControlPluginSteps").MainView;

            var rows = Enumerable.Range(0, grid.RowCount).Select(i => (SdkMessageProcessingStep)grid.GetRow(i)).ToList();
            Assert.Equal(new[] { "Contoso.Plugins.AccountPlugin: Update of account", "Contoso.Plugins.AccountPlugin: Update of account (audit)" }, rows.Select(r => r.Name));
            Assert.Equal(new[] { "PreOperation", "PostOperation" }, rows.Select(r => r.ExecutionStage.ToString()));
            Assert.All(rows, r => Assert.Equal("Contoso.Plugins.AccountPlugin", r.Plug_InType.Name));
        }
    }
}

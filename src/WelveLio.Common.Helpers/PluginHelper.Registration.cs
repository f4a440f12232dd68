using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.ProxyClasses;
using UserSettings = WelveLio.Common.ApplicationObjects.UserSettings;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// The plug-in registrations of CRM (the types of assemblies, their steps, the steps' images and secure
    /// configurations, put together as the assembly's hierarchy) and the base classes of new plug-ins and workflow
    /// activities, in the project's language.
    /// </summary>
    public partial class PluginHelper
    {
        #region Member Variables

        private readonly eProgrammingLanguage _language;

        #endregion

        #region Constructors

        /// <param name="userSettings">The user's settings (the base classes follow none of them yet).</param>
        public PluginHelper(UserSettings userSettings, eProgrammingLanguage language)
        {
            _language = language;
        }

        #endregion

        #region Base Classes

        /// <summary>
        /// A plug-in class that gets the execution context, the organization service and the tracing service and
        /// hands them to its Execute method, with the names of the organization's messages and entities as constants.
        /// </summary>
        public string GenerateBasePluginFileContents(string className, string namespaceName, List<EntityMetadata> entityMetadatas, List<SdkMessage> sdkMessages)
        {
            List<string> messages = (sdkMessages ?? new List<SdkMessage>()).Select(m => m.Name).Where(n => !string.IsNullOrEmpty(n)).Distinct().OrderBy(n => n).ToList();
            List<string> entities = (entityMetadatas ?? new List<EntityMetadata>()).Select(e => e.LogicalName).Where(n => !string.IsNullOrEmpty(n)).Distinct().OrderBy(n => n).ToList();
            StringBuilder code = new StringBuilder();
            if (_language == eProgrammingLanguage.VisualBasic)
            {
                code.AppendLine("Imports System");
                code.AppendLine("Imports Microsoft.Xrm.Sdk");
                code.AppendLine();
                code.AppendLine($"Namespace {namespaceName}");
                code.AppendLine($"    Public MustInherit Class {className}");
                code.AppendLine("        Implements IPlugin");
                code.AppendLine();
                code.AppendLine("        Public Sub Execute(serviceProvider As IServiceProvider) Implements IPlugin.Execute");
                code.AppendLine("            Dim context = DirectCast(serviceProvider.GetService(GetType(IPluginExecutionContext)), IPluginExecutionContext)");
                code.AppendLine("            Dim factory = DirectCast(serviceProvider.GetService(GetType(IOrganizationServiceFactory)), IOrganizationServiceFactory)");
                code.AppendLine("            Dim tracing = DirectCast(serviceProvider.GetService(GetType(ITracingService)), ITracingService)");
                code.AppendLine("            tracing.Trace(\"{0}: {1} of {2}, stage {3}\", Me.GetType().Name, context.MessageName, context.PrimaryEntityName, context.Stage)");
                code.AppendLine("            Execute(context, factory.CreateOrganizationService(context.UserId), tracing)");
                code.AppendLine("        End Sub");
                code.AppendLine();
                code.AppendLine("        Protected MustOverride Sub Execute(context As IPluginExecutionContext, service As IOrganizationService, tracing As ITracingService)");
                AppendConstants(code, "Messages", messages, "        Public NotInheritable Class {0}", "            Public Const {0} As String = \"{1}\"", "        End Class");
                AppendConstants(code, "Entities", entities, "        Public NotInheritable Class {0}", "            Public Const {0} As String = \"{1}\"", "        End Class");
                code.AppendLine("    End Class");
                code.AppendLine("End Namespace");
            }
            else
            {
                code.AppendLine("using System;");
                code.AppendLine("using Microsoft.Xrm.Sdk;");
                code.AppendLine();
                code.AppendLine($"namespace {namespaceName}");
                code.AppendLine("{");
                code.AppendLine($"    public abstract class {className} : IPlugin");
                code.AppendLine("    {");
                code.AppendLine("        public void Execute(IServiceProvider serviceProvider)");
                code.AppendLine("        {");
                code.AppendLine("            var context = (IPluginExecutionContext)serviceProvider.GetService(typeof(IPluginExecutionContext));");
                code.AppendLine("            var factory = (IOrganizationServiceFactory)serviceProvider.GetService(typeof(IOrganizationServiceFactory));");
                code.AppendLine("            var tracing = (ITracingService)serviceProvider.GetService(typeof(ITracingService));");
                code.AppendLine("            tracing.Trace(\"{0}: {1} of {2}, stage {3}\", GetType().Name, context.MessageName, context.PrimaryEntityName, context.Stage);");
                code.AppendLine("            Execute(context, factory.CreateOrganizationService(context.UserId), tracing);");
                code.AppendLine("        }");
                code.AppendLine();
                code.AppendLine("        protected abstract void Execute(IPluginExecutionContext context, IOrganizationService service, ITracingService tracing);");
                AppendConstants(code, "Messages", messages, "        public static class {0}\r\n        {{", "            public const string {0} = \"{1}\";", "        }");
                AppendConstants(code, "Entities", entities, "        public static class {0}\r\n        {{", "            public const string {0} = \"{1}\";", "        }");
                code.AppendLine("    }");
                code.AppendLine("}");
            }
            return code.ToString();
        }

        /// <summary>
        /// A workflow activity class that gets the workflow context and the organization service and hands them to
        /// its Execute method.
        /// </summary>
        public string GenerateBaseWorkflowFileContents(string className, string namespaceName)
        {
            StringBuilder code = new StringBuilder();
            if (_language == eProgrammingLanguage.VisualBasic)
            {
                code.AppendLine("Imports System.Activities");
                code.AppendLine("Imports Microsoft.Xrm.Sdk");
                code.AppendLine("Imports Microsoft.Xrm.Sdk.Workflow");
                code.AppendLine();
                code.AppendLine($"Namespace {namespaceName}");
                code.AppendLine($"    Public MustInherit Class {className}");
                code.AppendLine("        Inherits CodeActivity");
                code.AppendLine();
                code.AppendLine("        Protected Overrides Sub Execute(executionContext As CodeActivityContext)");
                code.AppendLine("            Dim context = executionContext.GetExtension(Of IWorkflowContext)()");
                code.AppendLine("            Dim factory = executionContext.GetExtension(Of IOrganizationServiceFactory)()");
                code.AppendLine("            Dim tracing = executionContext.GetExtension(Of ITracingService)()");
                code.AppendLine("            Execute(executionContext, context, factory.CreateOrganizationService(context.UserId), tracing)");
                code.AppendLine("        End Sub");
                code.AppendLine();
                code.AppendLine("        Protected MustOverride Overloads Sub Execute(executionContext As CodeActivityContext, context As IWorkflowContext, service As IOrganizationService, tracing As ITracingService)");
                code.AppendLine("    End Class");
                code.AppendLine("End Namespace");
            }
            else
            {
                code.AppendLine("using System.Activities;");
                code.AppendLine("using Microsoft.Xrm.Sdk;");
                code.AppendLine("using Microsoft.Xrm.Sdk.Workflow;");
                code.AppendLine();
                code.AppendLine($"namespace {namespaceName}");
                code.AppendLine("{");
                code.AppendLine($"    public abstract class {className} : CodeActivity");
                code.AppendLine("    {");
                code.AppendLine("        protected override void Execute(CodeActivityContext executionContext)");
                code.AppendLine("        {");
                code.AppendLine("            var context = executionContext.GetExtension<IWorkflowContext>();");
                code.AppendLine("            var factory = executionContext.GetExtension<IOrganizationServiceFactory>();");
                code.AppendLine("            var tracing = executionContext.GetExtension<ITracingService>();");
                code.AppendLine("            Execute(executionContext, context, factory.CreateOrganizationService(context.UserId), tracing);");
                code.AppendLine("        }");
                code.AppendLine();
                code.AppendLine("        protected abstract void Execute(CodeActivityContext executionContext, IWorkflowContext context, IOrganizationService service, ITracingService tracing);");
                code.AppendLine("    }");
                code.AppendLine("}");
            }
            return code.ToString();
        }

        #endregion

        #region Registrations

        /// <summary>
        /// The plug-in and workflow activity types of the assemblies.
        /// </summary>
        public static Task<List<Plug_inType>> GetPluginTypesAsync(IOrganizationService service, List<Guid> pluginAssemblyIds)
        {
            return RetrieveAsync<Plug_inType>(service, "plugintype", "pluginassemblyid", pluginAssemblyIds);
        }

        /// <summary>
        /// The steps registered for the plug-in types.
        /// </summary>
        public static Task<List<SdkMessageProcessingStep>> GetSdkMessageProcessingStepsAsync(IOrganizationService service, List<Guid> pluginTypeIds)
        {
            return RetrieveAsync<SdkMessageProcessingStep>(service, "sdkmessageprocessingstep", "eventhandler", pluginTypeIds);
        }

        public static Task<List<SdkMessageProcessingStepImage>> GetSdkMessageProcessingStepImagesAsync(IOrganizationService service)
        {
            return RetrieveAsync<SdkMessageProcessingStepImage>(service, "sdkmessageprocessingstepimage", null, null);
        }

        public static Task<List<SdkMessageProcessingStepSecureConfiguration>> GetSdkMessageProcessingStepSecureConfigurationsAsync(IOrganizationService service)
        {
            return RetrieveAsync<SdkMessageProcessingStepSecureConfiguration>(service, "sdkmessageprocessingstepsecureconfig", null, null);
        }

        /// <summary>
        /// Puts the registrations of the assembly together: its types, each type's steps (with their message filter
        /// and secure configuration), each step's images; all are marked registered.
        /// </summary>
        public static void PopulateRegisteredPluginHierarchy(List<SdkMessageFilter> sdkMessageFilters, List<Plug_inType> pluginTypes, List<SdkMessageProcessingStep> steps,
            List<SdkMessageProcessingStepImage> images, List<SdkMessageProcessingStepSecureConfiguration> secureConfigurations, Plug_inAssembly pluginAssembly)
        {
            pluginAssembly.IsRegistered = true;
            pluginAssembly.Types.Clear();
            foreach (Plug_inType pluginType in pluginTypes.Where(t => t.GetAttributeValue<EntityReference>("pluginassemblyid")?.Id == pluginAssembly.Id))
            {
                pluginType.IsRegistered = true;
                pluginType.IsAvailableInRegisteredAssembly = true;
                pluginAssembly.Types.Add(pluginType);
                foreach (SdkMessageProcessingStep step in steps.Where(s => s.Plug_InType?.Id == pluginType.Id || s.GetAttributeValue<EntityReference>("eventhandler")?.Id == pluginType.Id))
                {
                    step.IsRegistered = true;
                    pluginType.AddStep(step);
                    SdkMessageFilter filter = sdkMessageFilters?.FirstOrDefault(f => f.Id == step.SdkMessageFilter?.Id);
                    if (filter != null)
                    {
                        step.SdkMessageFilterObject = filter;
                    }
                    step.SecureConfigurationObject = secureConfigurations?.FirstOrDefault(c => c.Id == step.SDKMessageProcessingStepSecureConfiguration?.Id);
                    foreach (SdkMessageProcessingStepImage image in images.Where(i => i.SDKMessageProcessingStep?.Id == step.Id))
                    {
                        image.IsRegistered = true;
                        image.StepObject = step;
                        if (!step.Images.Contains(image))
                        {
                            step.AddImage(image);
                        }
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The records of the entity (those whose lookup is one of the ids, when a lookup is named) as the class.
        /// </summary>
        private static async Task<List<T>> RetrieveAsync<T>(IOrganizationService service, string entityLogicalName, string lookup, List<Guid> ids) where T : Entity
        {
            if (lookup != null && (ids == null || ids.Count == 0))
            {
                return new List<T>();
            }
            QueryExpression query = new QueryExpression(entityLogicalName) { ColumnSet = new ColumnSet(true) };
            if (lookup != null)
            {
                query.Criteria.AddCondition(lookup, ConditionOperator.In, ids.Cast<object>().ToArray());
            }
            List<T> result = new List<T>();
            query.PageInfo = new PagingInfo { PageNumber = 1 };
            EntityCollection records;
            do
            {
                records = await Task.Run(() => service.RetrieveMultiple(query));
                result.AddRange(records.Entities.Select(e => e.ToEntity<T>()));
                query.PageInfo.PageNumber++;
                query.PageInfo.PagingCookie = records.PagingCookie;
            }
            while (records.MoreRecords);
            return result;
        }

        /// <summary>
        /// A nested class of string constants, one per name.
        /// </summary>
        private void AppendConstants(StringBuilder code, string className, List<string> names, string classStart, string constant, string classEnd)
        {
            if (!names.Any())
            {
                return;
            }
            code.AppendLine();
            code.AppendLine(string.Format(classStart, className).Replace("\r\n", Environment.NewLine));
            List<string> identifiers = new List<string>();
            foreach (string name in names)
            {
                code.AppendLine(string.Format(constant, NamingHelper.GetValidEnumOptionName(name, identifiers, _language), name));
            }
            code.AppendLine(classEnd);
        }

        #endregion
    }
}

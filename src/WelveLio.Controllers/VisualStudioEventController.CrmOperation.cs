/*
 * Refreshes a batch of CRM-backed project files and regenerates their code. It connects to the
 * organization, fetches the entity and option set metadata the batch needs, and picks a code
 * generation helper from the proxy version found in the project. Each file then runs through one
 * shared CrmFileOperation. Afterwards it writes TypeScript enum files for option sets the helper
 * reports as finished, and saves the project. The method adds files to the caller's list as it
 * goes, and it must update the metadata cache before the version 6 helper is built, because that
 * helper reads the cache.
 */
#pragma warning disable RCS1090
#pragma warning disable RCS1102 // Make class static.

namespace WelveLio.Controllers
{
	#region Namespaces

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading.Tasks;
	using BitFactory.Logging;
	using EnvDTE;
	using EnvDTE80;
	using Helpers;
	using Microsoft.Build.Evaluation;
	using Microsoft.CodeAnalysis;
	using Microsoft.CodeAnalysis.CSharp;
	using Microsoft.CodeAnalysis.VisualBasic;
	using Microsoft.CodeAnalysis.VisualBasic.Syntax;
	using Microsoft.VisualStudio;
	using Microsoft.VisualStudio.Shell.Interop;
	using Microsoft.Xrm.Sdk;
	using Microsoft.Xrm.Sdk.Client;
	using Microsoft.Xrm.Sdk.Messages;
	using Microsoft.Xrm.Sdk.Metadata;
	using Microsoft.Xrm.Sdk.Query;
	using SS.Utils;
	using WelveLio.ApplicationObjects;
	using WelveLio.CodeGeneration.Helpers;
	using WelveLio.CodeGeneration.ProxyClass;
	using WelveLio.Common;
	using WelveLio.Common.ApplicationObjects;
	using WelveLio.Common.CodeGeneration;
	using WelveLio.Common.Helpers;
	using WelveLio.Helpers;
	using Project = EnvDTE.Project;
	using ProjectItem = EnvDTE.ProjectItem;
	using Thread = System.Threading.Thread;

	#endregion

	public partial class VisualStudioEventController : IDisposable, IVsTrackProjectDocumentsEvents2
	{
		#region Event Methods
		/// <summary>
		/// Every file is assumed to belong to the project of the first file. An empty list does
		/// nothing at all: no connection, no save and no splash screen hidden.
		/// </summary>
		public async Task DoCrmOperationWithProgressAsync(List<FileBase> files, IProgress<ProgressData> progress)
		{
			if (files.Any())
			{
				progress?.Report(new ProgressData { Caption = "Downloading items from CRM...", Descrption = "Connecting to CRM..." });
				var service = await this.CreateNewOrganizationServiceAsync();
				var dteProject = FileController.GetProject(files.First().Project);
				var projectLanguage = VisualStudioHelper.GetProgrammingLanguage(dteProject);
				var crmProject = files.First().Project;
				var vsProject = FileController.GetVsProject(crmProject);
				// Lightweight metadata for every entity, ordered by logical name, is what the
				// deprecated helper receives.
				var allEntityMetadatas = (await CacheController.LoadLiteMetadatasAsync(service)).OrderBy(e => e.LogicalName).ToList();
				var proxyFiles = files.Where(f => f is ProxyFile).Cast<ProxyFile>();
				var enumFiles = files.Where(f => f is EnumProxyFile).Cast<EnumProxyFile>();
				var javaScriptIntellisenseFiles = files.Where(f => f is JavaScriptIntellisenseFile).Cast<JavaScriptIntellisenseFile>();
				var typeScriptIntellisenseFiles = files.Where(f => f is TypeScriptIntellisenseFile).Cast<TypeScriptIntellisenseFile>();
				var typeScriptEnumIntellisenseFiles = files.Where(f => f is TypeScriptEnumIntellisenseFile).Cast<TypeScriptEnumIntellisenseFile>();
				var entityMetadatasForFiles = new List<EntityMetadata>();
				if (proxyFiles.Any())
				{
					progress?.Report(new ProgressData { Descrption = "Refreshing the metadata from CRM..." });
					// Proxy files get full metadata with the flag set to true, requested once per
					// distinct entity logical name.
					entityMetadatasForFiles = await ProxyGenerator.GetEntitiesForProxyGenerationFromCRMAsync(service, crmProject.CrmOrganization.OrganizationVersion, true, proxyFiles.Select(e => e.EntityLogicalName).Distinct().ToArray());
				}
				var entities = new List<IEntityBased>();
				entities.AddRange(enumFiles);
				entities.AddRange(javaScriptIntellisenseFiles);
				entities.AddRange(typeScriptIntellisenseFiles);
				entities.AddRange(typeScriptEnumIntellisenseFiles);
				// Entries without an entity logical name are dropped. Because Except is a set
				// operation, duplicate entries are also collapsed here.
				entities = entities.Except(entities.Where(e => string.IsNullOrEmpty(e.EntityLogicalName))).ToList();
				if (entities.Any())
				{
					progress?.Report(new ProgressData { Descrption = "Refreshing the metadata from CRM..." });
					// This metadata is appended to the proxy results, so the list used below
					// covers both proxy and intellisense or enum files.
					entityMetadatasForFiles.AddRange(await ProxyGenerator.GetEntitiesForProxyGenerationFromCRMAsync(service, crmProject.CrmOrganization.OrganizationVersion, false, entities.Select(e => e.EntityLogicalName).Distinct().ToArray()));
				}
				// The entity half of each pair stays null for global option sets added further
				// down, and the TypeScript enum step relies on that.
				var optionSetInfos = new List<(OptionSetMetadata optionSet, EntityMetadata entity)>();
				foreach (var entity in entityMetadatasForFiles)
				{
					if (entity.Attributes != null && entity.Attributes.Any())
					{
						// Only enum-typed attributes with a non-null OptionSet contribute. Each
						// option set is paired with the entity it was read from.
						var optionSets = entity.Attributes.Where(a => a is EnumAttributeMetadata).Cast<EnumAttributeMetadata>().Where(a => a.OptionSet != null).Select(a => a.OptionSet).ToList();
						optionSetInfos.AddRange(optionSets.Select(a => (a, entity)));
					}
				}
				// This must run before the helper is created, because the version 6
				// EarlyBoundHelper takes CacheController.EntityMetadatas.
				CacheController.AddOrUpdateMetataInCache(entityMetadatasForFiles);
				var enumAndTypeFiles = new List<IEnumMetadataFile>();
				enumAndTypeFiles.AddRange(enumFiles);
				enumAndTypeFiles.AddRange(typeScriptEnumIntellisenseFiles);
				// Enum files without an option set name cannot be refreshed, so they are excluded.
				var enumsToRefreh = enumAndTypeFiles.Except(enumAndTypeFiles.Where(e => string.IsNullOrEmpty(e.OptionSetName))).ToList();
				if (enumsToRefreh.Any())
				{
					// An enum file with no entity logical name is treated as a global option set
					// and fetched by name.
					var crmEnumList = enumsToRefreh.Where(o => string.IsNullOrEmpty(o.EntityLogicalName)).Select(o => o.OptionSetName).ToList();
					if (crmEnumList.Any())
					{
						progress?.Report(new ProgressData { Descrption = "Retrieving global optionset metadata from CRM..." });
						var optionSets = await ProxyGenerator.GetGlobalOptionSetsAsync(service, crmEnumList.ToArray());
						optionSetInfos.AddRange(optionSets.Select(o => (o, (EntityMetadata)null)));
					}
				}
				// Proxies come from the whole project, not only from this batch, so the helper
				// sees every generated entity.
				var proxies = crmProject.Files.Where(f => f is ProxyFile).Cast<ProxyFile>().ToList();
				var messages = await CacheController.LoadSdkMessagesAsync(service, true);
				var pluginHelper = new PluginHelper(this._userSettings, projectLanguage);

				IEarlyBoundHelper codeGenerationHelper;
				// A single version 5 proxy anywhere in the project switches the whole run to the
				// deprecated helper. For example, project versions {6, 5, 6} give 5.
				var proxyVersion = proxies.Any(p => p.Version == 5) ? 5 : 6;
				if (proxyVersion <= 5)
				{
					var proxyClassNames = new Dictionary<string, string>();
					foreach (var proxy in proxies)
					{
						if (!string.IsNullOrEmpty(proxy.EntityLogicalName))
						{
							var proxyFilePath = FileController.GetFilePath(proxy);
							// Dictionary.Add throws if two proxies share an entity logical name,
							// and that exception aborts the whole method.
							proxyClassNames.Add(proxy.EntityLogicalName, Common.Helpers.FileHelper.GetClassNameFromFile(proxyFilePath));
						}
					}
					codeGenerationHelper = new EarlyBoundHelper_Deprecated(this._fileController, crmProject, crmProject.CrmOrganization, allEntityMetadatas, messages, projectLanguage, proxyClassNames);
				}
				else
				{
					codeGenerationHelper = new EarlyBoundHelper(FileController, crmProject, crmProject.CrmOrganization, CacheController.EntityMetadatas, messages, proxies.Select(p => p.EntityLogicalName).Distinct().ToList(), projectLanguage);
				}

				#region Generate Files Code

				var serviceContextFileExists = files.FirstOrDefault(f => f is ServiceContextFile) != null;
				var optionSetEnumsFileExists = files.FirstOrDefault(f => f is OptionSetEnumsFile) != null;
				var serviceContextFileFromProject = crmProject.Files.FirstOrDefault(f => f is ServiceContextFile);
				var optionSetEnumsFileFromProject = crmProject.Files.FirstOrDefault(f => f is OptionSetEnumsFile);

				var hasXrmSchema = proxyFiles.Any(p => p.ProxyClassGenerationMethod == eProxyClassGenerationMethod.XrmSchema);
				// An XrmSchema proxy in the batch pulls in the project's service context file when
				// it is not already queued. The option set enums file below follows the same rule.
				if (hasXrmSchema && !serviceContextFileExists && serviceContextFileFromProject != null)
				{
					files.Add(serviceContextFileFromProject);
				}

				if(hasXrmSchema && !optionSetEnumsFileExists && optionSetEnumsFileFromProject != null)
				{
					files.Add(optionSetEnumsFileFromProject);
				}

				// The version is taken from the project's first JavaScript intellisense file and
				// defaults to 6 when there is none. The TypeScript version below works the same
				// way.
				var javaScriptIntellisenseVersion = ((JavaScriptIntellisenseFile)crmProject.Files.Where(f => f is JavaScriptIntellisenseFile).Cast<JavaScriptIntellisenseFile>().FirstOrDefault())?.IntellisenseVersion ?? 6;
				var typeScriptIntellisenseVersion = ((TypeScriptIntellisenseFile)crmProject.Files.Where(f => f is TypeScriptIntellisenseFile).Cast<TypeScriptIntellisenseFile>().FirstOrDefault())?.IntellisenseVersion ?? 6;

				// Option set names from the enum attributes of every entity that has a TypeScript
				// intellisense file in this batch.
				var typescriptEnumsToCreateOrRefresh =
					(
						from attMetadata in ((
								from entityMetadata in entityMetadatasForFiles
								where entityMetadata.Attributes != null &&
									entityMetadata.Attributes.Any()
								where typeScriptIntellisenseFiles.Any(f => f.EntityLogicalName == entityMetadata.LogicalName)
								from attribute in entityMetadata.Attributes
								where attribute is EnumAttributeMetadata
								select attribute
							))
						where attMetadata is EnumAttributeMetadata enumMetadata && enumMetadata.OptionSet != null
						select ((EnumAttributeMetadata)attMetadata).OptionSet.Name
					)
					.ToList();

				// From version 6, JavaScript intellisense entities also get TypeScript enums.
				// Distinct removes names that both lists share.
				if (javaScriptIntellisenseVersion >= 6)
				{
					var jsEnumAttributes =
						(
							from enumMetadata in ((
									from entityMetadata in entityMetadatasForFiles
									where entityMetadata.Attributes != null &&
									entityMetadata.Attributes.Any()
									where javaScriptIntellisenseFiles.Any(f => f.EntityLogicalName == entityMetadata.LogicalName)
									from attMetadata in entityMetadata.Attributes
									where attMetadata is EnumAttributeMetadata
									select attMetadata
								))
							where enumMetadata is EnumAttributeMetadata attMetadata && attMetadata.OptionSet != null
							select ((EnumAttributeMetadata)enumMetadata).OptionSet.Name
						);

					typescriptEnumsToCreateOrRefresh.AddRange(jsEnumAttributes);
					typescriptEnumsToCreateOrRefresh = typescriptEnumsToCreateOrRefresh.Distinct().ToList();
				}

				// Existing TypeScript enum files that the project preferences say to keep are
				// queued too, unless the list already holds them.
				foreach (var tsFile in crmProject.Files.Where(f => f is TypeScriptEnumIntellisenseFile).Cast<TypeScriptEnumIntellisenseFile>().Where(f => IsTypeScriptEnumFileToKeepInProject(crmProject.ProjectPreferences, f)))
				{
					if (!files.Contains(tsFile))
					{
						files.Add(tsFile);
					}
				}

				// This query is deferred, so EnumGenerationFinishedFor runs only when the query is
				// enumerated below. That happens after the processing loop, so the check reflects
				// the helper's state once every file has been handled.
				var enumsAlreadyProccessed = typescriptEnumsToCreateOrRefresh.Where(o => codeGenerationHelper.EnumGenerationFinishedFor(o)).Distinct();

				// One operation object carries the shared service, metadata, helpers and versions
				// for every file.
				var crmFileOperation = new CrmFileOperation { xrmToolkit = this, progress = progress, service = service, crmProject = crmProject, dteProject = dteProject, codeGenerationHelper = codeGenerationHelper, pluginHelper = pluginHelper, allEntityMetadatas = allEntityMetadatas, entityMetadatasForFiles = entityMetadatasForFiles, optionSetInfos = optionSetInfos, sdkMessages = messages, javaScriptIntellisenseVersion = javaScriptIntellisenseVersion, typeScriptIntellisenseVersion = typeScriptIntellisenseVersion };
				foreach (var file in files)
				{
					// Files are processed one at a time in list order, including the files
					// appended above.
					await crmFileOperation.ProccessCrmFileAsync(file);
				}

				if (enumsAlreadyProccessed.Any() && (typeScriptIntellisenseVersion >= 6 || javaScriptIntellisenseVersion >= 6))
				{
					// Enum file paths are built relative to the folder containing the project
					// file.
					var dir = new FileInfo(vsProject.FilePath).DirectoryName;
					foreach (var optionSetName in enumsAlreadyProccessed)
					{
						try
						{
							// When no pair matches, FirstOrDefault returns a tuple with both parts
							// null, and the check below skips that name.
							var tuple = optionSetInfos.FirstOrDefault(a => a.optionSet.Name == optionSetName);
							var optionSet = tuple.optionSet;
							var entity = tuple.entity;

							if (optionSet != null || entity != null)
							{
								progress?.Report(new ProgressData { Caption = "Updating TypeScript enums...", Descrption = tuple.optionSet.Name });
								// A global option set gets a null entity logical name. A local one
								// takes the logical name of its owning entity.
								var enumOptionSetInfo = new TypeScriptEnumIntellisenseFile
								{
									CrmId = tuple.optionSet.MetadataId.Value,
									AutoRefreshOnChanges = crmProject.ProjectPreferences.AutoRefreshIntellisenseFilesOnMetadataChanges,
									OptionSetName = optionSetName,
									IntellisenseVersion = typeScriptIntellisenseVersion,
									IsGlobal = tuple.optionSet.IsGlobal.GetValueOrDefault(),
									EntityLogicalName = tuple.optionSet.IsGlobal.GetValueOrDefault() ? null : tuple.entity.LogicalName
								};

								// The file is registered in the CRM project before its contents
								// are written, so it is saved even if the disk write returns
								// false.
								crmProject.AddFile(enumOptionSetInfo);

								var enumTypeScriptContents = new TypeScriptEnumHelper(crmProject.CrmOrganization.OrganizationVersion).GetEnumFileContents(tuple.optionSet);

								// The path is the project folder plus the configured TypeScript
								// enum folder plus a generated file name, passed through
								// GetValidPath.
								var filePath = Common.Helpers.FileHelper.GetValidPath(dir + crmProject.ProjectPreferences.GetFolderPath(eXrmToolkitFileType.TypeScriptEnumIntellisenseDirectory) + "\\" + Common.Helpers.FileHelper.GetNameForFile(enumOptionSetInfo, optionSetName));
								enumOptionSetInfo.RelativeFilePath = Common.Helpers.FileHelper.GetRelativePath(dir, filePath);
								AssemblyLogger.LogInfo("Enum file: " + filePath);

								if (await WelveLio.Helpers.FileHelper.WriteFileToDiskAsync(dteProject.DTE, enumTypeScriptContents, filePath, eXrmToolkitFileType.TypeScriptEnumIntellisense))
								{
									// The file is added to the Visual Studio project only when the
									// write reports success.
									dteProject.ProjectItems.AddFromFile(filePath);
								}
							}
						}
						catch (Exception ex)
						{
							// A failure on one option set is logged, and the loop moves on to the
							// next name.
							AssemblyLogger.LogException(ex, LogSeverity.Error, "There was an error generating the TypeScript enum.");
						}
					}
				}

				// The project is saved after all files and enums are processed, and only then is
				// the splash screen hidden.
				crmProject.Save();
				global::XrmToolkit.HideSplashScreen();

				#endregion
			}
		}
		#endregion
	}
}

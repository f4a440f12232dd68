/*
 * Loads the CRM items this form can offer from the given organization service and builds them into
 * the selection tree in dataSource. All eleven downloaders start together and are awaited in turn,
 * and ten of the results refresh the organization's caches before any node is built; entity
 * metadata is used only for proxy, view and saved-view nodes. A background loop then animates the
 * progress bar and window title for a time scaled to the item counts, while node building runs on
 * the captured synchronization context. The lists, proxy classes, others and reports categories
 * are added in that order, and the tree is expanded at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Logger.DataObjects;
using SS.Crm.Common.Helpers;
using SS.Utils.File;
using SS.Utils.Xml;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.CrmObjects;
using WelveLio.Common.ProxyClasses;
using WelveLio.Common.UI;
using WelveLio.Common.UI.Quickform;
using WelveLio.Downloaders;
using XrmToolkit.UI;

namespace WelveLio.UI.Forms
{
	/// <summary>
	///     Displays the available items and allows the user to select items to add to the currently selected project.
	/// </summary>
	public partial class frmAddProjectItems : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The tree building below is scheduled on the synchronization context current when it is
		/// reached, so calling this from the form's UI thread keeps node and progress bar changes
		/// on that thread.
		/// </summary>
		private async System.Threading.Tasks.Task FetchCrmData(Microsoft.Xrm.Sdk.IOrganizationService service)
		{
			// All downloads start here before any await, so they run concurrently; if one faults,
			// its await below rethrows and no cache is refreshed and no node is built.
			var webResourceTask     = new WebResourceDownloader(service).ExecuteAsync();
			var userChartsTask      = new UserChartDownloader(service).ExecuteAsync();
			var systemChartsTask    = new SystemChartDownloader(service).ExecuteAsync();
			var systemFormsTask     = new SystemFormDownloader(service).ExecuteAsync();
			var entityMetasTask     = new EntityMetadataDownloader(service).ExecuteAsync();
			var siteMapTask         = new SiteMapDownloader(service).ExecuteAsync();
			var templatesTask       = new EmailTemplateDownloader(service).ExecuteAsync();
			var viewsTask           = new ViewDownloader(service).ExecuteAsync();
			var savedViewsTask      = new SavedViewDownloader(service).ExecuteAsync();
			var processTask         = new ProcessDownloader(service).ExecuteAsync();
			var reportsTask         = new ReportDownloader(service).ExecuteAsync();

			// Not awaited: this increment runs on a pool thread and the method carries on without
			// waiting for it.
			System.Threading.Tasks.Task.Factory.StartNew(() => { progressBar.Increment(1); System.Threading.Thread.Sleep(50); });
			progressBar.Increment(1);

			// The awaits run in a fixed order, but since every task is already running, the total
			// wait is set by the slowest download, not by their sum.
			var webResources = await webResourceTask;
			var userCharts = await userChartsTask;
			var systemCharts = await systemChartsTask;
			var systemForms = await systemFormsTask;
			var entityMetas = await entityMetasTask;
			var siteMap = await siteMapTask;
			var templates = await templatesTask;
			var views = await viewsTask;
			var savedViews = await savedViewsTask;
			var processes = await processTask;
			var reports = await reportsTask;

			progressBar.Increment(3);

			// Caches are refreshed only after every download succeeded; entity metadata has no
			// cache here.
			_crmOrganization.WebResourceCache.Refresh(webResources);
			_crmOrganization.UserChartCache.Refresh(userCharts);
			_crmOrganization.SystemChartCache.Refresh(systemCharts);
			_crmOrganization.SystemFormCache.Refresh(systemForms);
			_crmOrganization.SiteMapCache.Refresh(siteMap);
			_crmOrganization.EmailTemplateCache.Refresh(templates);
			_crmOrganization.ViewCache.Refresh(views);
			_crmOrganization.SavedViewCache.Refresh(savedViews);
			_crmOrganization.ProcessCache.Refresh(processes);
			_crmOrganization.ReportCache.Refresh(reports);
						
			progressBar.Increment(1);

			// The tally counts user charts, system charts, forms and web resources twice, every
			// other list once, and leaves out entity metadata. Example: 10 user charts, 5 system
			// charts, 20 forms, 30 web resources and nothing else give 130.
			var seconds = userCharts.Count + systemCharts.Count +
					systemForms.Count + webResources.Count+
					userCharts.Count + systemCharts.Count +
					systemForms.Count + webResources.Count +
					siteMap.Count + templates.Count + processes.Count+ views.Count + savedViews.Count + reports.Count;

			// Above 200 the tally is multiplied by 6, otherwise by 3; the 130 example becomes 390
			// steps, which at 50 ms each animates for about 20 seconds.
			if (seconds > 200)
			{
				seconds *= 6;
			}
			else
			{
				seconds *= 3;
			}

			// Not awaited, so the animation keeps running while and after the nodes are built;
			// each step is marshalled to the bar's thread with Invoke.
			System.Threading.Tasks.Task.Factory.StartNew(
				() =>
				{
					for(var i = 0; i < seconds; ++i)
					{
						progressBar.Invoke(new Action(() =>
						{
							// amt is the value shown in the title: it jumps to Maximum once the
							// bar is within 201 of it, otherwise it is the next value. With
							// Maximum 1000, a value of 500 gives 501 and a value of 800 gives
							// 1000.
							int amt = progressBar.Value + 201 > progressBar.Maximum ? progressBar.Maximum :
										(progressBar.Value + 1);

							// The title shows the strAdd text, the percentage of amt over Maximum
							// with no decimals, and amt of Maximum, so 501 of 1000 shows 50%.
							this.Text = string.Format("{2} - {0:#}% ({1} of {3})", ((double)amt / progressBar.Maximum) * 100,
								amt, ResourceHelper.GetString("strAdd"), progressBar.Maximum);

							progressBar.Increment(1);
						}));
						System.Threading.Thread.Sleep(50);
					}
				});

			// This category holds charts, forms, web resources, site maps and email templates.
			var listNode = new CategoryDataNode("lists", ResourceHelper.GetString("strListsNodes"))
			{
				ImageIndex = 27
			};

			// Proxy classes are split into intersect and non-intersect groups under one category,
			// which is added even when both groups are empty.
			CategoryDataNode mainProxyNode = new CategoryDataNode("proxies", ResourceHelper.GetString("strProxyClasses"));
			GroupDataNode proxyNode = new GroupDataNode("proxyClasses", ResourceHelper.GetString("strOtherProxyClasses"));
			GroupDataNode intersectProxyNode = new GroupDataNode("intersectClasses", ResourceHelper.GetString("strIntersectProxy"));
			mainProxyNode.AddNode(proxyNode);
			mainProxyNode.AddNode(intersectProxyNode);

			// This runs synchronously in practice, because Task.Delay(0) returns an already
			// completed task. The Wait call below therefore does not need the UI thread to be
			// free.
			Func<System.Threading.Tasks.Task> addProxyClasses = async () =>
			{
				foreach (var entityMeta in entityMetas)
				{
					// The display label is used, falling back to the logical name; when the two
					// differ, both are shown, e.g. Account (account).
					var name = entityMeta.DisplayName.LabelText() ?? entityMeta.LogicalName;
					if (name != entityMeta.LogicalName)
					{
						name = string.Format("{0} ({1})", name, entityMeta.LogicalName);
					}

					// This is the project's existing proxy file for the entity, or null when the
					// project has none.
					var file = _crmProject.Files.FirstOrDefault(f => f is ProxyFile && ((ProxyFile)f).EntityLogicalName == entityMeta.LogicalName);
					var node = new ProxyClassNode(name, entityMeta, file);

					// A null IsIntersect counts as false, so such entities go into the regular
					// proxy group.
					if (entityMeta.IsIntersect.GetValueOrDefault())
					{
						intersectProxyNode.AddNode(node);
					}
					else
					{
						proxyNode.AddNode(node);
					}
				}

				dataSource.AddNode(mainProxyNode);

				await System.Threading.Tasks.Task.Delay(0);
			};

			var reportNode = new CategoryDataNode("report", ResourceHelper.GetString("strReports"));

			// Each report node is linked to whatever _crmOrganization.FindFile returns for the
			// report's Id. The category is added only when at least one report exists.
			Func<System.Threading.Tasks.Task> addReports = async () =>
			{
				foreach (var report in reports)
				{
					var file = _crmOrganization.FindFile(report.Id);
					reportNode.AddNode(new RecordDataNode(report.Name, report, file, eXrmToolkitFileType.Report));
				}

				if (reportNode.Nodes.Count > 0)
				{
					dataSource.AddNode(reportNode);
				}

				await System.Threading.Tasks.Task.Delay(0);
			};

			// This is awaited and runs on the current synchronization context rather than the
			// thread pool, so dataSource and progressBar are changed on that context's thread.
			await System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				// diff gives each overflow group a distinct key suffix. It carries across all list
				// categories and is reset only in the others region; because the suffix is taken
				// modulo listGroupSize, that field needs to be positive.
				var diff = 0;

				#region Lists

				var noUserChartsGroup = true;
				var viewGroupNode = new GroupDataNode("userCharts", ResourceHelper.GetString("strUserCharts"));
				// groupNode keeps pointing at the category's first group, so the Count checks on
				// it test the first group, not the current one.
				var groupNode = viewGroupNode;

				foreach(var userChart in userCharts)
				{
					// When the current group is full, it is attached to listNode and relabelled,
					// and a fresh group takes later items. With listGroupSize 3 and 7 charts,
					// groups of 3, 3 and 1 are attached, each labelled with range text (3-6),
					// which is built from the full group's count.
					if(viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if(groupNode.Nodes.Count > 0)
						{
							listNode.AddNode(viewGroupNode);
						}

						noUserChartsGroup = false;

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("userCharts" + (++diff % listGroupSize), ResourceHelper.GetString("strUserCharts") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strUserCharts") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new ListDataNode(userChart.Name ?? userChart.NameofEntity, userChart, null, eXrmToolkitFileType.UserChart);
					viewGroupNode.AddNode(msGroup);
				}

				// This attaches the last, partly filled group. With no items the loop never runs
				// and the flag stays true, so an empty group is still attached.
				if(groupNode.Nodes.Count > 0 || noUserChartsGroup)
				{
					listNode.AddNode(viewGroupNode);
				}

				// The grouping matches the user charts; noUserChartsGroup is reused as the
				// per-category flag for "never overflowed".
				noUserChartsGroup = true;
				viewGroupNode = new GroupDataNode("systemCharts", ResourceHelper.GetString("strSystemCharts"));
				groupNode = viewGroupNode;

				foreach (var systemChart in systemCharts)
				{
					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							listNode.AddNode(viewGroupNode);
						}

						noUserChartsGroup = false;

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("systemCharts" + (++diff % listGroupSize), ResourceHelper.GetString("strSystemCharts") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strSystemCharts") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new ListDataNode(systemChart.Name, systemChart, null, eXrmToolkitFileType.SystemChart);
					viewGroupNode.AddNode(msGroup);
				}

				if (groupNode.Nodes.Count > 0 || noUserChartsGroup)
				{
					listNode.AddNode(viewGroupNode);
				}

				noUserChartsGroup = true;
				viewGroupNode = new GroupDataNode("systemForms", ResourceHelper.GetString("strSystemForms"));
				groupNode = viewGroupNode;

				foreach (var systemForm in systemForms)
				{
					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							listNode.AddNode(viewGroupNode);
						}

						noUserChartsGroup = false;

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("systemForms" + (++diff % listGroupSize), ResourceHelper.GetString("strSystemForms") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strSystemForms") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new ListDataNode(systemForm.Name, systemForm, null, eXrmToolkitFileType.SystemForm);
					viewGroupNode.AddNode(msGroup);
				}

				if (groupNode.Nodes.Count > 0 || noUserChartsGroup)
				{
					listNode.AddNode(viewGroupNode);
				}

				noUserChartsGroup = true;
				viewGroupNode = new GroupDataNode("webResources", ResourceHelper.GetString("WebResources"));
				groupNode = viewGroupNode;

				foreach (var webResource in webResources)
				{
					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							listNode.AddNode(viewGroupNode);
						}

						noUserChartsGroup = false;

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("webResources" + (++diff % listGroupSize), ResourceHelper.GetString("WebResources") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("WebResources") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new ListDataNode(webResource.Name, webResource, null, eXrmToolkitFileType.WebResource);
					viewGroupNode.AddNode(msGroup);
				}

				if (groupNode.Nodes.Count > 0 || noUserChartsGroup)
				{
					listNode.AddNode(viewGroupNode);
				}

				noUserChartsGroup = true;
				viewGroupNode = new GroupDataNode("siteMaps", ResourceHelper.GetString("strSiteMap"));
				groupNode = viewGroupNode;

				foreach (var siteMapFile in siteMap)
				{
					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							listNode.AddNode(viewGroupNode);
						}

						noUserChartsGroup = false;

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("siteMaps" + (++diff % listGroupSize), ResourceHelper.GetString("strSiteMap") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strSiteMap") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new ListDataNode(siteMapFile.Name, siteMapFile, null, eXrmToolkitFileType.SiteMap);
					viewGroupNode.AddNode(msGroup);
				}

				if (groupNode.Nodes.Count > 0 || noUserChartsGroup)
				{
					listNode.AddNode(viewGroupNode);
				}

				noUserChartsGroup = true;
				// Overflow groups here use the key prefix wordTemplates, while the first group
				// uses templates.
				viewGroupNode = new GroupDataNode("templates", ResourceHelper.GetString("strEmailTemplates"));
				groupNode = viewGroupNode;

				foreach (var wordTemplateFile in templates)
				{
					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							listNode.AddNode(viewGroupNode);
						}

						noUserChartsGroup = false;

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("wordTemplates" + (++diff % listGroupSize), ResourceHelper.GetString("strEmailTemplates") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strEmailTemplates") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new ListDataNode(wordTemplateFile.Name, wordTemplateFile, null, eXrmToolkitFileType.EmailTemplates);
					viewGroupNode.AddNode(msGroup);
				}

				if (groupNode.Nodes.Count > 0 || noUserChartsGroup)
				{
					listNode.AddNode(viewGroupNode);
				}

				// Each of the six list categories above attaches at least one group, even an empty
				// one.
				if (listNode.HasNodes && listNode.Nodes.Count > 0)
				{
					dataSource.AddNode(listNode);
				}

				progressBar.Increment(50);

				#endregion Lists

				#region Proxy Classes

				// The proxy category is added right after the lists, so it follows them in the
				// tree.
				addProxyClasses().Wait();

				progressBar.Increment(10);

				#endregion Proxy Classes

				#region Others
				var otherNode = new CategoryDataNode("others", ResourceHelper.GetString("strOther"));

				// Unlike the lists, categories in this region attach nothing when they have no
				// items, because there is no never-overflowed flag.
				viewGroupNode = new GroupDataNode("views", ResourceHelper.GetString("strViews"));
				groupNode = viewGroupNode;
				diff = 0;
				frmLogin.WriteLog("Views");
				foreach (var view in views.Where(v => v != null))
				{
					// Views whose ReturnedType matches no downloaded entity are skipped, so they
					// neither appear nor count toward the group size.
					if (!entityMetas.Any(e => e.LogicalName == view.ReturnedType))
					{
						continue;
					}

					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							otherNode.AddNode(viewGroupNode);
						}

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("views" + (++diff % listGroupSize), ResourceHelper.GetString("strViews") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strViews") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new ListDataNode(view.Name, view, null, eXrmToolkitFileType.View);
					viewGroupNode.AddNode(msGroup);
				}

				if (groupNode.Nodes.Count > 0)
				{
					otherNode.AddNode(viewGroupNode);
				}

				viewGroupNode = new GroupDataNode("savedViews", ResourceHelper.GetString("strFetchXml"));
				groupNode = viewGroupNode;
				diff = 0;
				frmLogin.WriteLog("savedViews");
				foreach (var view in savedViews.Where(v => v != null))
				{
					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							otherNode.AddNode(viewGroupNode);
						}

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("savedViews" + (++diff % listGroupSize), ResourceHelper.GetString("strFetchXml") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strFetchXml") + rangeText;
						viewGroupNode = winGroup;
					}

					// The full-group check runs before this lookup, so a saved view with no
					// matching entity metadata can still trigger a split and is then dropped.
					var entityMeta = entityMetas.FirstOrDefault(e => e.LogicalName == view.ReturnedType);

					if (entityMeta != null)
					{
						var msGroup = new FetchXmlNode(view.Name, view, entityMeta);
						viewGroupNode.AddNode(msGroup);
					}
				}

				if (groupNode.Nodes.Count > 0)
				{
					otherNode.AddNode(viewGroupNode);
				}

				viewGroupNode = new GroupDataNode("workflows", ResourceHelper.GetString("strProcesses"));
				groupNode = viewGroupNode;
				diff = 0;
				frmLogin.WriteLog("workflows");
				// Processes are not filtered; each becomes a record node with no linked file.
				foreach (var workflow in processes)
				{
					if (viewGroupNode.Nodes.Count >= listGroupSize)
					{
						if (groupNode.Nodes.Count > 0)
						{
							otherNode.AddNode(viewGroupNode);
						}

						var rangeText = string.Format(" ({0}-{1})", viewGroupNode.Nodes.Count, viewGroupNode.Nodes.Count + listGroupSize);
						var winGroup = new GroupDataNode("workflows" + (++diff % listGroupSize), ResourceHelper.GetString("strProcesses") + rangeText);
						viewGroupNode.Text = ResourceHelper.GetString("strProcesses") + rangeText;
						viewGroupNode = winGroup;
					}

					var msGroup = new RecordDataNode(workflow.Name, workflow, null, eXrmToolkitFileType.Processes);
					viewGroupNode.AddNode(msGroup);
				}

				if (groupNode.Nodes.Count > 0)
				{
					otherNode.AddNode(viewGroupNode);
				}

				// The others category is added only if views, saved views or processes produced a
				// non-empty first group.
				if (otherNode.Nodes.Count > 0)
				{
					dataSource.AddNode(otherNode);
				}

				// Reports are added last, after the others category.
				addReports().Wait();

				#endregion Others

				progressBar.Increment(12);

				// Every node is expanded once the tree is complete.
				dataSource.AllExpanded = true;
			}, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

			// This completes at once; the tree building has already been awaited above.
			await System.Threading.Tasks.Task.Delay(0);
		}
	}
}

/*
 * Wraps a Microsoft Xrm Entity so its "name" attribute and Id can be read and set as typed
 * properties; every get and set goes straight to the wrapped entity.
 */
using Microsoft.Xrm.Sdk;
using System;

namespace WelveLio.Common.UI.Controls
{
    public class Dashboard
    {
        public Dashboard(Entity DashboardEntity)
        {
            DashBoardEntity = DashboardEntity;
        }

        public Entity DashBoardEntity { get; set; }

        public string Name
        {
            get { return DashBoardEntity.GetAttributeValue<string>("name"); }
            set { DashBoardEntity.Attributes["name"] = value; }
        }

        public Guid Id
        {
            get { return DashBoardEntity.Id; }
            set { DashBoardEntity.Id = value; }
        }
    }
}

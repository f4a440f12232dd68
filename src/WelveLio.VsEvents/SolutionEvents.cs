/*
 * Listens to Visual Studio solution and project hierarchy events. MySolutionEvents implements
 * IVsSolutionEvents. When a project opens, it creates a MyVsHierarchyEvents for that project's
 * hierarchy and advises it, storing the returned cookie. MyVsHierarchyEvents looks up the
 * automation object of items that are added or deleted. Every callback in both classes returns
 * S_OK and none sets a cancel flag, so none of them stops the operation it reports.
 */
using BitFactory.Logging;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using EnvDTE;

namespace WelveLio.VsEvents
{
    public class MyVsHierarchyEvents : IVsHierarchyEvents
    {
        private IVsHierarchy _iVsHierarchy;

        public MyVsHierarchyEvents(IVsHierarchy iVsHierarchy)
        {
            _iVsHierarchy = iVsHierarchy;
        }

        public int OnInvalidateIcon(IntPtr hicon)
        {
            return VSConstants.S_OK;
        }

        public int OnInvalidateItems(uint itemidParent)
        {
            return VSConstants.S_OK;
        }

        public int OnItemAdded(uint itemidParent, uint itemidSiblingPrev, uint itemidAdded)
        {
            object projectItemNode;
            // VSHPROPID_ExtObject asks the hierarchy for the item's automation object. The as cast
            // below gives null when that object is not a ProjectItem. A failing hr skips the cast,
            // but the method still returns S_OK.
            int hr = _iVsHierarchy.GetProperty(itemidAdded, (int)__VSHPROPID.VSHPROPID_ExtObject, out projectItemNode);

            if (hr == VSConstants.S_OK)
            {
                var projectItem = projectItemNode as ProjectItem;
            }

            return VSConstants.S_OK;
        }

        public int OnItemDeleted(uint itemid)
        {
            object projectItemNode;
            int hr = _iVsHierarchy.GetProperty(itemid, (int)__VSHPROPID.VSHPROPID_ExtObject, out projectItemNode);

            if (hr == VSConstants.S_OK)
            {
                var projectItem = projectItemNode as ProjectItem;
            }

            return VSConstants.S_OK;
        }

        public int OnItemsAppended(uint itemidParent)
        {
            return VSConstants.S_OK;
        }

        public int OnPropertyChanged(uint itemid, int propid, uint flags)
        {
            return VSConstants.S_OK;
        }
    }

    public class MySolutionEvents : IVsSolutionEvents
    {
        private IVsHierarchyEvents m_myVsHierarchyEvents;
        private uint m_cookie;

        public int OnAfterOpenProject(IVsHierarchy pHierarchy, int fAdded)
        {
            // Each opened project gets a new listener bound to its own hierarchy. These two fields
            // keep only the most recent listener and cookie, because every call overwrites them.
            m_myVsHierarchyEvents = new MyVsHierarchyEvents(pHierarchy);
            pHierarchy.AdviseHierarchyEvents(m_myVsHierarchyEvents, out m_cookie);
            return VSConstants.S_OK;
        }
        /// <summary>
        /// Leaving pfCancel untouched lets the close go ahead.
        /// </summary>
        public int OnQueryCloseProject(IVsHierarchy pHierarchy, int fRemoving, ref int pfCancel)
        {
            return VSConstants.S_OK;
        }
        public int OnBeforeCloseProject(IVsHierarchy pHierarchy, int fRemoved)
        {
            return VSConstants.S_OK;
        }
        public int OnAfterLoadProject(IVsHierarchy pStubHierarchy, IVsHierarchy pRealHierarchy)
        {
            return VSConstants.S_OK;
        }
        public int OnQueryUnloadProject(IVsHierarchy pRealHierarchy, ref int pfCancel)
        {
            return VSConstants.S_OK;
        }
        public int OnBeforeUnloadProject(IVsHierarchy pRealHierarchy, IVsHierarchy pStubHierarchy)
        {
            return VSConstants.S_OK;
        }

        //IVsSolutionEvents

        public int OnAfterOpenSolution(object pUnkReserved, int fNewSolution)
        {
            return VSConstants.S_OK;
        }

        public int OnQueryCloseSolution(object pUnkReserved, ref int pfCancel)
        {
            return VSConstants.S_OK;
        }

        public int OnBeforeCloseSolution(object pUnkReserved)
        {
            return VSConstants.S_OK;
        }

        public int OnAfterCloseSolution(object pUnkReserved)
        {
            return VSConstants.S_OK;
        }
    }
}

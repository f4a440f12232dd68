using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using WelveLio.Common;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Diagnostics.PerformanceData;
using System.ComponentModel;

namespace WelveLio.UI.Controls
{
    /// <summary>
    /// Interaction logic for MyControl.
    /// </summary>
    public partial class MyControl : UserControl
    {
        System.Drawing.Bitmap image1 ;
        System.Drawing.Icon icon1;
        System.Drawing.Bitmap image2 ;
        System.Drawing.Icon icon2;

        #region Native Interface

        private enum ShouldDestroyIcon
        {
            No = 0,
            Yes = 1
        }

        private enum FolderState
        {
            Open = 1,
            Closed = 2
        }


        // The maximum path length
        private const int MAX_PATH = 260;
        // value to  denote no image in image list
        private const int IMAGE_NONE = -1;
        // Struct used in SHGetFileInfo call

        // possible value for itemId. root is denoted by value -2.
        private const uint VSITEMID_ROOT = unchecked((uint)(-2));
        private const uint VSITEMID_NIL = unchecked((uint)(-1));

        struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private System.Windows.Forms.TreeView TreeViewExplorer;
        private System.Windows.Forms.ImageList ImageListImages;
        private System.ComponentModel.IContainer components;

        // Flags used in the SHGetFileInfo call

        /// <summary>
        /// Gets the file info.
        /// </summary>
        /// <param name="pszPath">The path.</param>
        /// <param name="dwFileAttributes">The dw file attributes.</param>
        /// <param name="psfi">The psfi.</param>
        /// <param name="cbSizeFileInfo">The cb size file info.</param>
        /// <param name="uFlags">The flags.</param>
        /// <returns></returns>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags);

        /// <summary>
        /// Retrieves information about an image in the image list
        /// itself.
        /// </summary>
        /// <param name="imageListHandle">The image list handle.</param>
        /// <param name="iconIndex">Index of the icon.</param>
        /// <param name="flags">The flags.</param>
        /// <returns>if succeeds, a handle (HICON) to the image,
        /// else returns IntPtr.Zero</returns>
        [DllImport("Comctl32.dll")]
        private static extern IntPtr ImageList_GetIcon(IntPtr imageListHandle,
            int iconIndex, int flags);

        /// <summary>
        /// Destroys the icon.
        /// </summary>
        /// <param name="hIcon">icon handle.</param>
        /// <returns>True if the function is successful.</returns>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="MyControl"/> class.
        /// </summary>
        public MyControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// the solution used to fill the tree
        /// </summary>
        /// <param name="solution"></param>
        public void Fill(IVsSolution solution)
        {
            image1 = File.Exists(@"C:\Users\demo_user\Desktop\image1.png") ? (Bitmap)Bitmap.FromFile(@"C:\Users\demo_user\Desktop\image1.png") : null;
            icon1 = image1 != null ? Icon.FromHandle(image1.GetHicon()) : null;
            image2 = File.Exists(@"C:\Users\demo_user\Desktop\image2.png") ? (Bitmap)Bitmap.FromFile(@"C:\Users\demo_user\Desktop\image2.png") : null;
            icon2 = image2 != null ? Icon.FromHandle(image2.GetHicon()) : null;
            TreeViewExplorer.ImageList = ImageListImages;
            IVsHierarchy hierarchy = solution as IVsHierarchy;



            TreeViewExplorer.Nodes.Clear();

            // Put the whole solution under root node
            this.ProcessHierarchy(hierarchy, null);

        }

        protected override bool ProcessDialogChar(char charCode)
        {
            if (charCode != ' ' &&
                this.ProcessMnemonic(charCode))
            {
                return true;
            }
            return base.ProcessDialogChar(charCode);
        }


        /// <summary>
        /// recursively checks all the items in a container
        /// and add them as the child nodes of the parent node
        /// </summary>
        /// <param name="hierarchy">hierarchy container/node</param>
        /// <param name="parentNode">parent node</param>
        private void ProcessHierarchy(IVsHierarchy hierarchy, TreeNode parentNode)
        {
            this.ProcessHierarchyNodeRecursively(hierarchy, VSITEMID_ROOT,
                parentNode);
        }


        /// <summary>
        /// Processes the hierarchy node recursively. if a hierarchy container
        /// contains nested hierarchies, it enumerates them too.
        /// </summary>
        /// <param name="hierarchy">hierarchy.</param>
        /// <param name="itemId">item id.</param>
        /// <param name="parentNode">tree node.</param>
        private void ProcessHierarchyNodeRecursively(IVsHierarchy hierarchy, uint itemId,
            TreeNode parentNode)
        {
            int hr = VSConstants.S_OK;
            IntPtr nestedHierarchyObj = IntPtr.Zero;
            uint nestedItemId = 0;
            object value = null;
            uint child;

            // Check first if container is a nested hierarchy.
            Guid HierGuid = typeof(IVsHierarchy).GUID;
            hr = hierarchy.GetNestedHierarchy(itemId, ref HierGuid,
                out nestedHierarchyObj, out nestedItemId);
            if (hr == VSConstants.S_OK && nestedHierarchyObj != IntPtr.Zero
                && nestedItemId == VSITEMID_ROOT)
            {
                // if it does, enumerate the nested hierarchy.
                IVsHierarchy nestedHierarchy =
                    Marshal.GetObjectForIUnknown(nestedHierarchyObj)
                    as IVsHierarchy;

                Marshal.Release(nestedHierarchyObj); // we are done with it.

                if (nestedHierarchy != null)
                {
                    ProcessHierarchy(nestedHierarchy, parentNode);
                    return;
                }
            }
            else
            {
                // the node is not a nested hierarchy

                // Get its Name
                string nodeName = this.GetTreeNodeName(hierarchy, itemId);

                // Get its icon
                int imageIndex = this.GetTreeNodeImageIndex(hierarchy, itemId, FolderState.Closed);

                this.GetTreeNodeImageIndex(hierarchy, itemId, FolderState.Open);

                // Create a node 
                TreeNode node = new TreeNode();
                node.Text = nodeName;
                node.ImageIndex = imageIndex;
                node.SelectedImageIndex = node.ImageIndex;

                // Add it to the parent node's children
                if (parentNode == null)
                {
                    this.TreeViewExplorer.Nodes.Add(node);
                }
                else
                {
                    parentNode.Nodes.Add(node);
                }

                // Is it a container ?
                hr = hierarchy.GetProperty(itemId,
                    (int)__VSHPROPID.VSHPROPID_FirstChild, out value);

                // Go thru all child nodes
                while ((hr == VSConstants.S_OK) && (value != null))
                {
                    if (value is int && (int)value == -1)
                    {
                        // No more nodes
                        break;
                    }
                    else
                    {
                        child = Convert.ToUInt32(value);
                        // Explore the child node
                        this.ProcessHierarchyNodeRecursively(hierarchy, child, node);
                    }
                    value = null;

                    // let's move to the next Node
                    hr = hierarchy.GetProperty(child,
                        (int)__VSHPROPID.VSHPROPID_NextSibling, out value);
                }// end while
            }// end else
        }


        /// <summary>
        /// Gets the name of the tree node.
        /// </summary>
        /// <param name="hierarchy">hierarchy node.</param>
        /// <param name="itemId">item id.</param>
        /// <returns>the name of the node.</returns>
        private string GetTreeNodeName(IVsHierarchy hierarchy, uint itemId)
        {
            object value = null;
            string nodeName = "";

            // Get the name of the container/node
            if ((hierarchy.GetProperty(itemId,
                (int)__VSHPROPID.VSHPROPID_Name, out value) == VSConstants.S_OK)
                && (value != null))
            {
                nodeName = value.ToString();
            }
            return nodeName;
        }


        /// <summary>
        /// Gets the image index of the tree node.
        /// </summary>
        /// <param name="hierarchy">The hierarchy.</param>
        /// <param name="itemId">The item id.</param>
        /// <param name="folderState">the folder state (open or closed).</param>
        /// <returns>the image index</returns>
        /// <remarks>The icon is first looked up via the image list of the
        /// hierarchy, then via the icon handle of the node, and at the last
        /// resort via the Shell.</remarks>
        private int GetTreeNodeImageIndex(IVsHierarchy hierarchy,
            uint itemId, FolderState folderState)
        {
            int imageIndex = IMAGE_NONE;

            if (hierarchy != null && itemId > 0 && itemId != VSITEMID_NIL)
            {
                string canonicalName;
                hierarchy.GetCanonicalName(itemId, out canonicalName);
                imageIndex = GetIconWithImageList(hierarchy, itemId, folderState);
                if (imageIndex == IMAGE_NONE)
                {
                    imageIndex = GetIconWithoutImageList(hierarchy, itemId, folderState);
                }
                if (imageIndex == IMAGE_NONE)
                {
                    imageIndex = GetIconFromShell(canonicalName);
                }
            }
            return imageIndex;
        }

        /// <summary>
        /// Gets the icon via image list.
        /// </summary>
        /// <param name="hierarchy">The hierarchy.</param>
        /// <param name="itemId">The item id.</param>
        /// <param name="folderState">the folder state (open or closed).</param>
        /// <returns>index of the icon in image list. -1 if failed.</returns>
        private int GetIconWithImageList(IVsHierarchy hierarchy, uint itemId, FolderState folderState)
        {

            int imageIndex = -1;
            int hr;
            object imageListHandleObj = null;
            IntPtr imageListHandle;
            object imageListIndexObj = null;
            int imageListIndex = 0;
            IntPtr hIcon = IntPtr.Zero;

            hr = hierarchy.GetProperty((uint)VSITEMID_ROOT,
                (int)__VSHPROPID.VSHPROPID_IconImgList, out imageListHandleObj);
            if (hr == VSConstants.S_OK)
            {
                imageListHandle = new IntPtr(Convert.ToInt64
                    (imageListHandleObj));

                hr = VSConstants.S_FALSE;
                if (folderState == FolderState.Open)
                {
                    hr = hierarchy.GetProperty(itemId, (int)__VSHPROPID.VSHPROPID_OpenFolderIconIndex,
                        out imageListIndexObj);
                    hr = hierarchy.SetProperty(itemId, (int)__VSHPROPID.VSHPROPID_IconIndex, 0);
                    if (icon2 != null)
                        hr = hierarchy.SetProperty(itemId, (int)__VSHPROPID.VSHPROPID_IconHandle, icon2.Handle);

                }
                else if (folderState == FolderState.Closed)
                {
                    hr = hierarchy.GetProperty(itemId, (int)__VSHPROPID.VSHPROPID_IconIndex,
                        out imageListIndexObj);
                    hr = hierarchy.SetProperty(itemId, (int)__VSHPROPID.VSHPROPID_IconIndex, 0);
                    if (icon1 != null)
                        hr = hierarchy.SetProperty(itemId, (int)__VSHPROPID.VSHPROPID_IconHandle, icon1.Handle);
                }

                if (hr == VSConstants.S_OK)
                {
                    imageListIndex = Convert.ToInt32(imageListIndexObj);

                    hIcon = ImageList_GetIcon(imageListHandle, imageListIndex, 0);
                    if (hIcon != IntPtr.Zero)
                    {
                        imageIndex = this.AddImage(hIcon, ShouldDestroyIcon.Yes);
                    }
                }
            }
            return imageIndex;
        }


        /// <summary>
        /// Gets the icon without image list.
        /// </summary>
        /// <param name="hierarchy">The hierarchy.</param>
        /// <param name="itemId">The item id.</param>
        /// <param name="folderState">the folder state (open or closed).</param>
        /// <returns></returns>
        private int GetIconWithoutImageList(IVsHierarchy hierarchy, uint itemId, FolderState folderState)
        {
            int imageIndex = -1;
            int hr;
            IntPtr hIcon = IntPtr.Zero;
            object iconHandle = null;

            hr = VSConstants.S_FALSE;

            if (folderState == FolderState.Open)
            {
                hr = hierarchy.GetProperty(itemId, (int)__VSHPROPID.VSHPROPID_OpenFolderIconHandle,
                    out iconHandle);
            }
            else if (folderState == FolderState.Closed)
            {
                hr = hierarchy.GetProperty(itemId, (int)__VSHPROPID.VSHPROPID_IconHandle,
                    out iconHandle);
            }

            if (hr == VSConstants.S_OK)
            {
                hIcon = new IntPtr(Convert.ToInt64(iconHandle));
                if (hIcon != IntPtr.Zero)
                {
                    imageIndex = this.AddImage(hIcon, ShouldDestroyIcon.No);
                }
            }
            return imageIndex;
        }

        /// <summary>
        /// Gets the icon from shell.
        /// </summary>
        /// <param name="canonicalName">full name.</param>
        /// <returns>index of the icon.</returns>
        private int GetIconFromShell(string canonicalName)
        {
            int imageIndex;
            IntPtr hIcon = IntPtr.Zero;

            imageIndex = IMAGE_NONE;
            if (!string.IsNullOrEmpty(canonicalName))
            {
                string targetExt = Path.GetExtension(canonicalName);
                hIcon = GetShellIcon(canonicalName);
                if (hIcon != IntPtr.Zero)
                {
                    imageIndex = this.AddImage(hIcon, ShouldDestroyIcon.Yes);
                }
            }
            return imageIndex;
        }

        /// <summary>
        /// Adds the image to the ImageListImages and returns the index of the
        /// image in the imageList.
        /// </summary>
        /// <param name="iconHandle">The icon handle.</param>
        /// <param name="shouldDestroyIcon">if set to <c>true</c> [should destroy icon].</param>
        /// <returns>index of the image in the imageList.</returns>
        private int AddImage(IntPtr iconHandle, ShouldDestroyIcon shouldDestroyIcon)
        {
            int imageIndex;
            Bitmap bmp = null;

            imageIndex = -1;
            if (iconHandle != IntPtr.Zero)
            {
                bmp = this.ConstructBitmap(iconHandle, shouldDestroyIcon);
                this.ImageListImages.Images.Add(bmp);
                imageIndex = this.ImageListImages.Images.Count - 1;
            }
            return imageIndex;
        }

        /// <summary>
        /// Converts an HICON to a Bitmap.
        /// </summary>
        /// <param name="iconHandle">icon handle.</param>
        /// <param name="shouldDestroyIcon">if set to <c>true</c> [should destroy icon].</param>
        /// <returns>Bitmap representing the icon.</returns>
        private Bitmap ConstructBitmap(IntPtr iconHandle, ShouldDestroyIcon shouldDestroyIcon)
        {
            Bitmap bmp = null;

            if (iconHandle != IntPtr.Zero)
            {
                // Construct Icon from the Icon Handle
                using (Icon sourceIcon = Icon.FromHandle(iconHandle))
                {
                    bmp = new Bitmap(sourceIcon.Width, sourceIcon.Height,
                        System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    using (Graphics grp = Graphics.FromImage(bmp))
                    {
                        // Draw the Icon on the Transparent Bitmap
                        grp.DrawIcon(sourceIcon, 0, 0);
                    }
                }
                if (ShouldDestroyIcon.Yes == shouldDestroyIcon)
                {
                    DestroyIcon(iconHandle);
                }
            }
            return bmp;
        }


        /// <summary>
        /// Gets a shell icon.
        /// </summary>
        /// <param name="fullFileName">Full name of the file.</param>
        /// <returns>
        /// If successful icon handle otherwise returns IntPtr.Zero.
        /// </returns>
        private IntPtr GetShellIcon(string fullFileName)
        {
            IntPtr hIcon = IntPtr.Zero;
            if (!string.IsNullOrEmpty(fullFileName))
            {
                SHFILEINFO fileInfo = new SHFILEINFO();
                uint fileInfoSize = (uint)Marshal.SizeOf(fileInfo);
                uint flags = 0x000000100 | 0x0000000001;
                SHGetFileInfo(fullFileName, 0, ref fileInfo, fileInfoSize, flags);
                if (fileInfo.hIcon != IntPtr.Zero)
                {
                    hIcon = fileInfo.hIcon;
                }
            }
            return hIcon;
        }

        private void TreeViewExplorer_AfterCollapse(Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            e.Node.ImageIndex -= 1;
            e.Node.SelectedImageIndex = e.Node.ImageIndex;
        }

        private void TreeViewExplorer_AfterExpand(Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            e.Node.ImageIndex += 1;
            e.Node.SelectedImageIndex = e.Node.ImageIndex;
        }

        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TreeViewExplorer = new System.Windows.Forms.TreeView();
            this.ImageListImages = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // TreeViewExplorer
            // 
            this.TreeViewExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewExplorer.Location = new System.Drawing.Point(0, 0);
            this.TreeViewExplorer.Name = "TreeViewExplorer";
            this.TreeViewExplorer.Size = new System.Drawing.Size(150, 150);
            this.TreeViewExplorer.TabIndex = 0;
            this.TreeViewExplorer.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewExplorer_AfterCollapse);
            this.TreeViewExplorer.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewExplorer_AfterExpand);
            // 
            // ImageListImages
            // 
            this.ImageListImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImageListImages.ImageSize = new System.Drawing.Size(16, 16);
            this.ImageListImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MyControl
            // 
            this.Controls.Add(this.TreeViewExplorer);
            this.Name = "MyControl";
            this.ResumeLayout(false);

        }
    }
}

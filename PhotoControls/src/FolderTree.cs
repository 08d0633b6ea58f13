using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PhotoMidTier;
using PhotoDataAccess;
using PhotoHelpers;
using PhotoGlobals;

namespace PhotoControls {
    /// <summary>
    /// Root order is fixed: Nodes[0] holds online folders and Nodes[1] archived ones. Init,
    /// AddRootFolder and CleanupPaths rely on that order.
    /// </summary>
    public class FolderTree : System.Windows.Forms.TreeView {

        private DateTime theTime;
        private System.Windows.Forms.TreeView treeView1;
        private FolderDataView m_folderDataView = FolderDataView.Instance();
        private ConfigSettings m_configSettings = ConfigSettings.Instance();
        private AppInfo m_appInfo = AppInfo.Instance();
        /// <summary>
        /// These keys must match the ones InitNodeIcons registers in the ImageList.
        /// </summary>
        private string m_strClosedOnlineImgKey = "ClosedOnline";
        private string m_strClosedOfflineImgKey = "ClosedOffline";
        private string timing = "";
        int order = 0;
        private Boolean m_bParentFolderFound = false;
        //holds parent node
        private TreeNode m_foundParentNode = null;

        public FolderTree() {
        }//FolderTree

        public void AddOnAndOfflineNodes() {
            // The state string becomes the node text. AddSubNodes compares it with
            // FOLDERS_STATE_ONLINE to pick the icon.
            Nodes.Add("", PhotoHelpers.Globals.FOLDERS_STATE_ONLINE, this.m_strClosedOnlineImgKey);
            Nodes.Add("", PhotoHelpers.Globals.FOLDERS_STATE_ARCHIVED, this.m_strClosedOfflineImgKey);
        }


        public void Init() {
            InitNodeIcons();

            FolderStructure folderStruct = new FolderStructure();

            // Throws unless two root nodes already exist. Index 1 goes first so index 0 still
            // points at the online root.
            Nodes.Remove(Nodes[1]);//remove offline
            Nodes.Remove(Nodes[0]);//remove online

            AddOnAndOfflineNodes();//add default nodes for

            ArrayList strFolders = folderStruct.GetRootFolders(Globals.FOLDERS_STATE_ONLINE);

            // With no online roots the tree keeps just the two empty state nodes, and the view's
            // filters stay untouched.
            if (strFolders == null)
                return;

            string currFilter = m_folderDataView.GetCurrFolderFilter();
            // The folder and data filters are saved here and restored after both roots are filled.
            string currDataFilter = m_folderDataView.GetCurrDataFilter();
            
            m_folderDataView.ClearDataFilter();
            m_folderDataView.ClearFolderFilter();

            m_folderDataView.FoldersOnly();
            // Ascending path order puts a folder's row before its subfolders' rows, so AddSubNodes
            // finds parents already in the tree.
            m_folderDataView.SortBy("img_loc asc");

            //Select the root node
            TreeNode currNode = TopNode;//start at the top node.
            foreach (String strFN in strFolders) {
                PopulateSubfolders(strFN, currNode);

            }//for

            //OFFLINE MEDIA
            //set the strfolder arrayList to get all the "archived" folders.
            strFolders = folderStruct.GetRootFolders(Globals.FOLDERS_STATE_ARCHIVED);

            //now grab the second node which should be "offlinemedia"
            TreeNode offlineNode = Nodes[1];

            foreach (String strFN in strFolders) {
                PopulateSubfolders(strFN, offlineNode);
            }

            this.m_folderDataView.RestoreFolderAndDataFilter(currFilter, currDataFilter);
            m_folderDataView.SortBy(
                    m_configSettings.GetStrColumn(ConfigSettings.SETTINGS_ThumbsSortByField, ConfigSettings.DEF_ThumbsSortByField) + " " +
                    m_configSettings.GetStrColumn(ConfigSettings.SETTINGS_ThumbsSortOrder, ConfigSettings.DEF_ThumbsSortOrder));

            this.theTime = System.DateTime.Now;
            this.timing += " CleanupBefore[" + Convert.ToString(this.order++) + "] " + this.theTime.TimeOfDay.ToString() + "\r\n";
            //cleanup the strings after all nodes are created.
            this.BeginUpdate();
            // This must run after every node exists. Parent matching compares full paths held in
            // Text, and this step shortens Text to the last folder name.
            CleanupPaths(this.TopNode);
            CleanupPaths(this.Nodes[1]);
            this.EndUpdate();
            this.theTime = System.DateTime.Now;
            this.timing += " CleanupAfter[" + Convert.ToString(this.order++) + "] " + this.theTime.TimeOfDay.ToString() + "\r\n";

        }//init

        /// <summary>
        /// Any state other than archived goes under the online root. The text is added as given,
        /// without the ImageKey or path cleanup that Init applies.
        /// </summary>
        public void AddRootFolder(String strFN, string strFolderState) {
            TreeNode node = null;
            if ( strFolderState.Equals(Globals.FOLDERS_STATE_ARCHIVED) ) {
                node = Nodes[1];
            } else {//ONLINE
                node = Nodes[0];
            }

            node.Nodes.Add(new TreeNode(strFN));
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.CausesValidation = false;
            this.treeView1.LineColor = System.Drawing.Color.Empty;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.PathSeparator = "-";
            this.treeView1.Size = new System.Drawing.Size(121, 97);
            this.treeView1.TabIndex = 0;
            //CHANGING THE PATH SEPARATOR TO A CHAR THAT WILL **NEVER** BE USED
            //BY ANY WINDOWS OPERATING SYSTEM IS A BETTER AND "SAFER" IDEA...BECAUSE THERES THE
            //POSSIBILITY BOTH WINDOWS AND MAC "."
            this.PathSeparator = "-\u007F";
            
            this.ResumeLayout(false);
        }

        private void PopulateSubfolders(string strFolder, TreeNode treenode) {
            this.theTime = System.DateTime.Now;
            this.timing += " PopulateSubFolders:Start:" + FileUtils.StripPath(strFolder) + "[" + Convert.ToString(this.order++) + "] " + this.theTime.TimeOfDay.ToString() + "\r\n";

            //Any of the Root Tree Nodes that match strFolder (the current tree node) are
            //eligible to get new subfolders. 

            //temp hack solution...save old filter....
            string origFilter = m_folderDataView.GetCurrFolderFilter();
            m_folderDataView.SetFolderFilter(strFolder, false, true);
            //loop thru our data view and create our sub nodes
            AddSubNodes(strFolder, treenode);

            this.theTime = System.DateTime.Now;
            this.timing += " PopulateSubFolders:End[" + Convert.ToString(this.order++) + "] " + this.theTime.TimeOfDay.ToString() + "\r\n";

        }//PopulateSubfolders   

        private void AddSubNodes(String strFolder, TreeNode baseNode) {
            
            // These fields outlive the call, so they are reset before each root's rows are read.
            this.m_bParentFolderFound = false;
            this.m_foundParentNode = null;

            String img_loc = "";
            String parentFolder = "";
            TreeNode prevNode = null;
            TreeNode currNode = baseNode;

            string state;

            // The icon key follows the root that the rows are added under.
            if (baseNode.Text == Globals.FOLDERS_STATE_ONLINE) //HACK TO KNOW "ONLINE" or "OFFLINE"
                state = m_strClosedOnlineImgKey;
            else state = m_strClosedOfflineImgKey;

                    foreach (DataRowView row in m_folderDataView.m_folderDataView) {
                        img_loc = Convert.ToString(row["img_loc"]);

                        //Check to see if there is a parent node for this image entry 
                        if ( ( prevNode != null && PhotoHelpers.GeneralHelpers.GetCharCount( img_loc, System.IO.Path.DirectorySeparatorChar ) != PhotoHelpers.GeneralHelpers.GetCharCount(prevNode.Text, System.IO.Path.DirectorySeparatorChar) )
                            || m_foundParentNode == null ) {

                            this.m_bParentFolderFound = false;
                            //null out our found parent we are trying to find a new parent
                            this.m_foundParentNode = null;
                        // Matched below against node texts without regard to case, while those
                        // texts still hold full paths.
                        parentFolder = FileUtils.StripFilename( FileUtils.RemoveBackslash( img_loc ) );

                            //WE FOUND THE PARENT  CURRENT NODE IS OUR PARENT
                        if ( parentFolder.ToLower() == currNode.Text.ToLower() ) {
                                prevNode = new TreeNode( img_loc );
                            prevNode.ImageKey = state;
                                currNode.Nodes.Add( prevNode );
                            } else// NOT the Parent add to our previous node
                                if ( prevNode != null && parentFolder.ToLower() == prevNode.Text.ToLower() ) {
                                    prevNode.Nodes.Add( prevNode = new TreeNode( img_loc ) );
                                prevNode.ImageKey = state;
                                } else {
                                //otherwise we find the parent node for our entry
                                FindParentNode( ref parentFolder, currNode );
                                if ( m_foundParentNode != null ) {
                                    prevNode = new TreeNode( img_loc );
                                prevNode.ImageKey = state;
                                    m_foundParentNode.Nodes.Add( prevNode );

                                } else { //this is probably the root node or dont have the parent node
                                    //added yet.. so just add it to our base node
                                    prevNode = new TreeNode( img_loc );
                                prevNode.ImageKey = state;
                                    baseNode.Nodes.Add( prevNode );
                                    //make our new node our new baseNode
                                    currNode = prevNode;
                                }
                            }//else


                        } else {
                            // Reached only after FindParentNode matched a parent for an earlier
                            // row of the same depth.
                            m_foundParentNode.Nodes.Add( img_loc ).ImageKey = state;
                        }
                    }//for
        }//AddSubNodes

        //Finds the parent node for our treenode
        private void FindParentNode(ref string name, TreeNode startNode) {

            // Searches the whole subtree depth-first without stopping, so with duplicate texts the
            // last match wins. Children of a matched node are not searched, and m_foundParentNode
            // is left unchanged when nothing matches.
            foreach (TreeNode node in startNode.Nodes) {

                if (node.Text.ToLower().Equals(name.ToLower())) {
                    // Found the parent Node
                    m_bParentFolderFound = true;
                    m_foundParentNode = node;
                } else {// we didnt find it in our children, lets go one level deeper
                    //if we have any children
                    if (node.Nodes.Count > 0) {
                        FindParentNode(ref name, node);
                }

                }//else

            }//for

        }//FindParentNode

        //Cleans up some useless junk in each node...stuff we should have stored vs built each time
        private void CleanupPaths(TreeNode startNode) {
            
            foreach (TreeNode node in startNode.Nodes) {
                //Trim string of any slashes and snag the last folder and reset the text
                node.ToolTipText = node.Text;
                // With no separator, LastIndexOf gives -1 and nothing is removed. C:\Photos\Trips
                // becomes Trips, with the full path kept in ToolTipText. A second pass would
                // overwrite that tooltip with the short name.
                node.Text = node.Text.Remove(0, node.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                if (node.Nodes.Count > 0) {
                    CleanupPaths(node);
            }
        }

        }//CleanupPaths

        public void InitNodeIcons() {
            ImageList imgs = new ImageList();
            imgs.ImageSize = new System.Drawing.Size(24, 24);
            imgs.ColorDepth = ColorDepth.Depth32Bit;
            // Major version 6 and above load PNG icons and older systems load JPEG. Both sets are
            // registered under the same two keys.
            if (m_appInfo.OSMajor >= 6) {//vista..7
                imgs.Images.Add(m_strClosedOnlineImgKey, Image.FromFile((PhotoGlobals.Settings.InstallFolder + "\\Buttons\\FolderBlank_24.png").Replace('\\', '/')));
                imgs.Images.Add(m_strClosedOfflineImgKey, Image.FromFile((PhotoGlobals.Settings.InstallFolder + "\\Buttons\\FolderOffline_24.png").Replace('\\', '/')));

            } else {
                imgs.Images.Add(m_strClosedOnlineImgKey, Image.FromFile((PhotoGlobals.Settings.InstallFolder + "\\Buttons\\FolderBlank_24.jpg").Replace('\\', '/')));
                imgs.Images.Add(m_strClosedOfflineImgKey, Image.FromFile((PhotoGlobals.Settings.InstallFolder + "\\Buttons\\FolderOffline_24.jpg").Replace('\\', '/')));
            }
            ImageList imgsOld = this.ImageList;
            this.ImageList = imgs;
            if (imgsOld != null)
                imgsOld.Dispose();
        }

    }//treeview class
}

/*
 * A single modal options window that shows pages implementing IOptionPanel in a sorted tree.
 * AddOptionPanel places each page at a slash-separated path and creates folder nodes on the way.
 * Selecting a node shows the first leaf page beneath it in the right-hand panel and records that
 * page as visited. Moving to another node is refused while the page shown last reports invalid
 * data. OK saves only the visited pages and Cancel restores only those. The form opens when the
 * "Options" command, if registered when the dialog is built, raises Click.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using AlvaTra.Studio.Framework.Commands;

namespace AlvaTra.Studio.Framework.Dialogs {

  /// <summary>
  /// Summary description for OptionsDialog.
  /// </summary>
  public class OptionsDialog:Form {

    /// <summary>
    /// Created on the first GetInstance call; later calls return the same form, so added pages stay
    /// across showings.
    /// </summary>
    private static OptionsDialog s_instance;
     
    private Panel mainPanel;
    private Panel optionsPanel;
    /// <summary>
    /// Pages shown at least once, in first-shown order; OK, Cancel and Dispose act only on these.
    /// </summary>
    private ArrayList m_optionPanelsList = new ArrayList();

    /// <summary>
    /// Index in m_optionPanelsList of the page shown last; IsDataValid asks that page.
    /// </summary>
    private int m_lastSelectedPanel;
    // <summary> 
    // Required designer variable.
    // </summary>
    private System.ComponentModel.IContainer components;
    private Button btn_Help;
    private Button btn_Cancel;
    private Button btn_OK;
    private ImageList imageList1;
    private GroupBox groupBox1;
    private TreeView optionTreeView;

	private OptionsDialog()
    {
      // <summary>
      // Required for Windows Form Designer support
      // </summary>
      InitializeComponent();
      m_lastSelectedPanel = 0;
      optionTreeView.BeforeExpand += new TreeViewCancelEventHandler(ShowOpenFolderIcon);
      CommandManager commandManager = CommandManager.GetInstance();
      ICommand optionsCommand = commandManager.Get("Options");
      if(optionsCommand != null)
      {
        optionsCommand.Click += new Command.CommandHandler(ShowOptionsDialog);
      }

      imageList1.Images.Add(new Bitmap(1,1)); 
    }

    public static OptionsDialog GetInstance()
    {
      if(s_instance == null)
      {
        s_instance = new OptionsDialog();
      }
      return s_instance;
    }

    /// <summary>
    /// Event handler for click event on options command 
    /// </summary>
    /// <param name="cmd">source of the event</param>
    private void ShowOptionsDialog(ICommand cmd)
    {
      // ShowDialog blocks until the form closes, and closing a modal form hides it, so the single
      // instance can be shown again.
      optionTreeView.Select();
      ShowDialog();
    }

    /// <summary>
    /// Topic path handed to the workbench help viewer by the Help button.
    /// </summary>
    public string HelpTopic
    {
      get
      {
        return @"htm\BOIStudio\OptionsDialog.html";
      }
    }

    /// <summary>
    /// Only pages that were shown are disposed here.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if(disposing)
      {        
        foreach(IOptionPanel opt in m_optionPanelsList)
        {
          opt.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsDialog));
      this.mainPanel = new System.Windows.Forms.Panel();
      this.btn_Help = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.btn_OK = new System.Windows.Forms.Button();
      this.optionsPanel = new System.Windows.Forms.Panel();
      this.optionTreeView = new System.Windows.Forms.TreeView();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.mainPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // mainPanel
      // 
      this.mainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.btn_Help,
                                                                          this.btn_Cancel,
                                                                          this.btn_OK,
                                                                          this.optionsPanel,
                                                                          this.optionTreeView,
                                                                          this.groupBox1});
      this.mainPanel.Name = "mainPanel";
      this.mainPanel.Size = new System.Drawing.Size(608, 352);
      this.mainPanel.TabIndex = 0;
      // 
      // btn_Help
      // 
      this.btn_Help.Location = new System.Drawing.Point(512, 312);
      this.btn_Help.Name = "btn_Help";
      this.btn_Help.TabIndex = 4;
      this.btn_Help.Text = "Help";
      this.btn_Help.Click += new System.EventHandler(this.btn_Help_Click);
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(424, 312);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.TabIndex = 3;
      this.btn_Cancel.Text = "Cancel";
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      // 
      // btn_OK
      // 
      this.btn_OK.Location = new System.Drawing.Point(336, 312);
      this.btn_OK.Name = "btn_OK";
      this.btn_OK.TabIndex = 0;
      this.btn_OK.Text = "OK";
      this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
      // 
      // optionsPanel
      // 
      this.optionsPanel.Location = new System.Drawing.Point(184, 8);
      this.optionsPanel.Name = "optionsPanel";
      this.optionsPanel.Size = new System.Drawing.Size(416, 288);
      this.optionsPanel.TabIndex = 1;
      // 
      // optionTreeView
      // 
      this.optionTreeView.ImageList = this.imageList1;
      this.optionTreeView.Location = new System.Drawing.Point(8, 8);
      this.optionTreeView.Name = "optionTreeView";
      this.optionTreeView.ShowLines = false;
      this.optionTreeView.ShowPlusMinus = false;
      this.optionTreeView.ShowRootLines = false;
      this.optionTreeView.Size = new System.Drawing.Size(160, 288);
      this.optionTreeView.Sorted = true;
      this.optionTreeView.TabIndex = 0;
      this.optionTreeView.Click += new System.EventHandler(this.HandleClick);
      this.optionTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.optiontreeView_AfterSelect);
      this.optionTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.optiontreeView_BeforeSelect);
      this.optionTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.ShowCloseFolderIcon);
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
      // 
      // groupBox1
      // 
      this.groupBox1.Location = new System.Drawing.Point(184, 296);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(408, 8);
      this.groupBox1.TabIndex = 5;
      this.groupBox1.TabStop = false;
      // 
      // OptionsDialog
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(608, 349);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.mainPanel});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "OptionsDialog";
      this.ShowInTaskbar = false;
      this.Text = "Options";
      this.mainPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    private void HandleClick(object sender, EventArgs e)
    {
      // Clicking the node that is already selected raises no selection change, so this toggles its
      // expansion directly.
      TreeNode node = optionTreeView.GetNodeAt( optionTreeView.PointToClient( Control.MousePosition ) );

      if(node != null && node == optionTreeView.SelectedNode)
      {
        if(optionTreeView.SelectedNode.IsExpanded)
        {
          optionTreeView.SelectedNode.Collapse();
        }
        else
        {
          optionTreeView.SelectedNode.Expand();
        }
      }
    }

    /// <summary>
    /// Because the tree is sorted, descending through FirstNode lands on the alphabetically first
    /// leaf, so picking a folder shows that leaf's page; for example, selecting Environment with
    /// children Fonts and General shows Fonts. The selected folder itself gets the open-folder
    /// icon.
    /// </summary>
    private void optiontreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      TreeNode currentNode = null;
      if(optionTreeView.SelectedNode == null)
      {
        currentNode = e.Node.FirstNode;
      }
      else
      {
        currentNode = optionTreeView.SelectedNode;
      }
      while(currentNode.Nodes.Count > 0)
      {
        currentNode = currentNode.FirstNode;
      }
      currentNode.ImageIndex = (int)TreeViewIcons.SELECT_ARROW;        
      SetOptionPanelTo(currentNode); 
      if(e.Node.Nodes.Count > 0)
      {
        e.Node.ImageIndex = e.Node.SelectedImageIndex 
          = (int)TreeViewIcons.FOLDER_OPEN;
      }
    }

    /// <summary>
    /// Event handler for showing close folder in treeview node
    /// </summary>
    /// <param name="sender">TreeView control</param>
    /// <param name="e">Tree view event arg</param>
    private void ShowCloseFolderIcon(object sender, TreeViewCancelEventArgs e)
    {
      if(e.Node.Nodes.Count > 0)
      {
        e.Node.ImageIndex = e.Node.SelectedImageIndex 
          = (int)TreeViewIcons.FOLDER_CLOSED;
      }  
    }

    /// <summary>
    /// Event handler for showing open folder icon in treeview node 
    /// </summary>
    /// <param name="sender">TreeView control</param>
    /// <param name="e">Tree view event arg</param>
    private void ShowOpenFolderIcon(object sender, TreeViewCancelEventArgs e)
    {
      if(e.Node.Nodes.Count > 0)
      {
        e.Node.ImageIndex = e.Node.SelectedImageIndex 
          = (int)TreeViewIcons.FOLDER_OPEN;
      }  
    }

    /// <summary>
    /// Event handler for before selecting nodes in treeview control 
    /// </summary>
    /// <param name="sender">TreeView control</param>
    /// <param name="e">Event Args</param>
    private void optiontreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      // An invalid current page cancels the change and keeps the user on it until it is corrected.
      if(!IsDataValid())
      {
        e.Cancel = true;
        return;
      }
        
      // Nodes without a tag are the folders made by CreateParentNode; choosing one collapses every
      // branch first.
      if(e.Node.Tag == null)
      {
        optionTreeView.CollapseAll();
      }

      // Clears the arrow from every leaf so only the node chosen next is marked, and folders then
      // toggle open or shut.
      ResetImageIndex(optionTreeView.Nodes);
      if(e.Node.Nodes.Count > 0)
      {
        if(e.Node.IsExpanded)
        {
          e.Node.Collapse();
        }
        else
        {
          e.Node.Expand();
        }
      }
    }

    /// <summary>
    /// Set option panel based on options tree view selection
    /// </summary>
    /// <param name="node"></param>
    private void SetOptionPanelTo(TreeNode node)
    {
      // A node whose tag is not a panel leaves the shown page unchanged; a page enters the visited
      // list only once.
      IOptionPanel currentPanel = node.Tag as IOptionPanel;
      if(currentPanel != null)
      {
        optionsPanel.Controls.Clear();
        optionsPanel.Controls.Add(currentPanel.Control);
        if(!m_optionPanelsList.Contains(currentPanel))
        {
          m_optionPanelsList.Add(currentPanel);
        }
        m_lastSelectedPanel = m_optionPanelsList.IndexOf(currentPanel);
      }  
    }

    /// <summary>
    /// Tests the data to see if the input is valid
    /// </summary>
    /// <returns></returns>
    private bool IsDataValid()
    {
      //if the last Panel selected is null, then no check to made
      if(m_optionPanelsList.Count > 0 && m_optionPanelsList[m_lastSelectedPanel] != null)
      {
        IOptionPanel lastPanelSelected = m_optionPanelsList[m_lastSelectedPanel] as IOptionPanel;
        if(!lastPanelSelected.IsDataValid)
        {
          return false ;
        }
      }        
      // Also reached when no page has been visited yet.
      return true;
    }

    /// <summary>
    /// Event handler for OK button  click
    /// </summary>
    /// <param name="sender">OK button</param>
    /// <param name="e">Event Args</param>
    private void btn_OK_Click(object sender, EventArgs e)
    {
      // An invalid page keeps the dialog open and nothing is saved.
      if(!IsDataValid())
        return;

      // Every visited page saves, not just the one shown.
      foreach(IOptionPanel panel in m_optionPanelsList)
      {
        panel.Save();
      }
      Close();
    }

    /// <summary>
    /// Event handler for Cancel button click 
    /// </summary>
    /// <param name="sender">Cancel Button</param>
    /// <param name="e">Event Args</param>
    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      // Visited pages roll back to their stored values; the button's DialogResult is Cancel.
      foreach(IOptionPanel panel in m_optionPanelsList)
      {
        panel.RestoreValues();
      }
      Close();
    }

    /// <summary>
    /// Event handler for Help button click
    /// </summary>
    /// <param name="sender">Help Button</param>
    /// <param name="e">Event Args</param>
    private void btn_Help_Click(object sender, EventArgs e)
    {
      WorkBench.GetInstance().ShowHelp(this, HelpTopic);
    }

    /// <summary>
    /// Reset image index of nodes recursively
    /// </summary>
    /// <param name="nodes"> All nodes in treeview </param>
    private void ResetImageIndex(TreeNodeCollection nodes)
    {
      foreach(TreeNode node in nodes)
      {
        // Only leaves get their icons reset; folder icons are set by the expand and collapse
        // handlers.
        if(node.Nodes.Count >0 )
        {
          ResetImageIndex(node.Nodes);
        }
        //terminal node
        else
        {
          node.ImageIndex = (int)TreeViewIcons.NO_IMAGE;
          node.SelectedImageIndex = (int)TreeViewIcons.SELECT_ARROW;
        }
      }
    }

    /// <summary>
    /// Returns false and changes nothing if the full path already exists or a middle segment names
    /// an existing node with no children. Names match case-insensitively, and the last segment
    /// becomes the leaf that holds the panel.
    /// </summary>
    public bool AddOptionPanel(string nodePath, IOptionPanel panel)
    {

      string[] nodePaths = nodePath.Split('/');
      int nodePathIndex= 0;
      bool nodeAdded = true;
      TreeNodeCollection childNodes = optionTreeView.Nodes;

      TreeNode currentNode = null;
      // The first pass only checks whether the path can be added.
      while(nodePathIndex < nodePaths.Length)
      {
        currentNode = DoesNodeExist(nodePaths[nodePathIndex],childNodes);
        if(currentNode!= null)
        {
          if(nodePathIndex == nodePaths.Length-1)
          {
            nodeAdded = false;
            break;
          }
          else if (currentNode.Nodes.Count == 0)
          {
            nodeAdded = false;
            break;
          }
          else
          {
            childNodes = currentNode.Nodes;
          }
        }
          // Node doesn't exist so break
        else
        {
          nodeAdded = true;
          break;
        }
        nodePathIndex++;
      }
        
      if(nodeAdded == true)
      {
        nodePathIndex = 0;
        childNodes = optionTreeView.Nodes;
        TreeNode prevNode = null;
        bool nodeExists = true;
        // The second pass reuses existing nodes until a segment is missing, after which nodeExists
        // stays false and each remaining segment is created without searching. Example: with
        // Environment holding General, adding Environment/Fonts reuses Environment and adds Fonts
        // as a leaf; adding Text Editor/Tabs creates the folder Text Editor and the leaf Tabs.
        while(nodePathIndex < nodePaths.Length)
        {
          if(nodeExists == true)
            currentNode = DoesNodeExist(nodePaths[nodePathIndex],childNodes);
          if(currentNode == null)
          {
            nodeExists = false;
            if(nodePathIndex == nodePaths.Length-1)
            {
              TreeNode newNode = CreateChildNode(nodePaths[nodePathIndex],panel);
              if(prevNode != null)
                prevNode.Nodes.Add(newNode);
              else
                optionTreeView.Nodes.Add(newNode);
            }
            else
            {
              TreeNode newNode = CreateParentNode(nodePaths[nodePathIndex]);
              if(prevNode != null)
                prevNode.Nodes.Add(newNode);
              else
                optionTreeView.Nodes.Add(newNode);
              prevNode = newNode;
            }
          }
          else
          {
            childNodes = currentNode.Nodes;
            prevNode = currentNode;
          }
          nodePathIndex++;
        }
      }

      return nodeAdded;
    }

    /// <summary>
    /// A null tag is how BeforeSelect recognises a folder node.
    /// </summary>
    private TreeNode CreateParentNode(string name)
    {
      return new TreeNode(name);
    }

    private TreeNode CreateChildNode(string name, IOptionPanel panel)
    {
      TreeNode node = new TreeNode(name);
      node.Tag = panel;
      return node;
    }

    /// <summary>
    /// Compares lowercased text, so "general" matches "General"; the first match wins.
    /// </summary>
    private TreeNode DoesNodeExist(string nodeName, TreeNodeCollection nodeCollection)
    {
      foreach(TreeNode node in nodeCollection)
      {
        if(node.Text.ToLower() == nodeName.ToLower())
          return node;
      }

      return null;
    }
  }

}

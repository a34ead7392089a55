using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace dirTreeView
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		


		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		// After selecting a node, check to see if it is an empty folder 
		// and if it is fill it with the child folders and files
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{

			// Leave if this isn't an empty folder.
			if (e.Node.Nodes.Count > 0 || e.Node.ImageIndex == 2)
				return;

			// Get the folders and files
			PopulateNode(e.Node);

		}
		//
		// PopulateNode - fills the given node with its child folders and files
		// 
		protected void PopulateNode(TreeNode aNode)
		{

			this.Cursor = Cursors.WaitCursor;

			// The path comes from the node's ancestors, so node text must be exact folder names.
			string nodeDir = BuildDirectoryPath(aNode);

            //Use the DirectoryInfo Class to get the directories and files
            DirectoryInfo folderInfo = new DirectoryInfo(nodeDir);
            
			try
			{
				//Fill the treeView
				for (int i = 0; i < folderInfo.GetDirectories().Length; i++)
				{
					// Folders show image 1 normally and image 0 when selected.
					TreeNode newChild = new TreeNode(folderInfo.GetDirectories()[i].Name, 1, 0);
					aNode.Nodes.Add(newChild);
				}
				//Fill the files
				for (int i = 0; i < folderInfo.GetFiles("*.*").Length; i++)
				{
					// Image index 2 marks a file; AfterSelect checks it so a file node is never
					// populated.
					TreeNode newChild = new TreeNode(folderInfo.GetFiles("*.*")[i].Name, 2, 2);
					aNode.Nodes.Add(newChild);
				}
			}
			catch (UnauthorizedAccessException)
			{
				// A folder the user may not read stays empty.
			}
			catch (DirectoryNotFoundException)
			{
				// So does a folder removed since it was listed.
			}

			//Display the node children
			aNode.Expand();
			this.Cursor = Cursors.Arrow;

		}


		//Build the directory name from the node hierarchy
		protected string BuildDirectoryPath(TreeNode aNode)
		{
			//Take the node text and loop until you reach the root node. Any level whose text
			//does not end with a separator gets one added.
			TreeNode currNode = aNode;
			string nodeDir = "";

			// The root node has no parent, which ends the walk.
			while (currNode != null)
			{

				// Add a separator only when the text lacks one, so a root like "c:" becomes "c:\"
				// and "Windows" beneath it gives "c:\Windows\"; the built path always ends with a
				// separator (a backslash on Windows).
				if (!(currNode.Text[currNode.Text.Length - 1] == Path.DirectorySeparatorChar))
					nodeDir = Path.DirectorySeparatorChar + nodeDir;

				nodeDir = currNode.Text + nodeDir;
				currNode = currNode.Parent;
			}

			return nodeDir;

		}

		private void Form1_Load(object sender, EventArgs e)
		{
			//Populate the given folder
            PopulateNode(this.treeView1.Nodes.Add("c:"));
		}
	}
}

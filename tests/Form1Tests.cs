using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace dirTreeView.Tests
{
	public class Form1Tests
	{
		[DllImport("libc")] static extern int chmod(string path, uint mode);
		[DllImport("libc")] static extern int seteuid(uint euid);

		// Runs in a new temp folder holding c:/a/b/{sub/,deep.txt}, c:/z/ and c:/root.txt, and shows the real Form1.
		static TreeView ShowForm()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(dir, "c:", "a", "b", "sub"));
			Directory.CreateDirectory(Path.Combine(dir, "c:", "z"));
			File.WriteAllText(Path.Combine(dir, "c:", "root.txt"), "");
			File.WriteAllText(Path.Combine(dir, "c:", "a", "b", "deep.txt"), "");
			Directory.SetCurrentDirectory(dir);
			Form1 form = new Form1();
			form.Show();
			return (TreeView)form.Controls[0];
		}

		[Fact]
		public void StartListsRootFoldersThenFiles()
		{
			TreeNode root = Assert.Single(ShowForm().Nodes.Cast<TreeNode>());
			Assert.Equal("c:", root.Text);
			Assert.True(root.IsExpanded);
			TreeNode[] children = root.Nodes.Cast<TreeNode>().ToArray();
			Assert.Equal(3, children.Length);
			Assert.Equal(new[] { "a", "z" }, children.Take(2).Select(n => n.Text).OrderBy(t => t));
			Assert.All(children.Take(2), n => Assert.Equal(new[] { 1, 0 }, new[] { n.ImageIndex, n.SelectedImageIndex }));
			Assert.Equal("root.txt", children[2].Text);
			Assert.Equal(2, children[2].ImageIndex);
		}

		[Fact]
		public void SelectingFolderFillsItAndFileOrFilledFolderAddsNothing()
		{
			TreeView tree = ShowForm();
			TreeNode a = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "a");
			tree.SelectedNode = a;
			TreeNode b = Assert.Single(a.Nodes.Cast<TreeNode>());
			tree.SelectedNode = b;
			Assert.True(b.IsExpanded);
			Assert.Equal(new[] { "sub", "deep.txt" }, b.Nodes.Cast<TreeNode>().Select(n => n.Text));
			tree.SelectedNode = b.Nodes[1];
			Assert.Empty(b.Nodes[1].Nodes);
			tree.SelectedNode = a;
			Assert.Single(a.Nodes);
			// An unreadable folder stays empty and the cursor comes back; root reads all, so the check runs as nobody.
			TreeNode z = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "z");
			chmod(Path.Combine("c:", "z"), 0);
			seteuid(65534);
			try
			{
				tree.SelectedNode = z;
			}
			finally
			{
				seteuid(0);
			}
			Assert.Empty(z.Nodes);
			Assert.Equal(Cursors.Arrow, tree.FindForm().Cursor);
			// So does a folder removed after it was listed.
			Directory.Delete(Path.Combine("c:", "a", "b", "sub"));
			tree.SelectedNode = b.Nodes[0];
			Assert.Empty(b.Nodes[0].Nodes);
		}
	}
}

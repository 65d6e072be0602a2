using System;
using System.IO;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	/// <summary>
	/// A folder and the folders below it; the chosen one is SelectDirectory.
	/// </summary>
	public class UserControlFolderTree : UserControl {

		private TreeView treeView = new TreeView();

		public event EventHandler DirectorySelected;

		public UserControlFolderTree() {
			this.treeView.Dock = DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.AfterSelect += (sender, e) => {
				if (this.DirectorySelected != null)
					this.DirectorySelected(this, EventArgs.Empty);
			};
			this.Controls.Add(this.treeView);
		}

		/// <summary>
		/// Setting it roots the tree at that folder (made when missing) and chooses it.
		/// </summary>
		public string SelectDirectory {
			get {
				return this.treeView.SelectedNode != null ? (string)this.treeView.SelectedNode.Tag : null;
			}
			set {
				Directory.CreateDirectory(value);
				this.treeView.Nodes.Clear();
				TreeNode root = AddNode(this.treeView.Nodes, value);
				root.Text = value;
				root.Expand();
				this.treeView.SelectedNode = root;
			}
		}

		private static TreeNode AddNode(TreeNodeCollection nodes_, string path_) {
			TreeNode node = nodes_.Add(Path.GetFileName(path_));
			node.Tag = path_;
			foreach (string child in Directory.GetDirectories(path_))
				AddNode(node.Nodes, child);
			return node;
		}
	}
}

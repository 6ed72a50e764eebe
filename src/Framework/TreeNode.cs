using System;
using System.Windows.Forms;

namespace Brarovo.UI.Common.Controls.DropDownTreeControl {
	/// <summary>
	/// A node of the drop-down tree, joined to its parent by the parent's id.
	/// </summary>
	public class TreeNode {
		public TreeNode(Guid? id, Guid? parentId, CheckState checkState, string text) {
			this.Id = id;
			this.ParentId = parentId;
			this.CheckState = checkState;
			this.Text = text;
		}

		public Guid? Id { get; private set; }
		public Guid? ParentId { get; private set; }
		public CheckState CheckState { get; private set; }
		public string Text { get; private set; }

		public virtual bool IsGroupNode() {
			return false;
		}
	}
}

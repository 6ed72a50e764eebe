using System;
using System.Windows.Forms;

using Brarovo.Data;
using Brarovo.Framework;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Controls.DropDownTreeControl;
using TreeNode = Brarovo.UI.Common.Controls.DropDownTreeControl.TreeNode;

namespace Brarovo.UI.VideoSpyControl {
	/// <summary>
	/// Узел с информацией о типе события
	/// </summary>
	public class EventTypeNode : TreeNode {
		/// <summary>
		/// Тип события
		/// </summary>
		private readonly EventTypeMetadata eventType;

		/// <summary>
		/// Тип группы 
		/// </summary>
		private readonly EventGroupMetadata groupType;

		/// <summary>
		/// Создает узел группы событий
		/// </summary>
		/// <param name="thisId">Id данного узла</param>
		/// <param name="parentGuid">Id родительского узла</param>
		/// <param name="groupType">Тип группы</param>
		/// <param name="checkState">Состояние чек бокса</param>
		public EventTypeNode(Guid? thisId, Guid? parentGuid, EventGroupMetadata groupType, CheckState checkState)
			: base(thisId, parentGuid, checkState, groupType.Name) {
			// A group node has groupType set and eventType left null; IsGroupNode relies on this.
			this.groupType = groupType;
		}
	
		/// <summary>
		/// Создает узел типа события
		/// </summary>
		/// <param name="parentNode">Родительский узел</param>
		/// <param name="eventType">Тип события</param>
		/// <param name="checkState">Состояние чек бокса</param>
		public EventTypeNode(TreeNode parentNode, EventTypeMetadata eventType, CheckState checkState)
			: base(Guid.NewGuid(), parentNode.Id, checkState, eventType.Name) {
			this.eventType = eventType;
		}
		
		public override bool IsGroupNode() {
			return groupType != null;
		}

		/// <summary>
		/// Тип события
		/// </summary>
		public EventTypeMetadata EventType {
			get {
				return eventType;
			}
		}

		/// <summary>
		/// Тип группы 
		/// </summary>
		public EventGroupMetadata GroupType {
			get {
				return groupType;
			}
		}
	}
}

using System;
using System.Windows.Forms;

namespace Brarovo.UI.Common {
	public static class GuiUtil {
		public static void ShowInfoMessage(IWin32Window owner, String text) {
			MessageBox.Show(owner, text, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	/// <summary>
	/// A period of dates that the journal can show.
	/// </summary>
	public class DatePeriod {
		public static readonly DatePeriod CurrentDay = new DatePeriod("Current day");
		public static readonly DatePeriod CurrentMonth = new DatePeriod("Current month");
		public static readonly DatePeriod CurrentYear = new DatePeriod("Current year");
		public static readonly DatePeriod LastDay = new DatePeriod("Last day");
		public static readonly DatePeriod LastWeek = new DatePeriod("Last week");
		public static readonly DatePeriod LastMonth = new DatePeriod("Last month");
		public static readonly DatePeriod Custom = new DatePeriod("Custom");

		private readonly String name;

		private DatePeriod(String name) {
			this.name = name;
		}

		public override string ToString() {
			return this.name;
		}
	}
}

namespace Brarovo.UI.Common.Controls {
	/// <summary>
	/// Creates and edits the entities of a list.
	/// </summary>
	public interface IEntityEditFactory<T> {
		T MakeNewEntity(string name);
		void ShowEntityEditor(T entity);
	}
}

namespace Brarovo.UI.VideoUtils {
	/// <summary>
	/// Describes an event for the video views.
	/// </summary>
	public interface IEventHelper {
	}
}

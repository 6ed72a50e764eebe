/*
 * Adds a text edit whose settings object is BrarovoTextEditProperties, which it supplies through
 * the CreateProperties override that the TextEdit constructor calls. DataType and
 * AllowNegativNumber on the edit are forwarded to those settings. In Integer mode, each text
 * change is filtered before the base handler runs.
 */
using System;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Brarovo.Framework.UI.Common {
	public enum DataType {
		Integer,
		String
	}

	public class BrarovoTextEditProperties : TextEditProperties {
		public BrarovoTextEditProperties(TextEdit owner) : base(owner) {
		}

		public DataType DataType { get; set; }
		public bool AllowNegativNumber { get; set; }
		public bool ClearValueOnProprtiesChange { get; set; }
		public String ErrorCaption { get; set; }
		public String ErrorMessage { get; set; }
		public decimal MaxDecimalValue { get; set; }
		public decimal MinDecimalValue { get; set; }
		public bool SelectAllOnEnter { get; set; }
	}

	/// <summary>
	/// A text edit for a value of its DataType: with Integer it keeps digits only, and a leading
	/// minus sign when AllowNegativNumber.
	/// </summary>
	public class BrarovoTextEdit : TextEdit {
		protected override TextEditProperties CreateProperties() {
			return new BrarovoTextEditProperties(this);
		}

		public new BrarovoTextEditProperties Properties {
			// The cast holds because CreateProperties, called from the base constructor, returns
			// this type.
			get { return (BrarovoTextEditProperties)base.Properties; }
		}

		public DataType DataType {
			get { return this.Properties.DataType; }
			set { this.Properties.DataType = value; }
		}

		public bool AllowNegativNumber {
			get { return this.Properties.AllowNegativNumber; }
			set { this.Properties.AllowNegativNumber = value; }
		}

		/// <summary>
		/// These four are kept on the edit itself, apart from the same-named values on Properties.
		/// </summary>
		public DefaultBoolean AllowNullInput { get; set; }
		public decimal MaxDecimalValue { get; set; }
		public decimal MinDecimalValue { get; set; }
		public bool SelectAllOnEnter { get; set; }

		protected override void OnTextChanged(EventArgs e) {
			if (this.DataType == DataType.Integer) {
				// Keeps digits, plus a minus sign only at index 0 when negatives are allowed; for
				// example, "1a-2" becomes "12".
				var text = new String(this.Text.Where((c, i) => Char.IsDigit(c) || (c == '-' && i == 0 && this.AllowNegativNumber)).ToArray());
				if (text != this.Text) {
					// Setting Text raises this handler again. The filtered text then passes
					// unchanged and reaches the base call, so the base handler never sees
					// unfiltered text. The caret moves to the end.
					this.Text = text;
					this.SelectionStart = text.Length;
					return;
				}
			}
			base.OnTextChanged(e);
		}
	}
}

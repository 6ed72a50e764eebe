// Stand-in for the DevExpress editors, which can't be had here: the few editors and settings that
// PresetEditor, its designer and BrarovoTextEdit use, built on the matching Windows Forms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils {
	public enum DefaultBoolean {
		True,
		False,
		Default
	}
}

namespace DevExpress.XtraEditors.Controls {
	public enum ButtonPredefines {
		Combo
	}

	public enum TextEditStyles {
		Standard,
		HideTextEditor
	}

	/// <summary>
	/// A button of an editor; the combo box draws its drop-down button itself.
	/// </summary>
	public class EditorButton {
		public EditorButton(ButtonPredefines kind) {
		}
	}
}

namespace DevExpress.XtraEditors.Mask {
	public enum MaskType {
		None
	}

	public enum AutoCompleteType {
		None
	}

	public class MaskProperties {
		public String EditMask { get; set; }
		public MaskType MaskType { get; set; }
		public AutoCompleteType AutoComplete { get; set; }
	}
}

namespace DevExpress.XtraEditors {
	public class XtraForm : Form {
	}

	public class SimpleButton : Button {
	}

	public class LabelControl : Label {
	}

	public class AppearanceOptions {
		public bool UseBackColor { get; set; }
	}

	public class Appearance {
		public Color BackColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}

	/// <summary>
	/// The settings of a TextEdit; EndInit hands them to the edit box.
	/// </summary>
	public class TextEditProperties : ISupportInitialize {
		private readonly TextEdit owner;

		public TextEditProperties(TextEdit owner) {
			this.owner = owner;
		}

		public Appearance Appearance { get; } = new Appearance();
		public MaskProperties Mask { get; } = new MaskProperties();
		public int MaxLength { get; set; }

		public void BeginInit() {
		}

		public void EndInit() {
			if (this.MaxLength > 0) {
				this.owner.MaxLength = this.MaxLength;
			}
			this.owner.ApplyAppearance();
		}
	}

	public class TextEdit : TextBox {
		public TextEdit() {
			this.Properties = this.CreateProperties();
		}

		protected virtual TextEditProperties CreateProperties() {
			return new TextEditProperties(this);
		}

		public TextEditProperties Properties { get; private set; }
		public bool EnterMoveNextControl { get; set; }

		/// <summary>
		/// The appearance's back color shows while the edit is enabled; a disabled edit looks disabled.
		/// </summary>
		internal void ApplyAppearance() {
			var appearance = this.Properties.Appearance;
			this.BackColor = appearance.Options.UseBackColor && this.Enabled ? appearance.BackColor : Color.Empty;
		}

		protected override void OnEnabledChanged(EventArgs e) {
			this.ApplyAppearance();
			base.OnEnabledChanged(e);
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			if (this.EnterMoveNextControl && e.KeyCode == Keys.Enter) {
				e.Handled = true;
				this.Parent.SelectNextControl(this, true, true, true, true);
			}
			base.OnKeyDown(e);
		}
	}

	public class ComboBoxItems {
		private readonly ComboBox owner;

		public ComboBoxItems(ComboBox owner) {
			this.owner = owner;
		}

		public void AddRange(ICollection items) {
			foreach (var item in items) {
				this.owner.Items.Add(item);
			}
		}
	}

	public class ComboBoxProperties : ISupportInitialize {
		private readonly ComboBox owner;
		private TextEditStyles textEditStyle;

		public ComboBoxProperties(ComboBox owner) {
			this.owner = owner;
			this.Items = new ComboBoxItems(owner);
		}

		public ComboBoxItems Items { get; private set; }
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();

		/// <summary>
		/// HideTextEditor lets the user pick from the list only.
		/// </summary>
		public TextEditStyles TextEditStyle {
			get { return this.textEditStyle; }
			set {
				this.textEditStyle = value;
				this.owner.DropDownStyle = value == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		public void BeginInit() {
		}

		public void EndInit() {
		}
	}

	public class ComboBoxEdit : ComboBox {
		public ComboBoxEdit() {
			this.Properties = new ComboBoxProperties(this);
		}

		public ComboBoxProperties Properties { get; private set; }

		/// <summary>
		/// The selected item.
		/// </summary>
		public Object EditValue {
			get { return this.SelectedItem; }
			set { this.SelectedItem = value; }
		}
	}
}

namespace Brarovo.UI.VideoSpyControl {
	partial class PresetEditor {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetEditor));
			this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
			this.sbOk = new DevExpress.XtraEditors.SimpleButton();
			this.labelName = new DevExpress.XtraEditors.LabelControl();
			this.checkBoxDefault = new System.Windows.Forms.CheckBox();
			this.checkBoxFilters = new System.Windows.Forms.CheckBox();
			this.checkBoxDate = new System.Windows.Forms.CheckBox();
			this.checkBoxEvents = new System.Windows.Forms.CheckBox();
			this.comboBoxPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupBoxTime = new System.Windows.Forms.GroupBox();
			this.textTime = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
			this.labelMinutes = new DevExpress.XtraEditors.LabelControl();
			this.textBoxName = new Brarovo.Framework.UI.Common.BrarovoTextEdit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxPeriod.Properties)).BeginInit();
			this.groupBoxTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
			this.SuspendLayout();

			resources.ApplyResources(this.sbCancel, "sbCancel");
			this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sbCancel.Name = "sbCancel";

			resources.ApplyResources(this.sbOk, "sbOk");
			this.sbOk.Name = "sbOk";
			this.sbOk.Click += new System.EventHandler(this.sbOk_Click);

			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";

			resources.ApplyResources(this.checkBoxDefault, "checkBoxDefault");
			this.checkBoxDefault.Name = "checkBoxDefault";
			this.checkBoxDefault.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.checkBoxFilters, "checkBoxFilters");
			this.checkBoxFilters.Name = "checkBoxFilters";
			this.checkBoxFilters.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.checkBoxDate, "checkBoxDate");
			this.checkBoxDate.Name = "checkBoxDate";
			this.checkBoxDate.UseVisualStyleBackColor = true;
			this.checkBoxDate.CheckedChanged += new System.EventHandler(this.checkBoxDate_CheckedChanged);

			resources.ApplyResources(this.checkBoxEvents, "checkBoxEvents");
			this.checkBoxEvents.Checked = true;
			this.checkBoxEvents.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEvents.Name = "checkBoxEvents";
			this.checkBoxEvents.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.comboBoxPeriod, "comboBoxPeriod");
			this.comboBoxPeriod.Name = "comboBoxPeriod";
			this.comboBoxPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPeriod.Properties.Buttons"))))});
			this.comboBoxPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

			this.groupBoxTime.Controls.Add(this.textTime);
			this.groupBoxTime.Controls.Add(this.labelMinutes);
			this.groupBoxTime.Controls.Add(this.comboBoxPeriod);
			resources.ApplyResources(this.groupBoxTime, "groupBoxTime");
			this.groupBoxTime.Name = "groupBoxTime";
			this.groupBoxTime.TabStop = false;

			this.textTime.AllowNegativNumber = false;
			this.textTime.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.textTime.DataType = Brarovo.Framework.UI.Common.DataType.Integer;
			resources.ApplyResources(this.textTime, "textTime");
			this.textTime.EnterMoveNextControl = true;
			this.textTime.MaxDecimalValue = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.textTime.MinDecimalValue = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
			this.textTime.Name = "textTime";
			this.textTime.Properties.AllowNegativNumber = false;
			this.textTime.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.textTime.Properties.Appearance.Options.UseBackColor = true;
			this.textTime.Properties.ClearValueOnProprtiesChange = false;
			this.textTime.Properties.DataType = Brarovo.Framework.UI.Common.DataType.Integer;
			this.textTime.Properties.ErrorCaption = resources.GetString("textTime.Properties.ErrorCaption");
			this.textTime.Properties.ErrorMessage = resources.GetString("textTime.Properties.ErrorMessage");
			this.textTime.Properties.Mask.EditMask = resources.GetString("textTime.Properties.Mask.EditMask");
			this.textTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textTime.Properties.Mask.MaskType")));
			this.textTime.Properties.MaxDecimalValue = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.textTime.Properties.MaxLength = 100;
			this.textTime.Properties.MinDecimalValue = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
			this.textTime.Properties.SelectAllOnEnter = true;
			this.textTime.SelectAllOnEnter = true;

			resources.ApplyResources(this.labelMinutes, "labelMinutes");
			this.labelMinutes.Name = "labelMinutes";

			this.textBoxName.AllowNegativNumber = true;
			this.textBoxName.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.textBoxName.DataType = Brarovo.Framework.UI.Common.DataType.String;
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.EnterMoveNextControl = true;
			this.textBoxName.MaxDecimalValue = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.textBoxName.MinDecimalValue = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Properties.AllowNegativNumber = true;
			this.textBoxName.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.textBoxName.Properties.Appearance.Options.UseBackColor = true;
			this.textBoxName.Properties.ClearValueOnProprtiesChange = false;
			this.textBoxName.Properties.DataType = Brarovo.Framework.UI.Common.DataType.String;
			this.textBoxName.Properties.ErrorCaption = resources.GetString("textBoxName.Properties.ErrorCaption");
			this.textBoxName.Properties.ErrorMessage = resources.GetString("textBoxName.Properties.ErrorMessage");
			this.textBoxName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxName.Properties.Mask.AutoComplete")));
			this.textBoxName.Properties.MaxDecimalValue = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.textBoxName.Properties.MaxLength = 100;
			this.textBoxName.Properties.MinDecimalValue = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
			this.textBoxName.Properties.SelectAllOnEnter = true;
			this.textBoxName.SelectAllOnEnter = true;

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.groupBoxTime);
			this.Controls.Add(this.checkBoxEvents);
			this.Controls.Add(this.checkBoxDate);
			this.Controls.Add(this.checkBoxFilters);
			this.Controls.Add(this.checkBoxDefault);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.sbCancel);
			this.Controls.Add(this.sbOk);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PresetEditor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.comboBoxPeriod.Properties)).EndInit();
			this.groupBoxTime.ResumeLayout(false);
			this.groupBoxTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.SimpleButton sbCancel;
		private DevExpress.XtraEditors.SimpleButton sbOk;
		private DevExpress.XtraEditors.LabelControl labelName;
		private System.Windows.Forms.CheckBox checkBoxDefault;
		private System.Windows.Forms.CheckBox checkBoxFilters;
		private System.Windows.Forms.CheckBox checkBoxDate;
		private System.Windows.Forms.CheckBox checkBoxEvents;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxPeriod;
		private System.Windows.Forms.GroupBox groupBoxTime;
		private DevExpress.XtraEditors.LabelControl labelMinutes;
		private Brarovo.Framework.UI.Common.BrarovoTextEdit textTime;
		private Brarovo.Framework.UI.Common.BrarovoTextEdit textBoxName;
	}
}

/*
 * Shows a dark-themed dialog for choosing an import action; the caller reads DialogResult and the
 * public fields after ShowDialog returns. Run closes with OK and copies the three check boxes into
 * fields. Edit and Properties close with Yes and each sets its request flag.
 */
using Dark.Net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable

namespace DaldaLin
{
    public class DlgImportMenu : Form
    {
        /// <summary>
        /// Edit and Properties both return DialogResult.Yes, so these two flags are the only way to
        /// tell which one closed the dialog.
        /// </summary>
        public bool req_edit = false;
        public bool req_properties = false;
        public bool import_passed = false;
        public bool dont_import_failed = false;
        public bool clear_pass_fail_flag = false;

        private IContainer components = null;
        private Button buttonRunImport;
        private Button buttonCancel;
        private Button buttonEdit;
        private Button buttonSettingProperties;
        private CheckBox checkBoxPass;
        private CheckBox checkBoxFail;
        private CheckBox checkBoxClearFlag;

        public DlgImportMenu()
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            InitializeComponent();
        }

        private void DlgImportMenu_Load(object sender, EventArgs e)
        {

        }

        private void buttonRunImport_Click(object sender, EventArgs e)
        {
            // The check boxes are read only here, so after Cancel, Edit or Properties these fields
            // keep their earlier values.
            import_passed = checkBoxPass.Checked;
            dont_import_failed = checkBoxFail.Checked;
            clear_pass_fail_flag = checkBoxClearFlag.Checked;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            req_edit = true;
        }

        private void buttonSettingProperties_Click(object sender, EventArgs e)
        {
            req_properties = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonRunImport = new Button();
            this.buttonCancel = new Button();
            this.buttonEdit = new Button();
            this.buttonSettingProperties = new Button();
            this.checkBoxPass = new CheckBox();
            this.checkBoxFail = new CheckBox();
            this.checkBoxClearFlag = new CheckBox();
            this.SuspendLayout();
            // 
            // buttonRunImport
            // 
            this.buttonRunImport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonRunImport.DialogResult = DialogResult.OK;
            this.buttonRunImport.FlatStyle = FlatStyle.Flat;
            this.buttonRunImport.Location = new Point(181, 119);
            this.buttonRunImport.Name = "buttonRunImport";
            this.buttonRunImport.Size = new Size(99, 23);
            this.buttonRunImport.TabIndex = 2;
            this.buttonRunImport.Text = "インポート実行";
            this.buttonRunImport.UseVisualStyleBackColor = true;
            this.buttonRunImport.Click += new EventHandler(this.buttonRunImport_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Location = new Point(286, 119);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonEdit
            // 
            this.buttonEdit.DialogResult = DialogResult.Yes;
            this.buttonEdit.FlatStyle = FlatStyle.Flat;
            this.buttonEdit.Location = new Point(12, 12);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(105, 23);
            this.buttonEdit.TabIndex = 4;
            this.buttonEdit.Text = "編集";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonSettingProperties
            // 
            this.buttonSettingProperties.DialogResult = DialogResult.Yes;
            this.buttonSettingProperties.FlatStyle = FlatStyle.Flat;
            this.buttonSettingProperties.Location = new Point(127, 12);
            this.buttonSettingProperties.Name = "buttonSettingProperties";
            this.buttonSettingProperties.Size = new Size(105, 23);
            this.buttonSettingProperties.TabIndex = 5;
            this.buttonSettingProperties.Text = "付加情報設定";
            this.buttonSettingProperties.UseVisualStyleBackColor = true;
            this.buttonSettingProperties.Click += new EventHandler(this.buttonSettingProperties_Click);
            // 
            // checkBoxPass
            // 
            this.checkBoxPass.AutoSize = true;
            this.checkBoxPass.Location = new Point(12, 44);
            this.checkBoxPass.Name = "checkBoxPass";
            this.checkBoxPass.Size = new Size(237, 16);
            this.checkBoxPass.TabIndex = 6;
            this.checkBoxPass.Text = "Pass をセットしたイメージのみをインポートする";
            this.checkBoxPass.UseVisualStyleBackColor = true;
            // 
            // checkBoxFail
            // 
            this.checkBoxFail.AutoSize = true;
            this.checkBoxFail.Location = new Point(12, 66);
            this.checkBoxFail.Name = "checkBoxFail";
            this.checkBoxFail.Size = new Size(220, 16);
            this.checkBoxFail.TabIndex = 6;
            this.checkBoxFail.Text = "Fail をセットしたイメージをインポートしない";
            this.checkBoxFail.UseVisualStyleBackColor = true;
            // 
            // checkBoxClearFlag
            // 
            this.checkBoxClearFlag.AutoSize = true;
            this.checkBoxClearFlag.Location = new Point(12, 88);
            this.checkBoxClearFlag.Name = "checkBoxClearFlag";
            this.checkBoxClearFlag.Size = new Size(230, 16);
            this.checkBoxClearFlag.TabIndex = 7;
            this.checkBoxClearFlag.Text = "Pass / Fail フラグをインポート時にクリアする";
            this.checkBoxClearFlag.UseVisualStyleBackColor = true;
            // 
            // DlgImportMenu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(32, 32, 32);
            this.ClientSize = new Size(373, 154);
            this.Controls.Add(this.checkBoxClearFlag);
            this.Controls.Add(this.checkBoxFail);
            this.Controls.Add(this.checkBoxPass);
            this.Controls.Add(this.buttonSettingProperties);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRunImport);
            this.ForeColor = Color.FromArgb(224, 224, 224);
            this.Name = "DlgImportMenu";
            this.ShowIcon = false;
            this.Text = "インポートメニュー";
            this.Load += new EventHandler(this.DlgImportMenu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

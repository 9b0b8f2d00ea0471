namespace RememberMe
{
    partial class SettingsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Save = new System.Windows.Forms.Button();
            this.Cancle = new System.Windows.Forms.Button();
            this.CommonSettings = new System.Windows.Forms.GroupBox();
            this.AutoDelete = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.StartWithWindows = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ShowMessageDialog = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SettingsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SoundRepeat = new System.Windows.Forms.ComboBox();
            this.SoundFileSelect = new System.Windows.Forms.ComboBox();
            this.SoundActived = new System.Windows.Forms.CheckBox();
            this.MessageDialogInForeground = new System.Windows.Forms.ComboBox();
            this.CommonSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(139, 287);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(78, 23);
            this.Save.TabIndex = 2;
            this.Save.Text = "Übernehmen";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Cancle
            // 
            this.Cancle.Location = new System.Drawing.Point(231, 287);
            this.Cancle.Name = "Cancle";
            this.Cancle.Size = new System.Drawing.Size(78, 23);
            this.Cancle.TabIndex = 3;
            this.Cancle.Text = "Abbrechen";
            this.Cancle.UseVisualStyleBackColor = true;
            this.Cancle.Click += new System.EventHandler(this.Cancle_Click);
            // 
            // CommonSettings
            // 
            this.CommonSettings.Controls.Add(this.AutoDelete);
            this.CommonSettings.Controls.Add(this.label4);
            this.CommonSettings.Controls.Add(this.label3);
            this.CommonSettings.Controls.Add(this.StartWithWindows);
            this.CommonSettings.Location = new System.Drawing.Point(12, 12);
            this.CommonSettings.Name = "CommonSettings";
            this.CommonSettings.Size = new System.Drawing.Size(297, 87);
            this.CommonSettings.TabIndex = 4;
            this.CommonSettings.TabStop = false;
            this.CommonSettings.Text = "Allgemein";
            // 
            // AutoDelete
            // 
            this.AutoDelete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AutoDelete.FormattingEnabled = true;
            this.AutoDelete.Items.AddRange(new object[] {
            "Ja",
            "Nein"});
            this.AutoDelete.Location = new System.Drawing.Point(158, 48);
            this.AutoDelete.Name = "AutoDelete";
            this.AutoDelete.Size = new System.Drawing.Size(128, 21);
            this.AutoDelete.TabIndex = 1;
            this.SettingsToolTip.SetToolTip(this.AutoDelete, "Sollen Einträge nach der Benachrichtigung gelöscht werden...");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Einträge Automatisch löschen:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Mit Windows starten:";
            // 
            // StartWithWindows
            // 
            this.StartWithWindows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartWithWindows.FormattingEnabled = true;
            this.StartWithWindows.Items.AddRange(new object[] {
            "Ja",
            "Nein"});
            this.StartWithWindows.Location = new System.Drawing.Point(158, 19);
            this.StartWithWindows.Name = "StartWithWindows";
            this.StartWithWindows.Size = new System.Drawing.Size(128, 21);
            this.StartWithWindows.TabIndex = 0;
            this.SettingsToolTip.SetToolTip(this.StartWithWindows, "Soll das Programm mit Windows startet oder nicht...");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.MessageDialogInForeground);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ShowMessageDialog);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 105);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 87);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Darstellung";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Fenster im Vordergrund:";
            // 
            // ShowMessageDialog
            // 
            this.ShowMessageDialog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ShowMessageDialog.FormattingEnabled = true;
            this.ShowMessageDialog.Items.AddRange(new object[] {
            "Nachrichten Fenster",
            "Ballon Tipp"});
            this.ShowMessageDialog.Location = new System.Drawing.Point(158, 19);
            this.ShowMessageDialog.Name = "ShowMessageDialog";
            this.ShowMessageDialog.Size = new System.Drawing.Size(128, 21);
            this.ShowMessageDialog.TabIndex = 2;
            this.ShowMessageDialog.SelectedIndexChanged += new System.EventHandler(this.ShowMessageDialog_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Benachrichten über:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.SoundRepeat);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.SoundFileSelect);
            this.groupBox2.Controls.Add(this.SoundActived);
            this.groupBox2.Location = new System.Drawing.Point(12, 198);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 83);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sound aktivieren";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Sound wiederholen:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Sound-Datei:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "MP3 (*.mp3)|*.mp3|Wave (*.wav)|*.wav|Windows Media Audio (*.wma)|*.wma";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // SoundRepeat
            // 
            this.SoundRepeat.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::RememberMe.Properties.Settings.Default, "PlaySound", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SoundRepeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SoundRepeat.Enabled = global::RememberMe.Properties.Settings.Default.PlaySound;
            this.SoundRepeat.FormattingEnabled = true;
            this.SoundRepeat.Items.AddRange(new object[] {
            "Ja",
            "Nein"});
            this.SoundRepeat.Location = new System.Drawing.Point(158, 47);
            this.SoundRepeat.Name = "SoundRepeat";
            this.SoundRepeat.Size = new System.Drawing.Size(128, 21);
            this.SoundRepeat.TabIndex = 6;
            this.SettingsToolTip.SetToolTip(this.SoundRepeat, "Soll der Sound wiederholt werden bis das Fenster geschlossen wurde...");
            // 
            // SoundFileSelect
            // 
            this.SoundFileSelect.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::RememberMe.Properties.Settings.Default, "PlaySound", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SoundFileSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SoundFileSelect.Enabled = global::RememberMe.Properties.Settings.Default.PlaySound;
            this.SoundFileSelect.Items.AddRange(new object[] {
            "Default",
            "Eigener"});
            this.SoundFileSelect.Location = new System.Drawing.Point(158, 19);
            this.SoundFileSelect.Name = "SoundFileSelect";
            this.SoundFileSelect.Size = new System.Drawing.Size(128, 21);
            this.SoundFileSelect.TabIndex = 5;
            this.SoundFileSelect.SelectedIndexChanged += new System.EventHandler(this.SoundFileSelect_SelectedIndexChanged);
            // 
            // SoundActived
            // 
            this.SoundActived.AutoSize = true;
            this.SoundActived.Checked = global::RememberMe.Properties.Settings.Default.PlaySound;
            this.SoundActived.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::RememberMe.Properties.Settings.Default, "PlaySound", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SoundActived.Location = new System.Drawing.Point(95, 0);
            this.SoundActived.Name = "SoundActived";
            this.SoundActived.Size = new System.Drawing.Size(15, 14);
            this.SoundActived.TabIndex = 4;
            this.SettingsToolTip.SetToolTip(this.SoundActived, "Sound bei benachrichtigung aktivieren...");
            this.SoundActived.UseVisualStyleBackColor = true;
            // 
            // MessageDialogInForeground
            // 
            this.MessageDialogInForeground.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MessageDialogInForeground.Enabled = global::RememberMe.Properties.Settings.Default.ShowMessageDialog;
            this.MessageDialogInForeground.FormattingEnabled = true;
            this.MessageDialogInForeground.Items.AddRange(new object[] {
            "Ja",
            "Nein"});
            this.MessageDialogInForeground.Location = new System.Drawing.Point(158, 46);
            this.MessageDialogInForeground.Name = "MessageDialogInForeground";
            this.MessageDialogInForeground.Size = new System.Drawing.Size(128, 21);
            this.MessageDialogInForeground.TabIndex = 3;
            this.SettingsToolTip.SetToolTip(this.MessageDialogInForeground, "Soll das Fenster bei der Benachrichtigung im Vordergrund angezeigt werden...");
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 320);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CommonSettings);
            this.Controls.Add(this.Cancle);
            this.Controls.Add(this.Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.CommonSettings.ResumeLayout(false);
            this.CommonSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Button Cancle;
        private System.Windows.Forms.GroupBox CommonSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox SoundActived;
        private System.Windows.Forms.ComboBox SoundFileSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ShowMessageDialog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox AutoDelete;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox StartWithWindows;
        private System.Windows.Forms.ComboBox MessageDialogInForeground;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox SoundRepeat;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip SettingsToolTip;
        private RememberMe.Properties.Settings mySettings;

    }
}

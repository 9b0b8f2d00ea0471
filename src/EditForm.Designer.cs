namespace RememberMe
{
    partial class EditForm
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
            this.label3 = new System.Windows.Forms.Label();
            this.tBEditName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEditTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEditDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.rTBEditMessage = new System.Windows.Forms.RichTextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Bezeichnung:";
            // 
            // tBEditName
            // 
            this.tBEditName.Location = new System.Drawing.Point(84, 12);
            this.tBEditName.MaxLength = 19;
            this.tBEditName.Name = "tBEditName";
            this.tBEditName.Size = new System.Drawing.Size(122, 20);
            this.tBEditName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Zeit:";
            // 
            // dtpEditTime
            // 
            this.dtpEditTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEditTime.Location = new System.Drawing.Point(84, 38);
            this.dtpEditTime.Name = "dtpEditTime";
            this.dtpEditTime.ShowUpDown = true;
            this.dtpEditTime.Size = new System.Drawing.Size(122, 20);
            this.dtpEditTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Datum:";
            // 
            // dtpEditDate
            // 
            this.dtpEditDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEditDate.Location = new System.Drawing.Point(84, 64);
            this.dtpEditDate.Name = "dtpEditDate";
            this.dtpEditDate.Size = new System.Drawing.Size(122, 20);
            this.dtpEditDate.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Meldung:";
            // 
            // rTBEditMessage
            // 
            this.rTBEditMessage.Location = new System.Drawing.Point(9, 109);
            this.rTBEditMessage.MaxLength = 245;
            this.rTBEditMessage.Name = "rTBEditMessage";
            this.rTBEditMessage.Size = new System.Drawing.Size(197, 117);
            this.rTBEditMessage.TabIndex = 3;
            this.rTBEditMessage.Text = "";
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(9, 232);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(95, 23);
            this.bOK.TabIndex = 4;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(111, 232);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(95, 23);
            this.bCancel.TabIndex = 5;
            this.bCancel.Text = "Abbrechen";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(215, 265);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.rTBEditMessage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpEditDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpEditTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBEditName);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Erinnerung ändern";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBEditName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEditTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEditDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox rTBEditMessage;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}

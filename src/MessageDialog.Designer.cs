namespace RememberMe
{
    partial class MessageDialog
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
            this.tBMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpPostponeTime = new System.Windows.Forms.DateTimePicker();
            this.bPostpone = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tBMessage
            // 
            this.tBMessage.BackColor = System.Drawing.Color.White;
            this.tBMessage.Location = new System.Drawing.Point(12, 12);
            this.tBMessage.Multiline = true;
            this.tBMessage.Name = "tBMessage";
            this.tBMessage.ReadOnly = true;
            this.tBMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBMessage.Size = new System.Drawing.Size(260, 100);
            this.tBMessage.TabIndex = 0;
            this.tBMessage.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Verschieben auf:";
            // 
            // dtpPostponeTime
            // 
            this.dtpPostponeTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpPostponeTime.Location = new System.Drawing.Point(106, 120);
            this.dtpPostponeTime.Name = "dtpPostponeTime";
            this.dtpPostponeTime.ShowUpDown = true;
            this.dtpPostponeTime.Size = new System.Drawing.Size(84, 20);
            this.dtpPostponeTime.TabIndex = 2;
            // 
            // bPostpone
            // 
            this.bPostpone.Location = new System.Drawing.Point(196, 118);
            this.bPostpone.Name = "bPostpone";
            this.bPostpone.Size = new System.Drawing.Size(76, 23);
            this.bPostpone.TabIndex = 3;
            this.bPostpone.Text = "Verschieben";
            this.bPostpone.UseVisualStyleBackColor = true;
            this.bPostpone.Click += new System.EventHandler(this.bPostpone_Click);
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(196, 147);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(76, 23);
            this.bOK.TabIndex = 4;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // MessageDialog
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 182);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bPostpone);
            this.Controls.Add(this.dtpPostponeTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tBMessage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpPostponeTime;
        private System.Windows.Forms.Button bPostpone;
        private System.Windows.Forms.Button bOK;
    }
}

namespace DragRace
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FormListaStartuse
    {
        private IContainer components;

        private CheckBox checkBoxFitues;

        private Button buttonRuaj;

        private Button buttonCancel;

        private Label label6;

        private TextBox textBoxRaundi;

        private Label label5;

        private TextBox textBoxTT;

        private Label label4;

        private Label label3;

        private ComboBox comboBoxKlasat;

        private Label label1;

        private TextBox textBoxNr;

        private ComboBox comboBoxDivisioni;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormListaStartuse));
            this.checkBoxFitues = new CheckBox();
            this.buttonRuaj = new Button();
            this.buttonCancel = new Button();
            this.label6 = new Label();
            this.textBoxRaundi = new TextBox();
            this.label5 = new Label();
            this.textBoxTT = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.comboBoxKlasat = new ComboBox();
            this.label1 = new Label();
            this.textBoxNr = new TextBox();
            this.comboBoxDivisioni = new ComboBox();
            base.SuspendLayout();
            this.checkBoxFitues.AutoSize = true;
            this.checkBoxFitues.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.checkBoxFitues.ForeColor = Color.FromArgb(0, 0, 192);
            this.checkBoxFitues.Location = new Point(136, 194);
            this.checkBoxFitues.Name = "checkBoxFitues";
            this.checkBoxFitues.Size = new Size(72, 21);
            this.checkBoxFitues.TabIndex = 5;
            this.checkBoxFitues.Text = "Winner";
            this.checkBoxFitues.UseVisualStyleBackColor = true;
            this.buttonRuaj.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonRuaj.ForeColor = Color.FromArgb(0, 0, 192);
            this.buttonRuaj.Location = new Point(223, 221);
            this.buttonRuaj.Name = "buttonRuaj";
            this.buttonRuaj.Size = new Size(135, 40);
            this.buttonRuaj.TabIndex = 6;
            this.buttonRuaj.Text = "&Save";
            this.buttonRuaj.UseVisualStyleBackColor = true;
            this.buttonRuaj.Click += new EventHandler(this.buttonRuaj_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonCancel.ForeColor = Color.FromArgb(0, 0, 192);
            this.buttonCancel.Location = new Point(82, 221);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(135, 40);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.label6.ForeColor = Color.FromArgb(0, 0, 192);
            this.label6.Location = new Point(26, 169);
            this.label6.Name = "label6";
            this.label6.Size = new Size(52, 17);
            this.label6.TabIndex = 130;
            this.label6.Text = "Round:";
            this.textBoxRaundi.Font = new Font("Segoe UI", 9.75f);
            this.textBoxRaundi.Location = new Point(136, 163);
            this.textBoxRaundi.Name = "textBoxRaundi";
            this.textBoxRaundi.Size = new Size(88, 25);
            this.textBoxRaundi.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.label5.ForeColor = Color.FromArgb(0, 0, 192);
            this.label5.Location = new Point(28, 135);
            this.label5.Name = "label5";
            this.label5.Size = new Size(28, 17);
            this.label5.TabIndex = 129;
            this.label5.Text = "TT:";
            this.textBoxTT.Font = new Font("Segoe UI", 9.75f);
            this.textBoxTT.Location = new Point(136, 132);
            this.textBoxTT.Name = "textBoxTT";
            this.textBoxTT.Size = new Size(203, 25);
            this.textBoxTT.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.label4.ForeColor = Color.FromArgb(0, 0, 192);
            this.label4.Location = new Point(26, 64);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 17);
            this.label4.TabIndex = 128;
            this.label4.Text = "Division:";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.label3.ForeColor = Color.FromArgb(0, 0, 192);
            this.label3.Location = new Point(28, 98);
            this.label3.Name = "label3";
            this.label3.Size = new Size(43, 17);
            this.label3.TabIndex = 127;
            this.label3.Text = "Class:";
            this.comboBoxKlasat.Font = new Font("Segoe UI", 9.75f);
            this.comboBoxKlasat.FormattingEnabled = true;
            this.comboBoxKlasat.Location = new Point(136, 95);
            this.comboBoxKlasat.Name = "comboBoxKlasat";
            this.comboBoxKlasat.Size = new Size(203, 25);
            this.comboBoxKlasat.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(0, 0, 192);
            this.label1.Location = new Point(26, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 17);
            this.label1.TabIndex = 126;
            this.label1.Text = "Number:";
            this.textBoxNr.Font = new Font("Segoe UI", 9.75f);
            this.textBoxNr.Location = new Point(136, 21);
            this.textBoxNr.Name = "textBoxNr";
            this.textBoxNr.Size = new Size(88, 25);
            this.textBoxNr.TabIndex = 0;
            this.comboBoxDivisioni.Font = new Font("Segoe UI", 9.75f);
            this.comboBoxDivisioni.FormattingEnabled = true;
            this.comboBoxDivisioni.Location = new Point(136, 59);
            this.comboBoxDivisioni.Name = "comboBoxDivisioni";
            this.comboBoxDivisioni.Size = new Size(203, 25);
            this.comboBoxDivisioni.TabIndex = 1;
            base.AcceptButton = this.buttonRuaj;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(232, 239, 247);
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(382, 271);
            base.Controls.Add(this.comboBoxDivisioni);
            base.Controls.Add(this.checkBoxFitues);
            base.Controls.Add(this.buttonRuaj);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.textBoxRaundi);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.textBoxTT);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.comboBoxKlasat);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.textBoxNr);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FormListaStartuse";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Start List ";
            base.Load += new EventHandler(this.FormListaStartuse_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

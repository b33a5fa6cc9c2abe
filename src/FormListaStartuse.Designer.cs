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

        private Label labelRaundi;

        private TextBox textBoxRaundi;

        private Label labelTT;

        private TextBox textBoxTT;

        private Label labelDivisioni;

        private Label labelKlasa;

        private ComboBox comboBoxKlasat;

        private Label labelNr;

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
            this.labelRaundi = new Label();
            this.textBoxRaundi = new TextBox();
            this.labelTT = new Label();
            this.textBoxTT = new TextBox();
            this.labelDivisioni = new Label();
            this.labelKlasa = new Label();
            this.comboBoxKlasat = new ComboBox();
            this.labelNr = new Label();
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
            this.labelRaundi.AutoSize = true;
            this.labelRaundi.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.labelRaundi.ForeColor = Color.FromArgb(0, 0, 192);
            this.labelRaundi.Location = new Point(26, 169);
            this.labelRaundi.Name = "labelRaundi";
            this.labelRaundi.Size = new Size(52, 17);
            this.labelRaundi.TabIndex = 130;
            this.labelRaundi.Text = "Round:";
            this.textBoxRaundi.Font = new Font("Segoe UI", 9.75f);
            this.textBoxRaundi.Location = new Point(136, 163);
            this.textBoxRaundi.Name = "textBoxRaundi";
            this.textBoxRaundi.Size = new Size(88, 25);
            this.textBoxRaundi.TabIndex = 4;
            this.labelTT.AutoSize = true;
            this.labelTT.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.labelTT.ForeColor = Color.FromArgb(0, 0, 192);
            this.labelTT.Location = new Point(28, 135);
            this.labelTT.Name = "labelTT";
            this.labelTT.Size = new Size(28, 17);
            this.labelTT.TabIndex = 129;
            this.labelTT.Text = "TT:";
            this.textBoxTT.Font = new Font("Segoe UI", 9.75f);
            this.textBoxTT.Location = new Point(136, 132);
            this.textBoxTT.Name = "textBoxTT";
            this.textBoxTT.Size = new Size(203, 25);
            this.textBoxTT.TabIndex = 3;
            this.labelDivisioni.AutoSize = true;
            this.labelDivisioni.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.labelDivisioni.ForeColor = Color.FromArgb(0, 0, 192);
            this.labelDivisioni.Location = new Point(26, 64);
            this.labelDivisioni.Name = "labelDivisioni";
            this.labelDivisioni.Size = new Size(63, 17);
            this.labelDivisioni.TabIndex = 128;
            this.labelDivisioni.Text = "Division:";
            this.labelKlasa.AutoSize = true;
            this.labelKlasa.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.labelKlasa.ForeColor = Color.FromArgb(0, 0, 192);
            this.labelKlasa.Location = new Point(28, 98);
            this.labelKlasa.Name = "labelKlasa";
            this.labelKlasa.Size = new Size(43, 17);
            this.labelKlasa.TabIndex = 127;
            this.labelKlasa.Text = "Class:";
            this.comboBoxKlasat.Font = new Font("Segoe UI", 9.75f);
            this.comboBoxKlasat.FormattingEnabled = true;
            this.comboBoxKlasat.Location = new Point(136, 95);
            this.comboBoxKlasat.Name = "comboBoxKlasat";
            this.comboBoxKlasat.Size = new Size(203, 25);
            this.comboBoxKlasat.TabIndex = 2;
            this.labelNr.AutoSize = true;
            this.labelNr.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.labelNr.ForeColor = Color.FromArgb(0, 0, 192);
            this.labelNr.Location = new Point(26, 24);
            this.labelNr.Name = "labelNr";
            this.labelNr.Size = new Size(63, 17);
            this.labelNr.TabIndex = 126;
            this.labelNr.Text = "Number:";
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
            base.Controls.Add(this.labelRaundi);
            base.Controls.Add(this.textBoxRaundi);
            base.Controls.Add(this.labelTT);
            base.Controls.Add(this.textBoxTT);
            base.Controls.Add(this.labelDivisioni);
            base.Controls.Add(this.labelKlasa);
            base.Controls.Add(this.comboBoxKlasat);
            base.Controls.Add(this.labelNr);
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

/*
 * Shows a borderless, always-on-top black window at the screen's top-left corner holding a
 * two-column grid of 60x60 light images, all hidden at start. Other code turns lights on and off
 * through the public picture box fields. Rows 1–3 each hold a yellow and a red light in the same
 * cells, and row 4 holds a red and a green light in the same cells, so the colour shown depends on
 * which box is visible. Closing the window by the user only hides it, so the same instance can be
 * shown again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DragRace
{
    public class FormStartLights : Form
    {
        // Picture box components for the start lights
        public System.Windows.Forms.PictureBox pictureBoxGreen41;
        /// <summary>
        /// Columns sit at x = 2 and 65 (60 pixels wide plus a 3-pixel gap); rows sit at y = 4, 66,
        /// 128 and 189.
        /// </summary>
        public System.Windows.Forms.PictureBox pictureBoxYellow11;
        public System.Windows.Forms.PictureBox pictureBoxYellow12;
        public System.Windows.Forms.PictureBox pictureBoxYellow21;
        public System.Windows.Forms.PictureBox pictureBoxYellow22;
        public System.Windows.Forms.PictureBox pictureBoxYellow31;
        public System.Windows.Forms.PictureBox pictureBoxYellow32;
        /// <summary>
        /// Shares its cell at (2, 189) with pictureBoxGreen41, so at most one of the two should be
        /// visible.
        /// </summary>
        public System.Windows.Forms.PictureBox pictureBoxRed41;
        public System.Windows.Forms.PictureBox pictureBoxRed42;
        public System.Windows.Forms.PictureBox pictureBoxRed11;
        public System.Windows.Forms.PictureBox pictureBoxRed31;
        public System.Windows.Forms.PictureBox pictureBoxRed21;
        public System.Windows.Forms.PictureBox pictureBoxRed12;
        public System.Windows.Forms.PictureBox pictureBoxRed22;
        public System.Windows.Forms.PictureBox pictureBoxRed32;
        public System.Windows.Forms.PictureBox pictureBoxGreen42;

        // Container for the form components
        private System.ComponentModel.IContainer components = null;

        // Constructor for the FormStartLights class
        public FormStartLights()
        {
            // Initialize the form components
            InitializeComponent();

            // Set the start position to manual
            StartPosition = FormStartPosition.Manual;

            // Set the form location to the top-left corner of the screen
            this.Location = new Point(0, 0);

            // Set the auto-scaling mode to none
            this.AutoScaleMode = AutoScaleMode.None;

            // Set the font for the form
            this.Font = new Font("Segoe UI", 14f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
        }

        // Event handler for the DoubleClick event
        private void FormStartLights_DoubleClick(object sender, EventArgs e)
        {
        }
        // Event handler for the FormClosing event
        private void FormStartLights_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Check if the form is being closed by the user
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancel the form closing
                e.Cancel = true;
                // Cancelling the close and hiding keeps the form and its picture boxes alive, so
                // the caller's reference stays valid for a later Show.
                this.Hide();
            }
        }
        // Override the Dispose method to clean up the form components
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are left alone and only the base cleanup
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Initialize the form components
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStartLights));
            this.pictureBoxGreen41 = new System.Windows.Forms.PictureBox();
            this.pictureBoxYellow11 = new System.Windows.Forms.PictureBox();
            this.pictureBoxYellow12 = new System.Windows.Forms.PictureBox();
            this.pictureBoxYellow21 = new System.Windows.Forms.PictureBox();
            this.pictureBoxYellow22 = new System.Windows.Forms.PictureBox();
            this.pictureBoxYellow31 = new System.Windows.Forms.PictureBox();
            this.pictureBoxYellow32 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed41 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed42 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed11 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed31 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed21 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed12 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed22 = new System.Windows.Forms.PictureBox();
            this.pictureBoxRed32 = new System.Windows.Forms.PictureBox();
            this.pictureBoxGreen42 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreen41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreen42)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxGreen41
            // 
            this.pictureBoxGreen41.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGreen41.Image")));
            this.pictureBoxGreen41.Location = new System.Drawing.Point(2, 189);
            this.pictureBoxGreen41.Name = "pictureBoxGreen41";
            this.pictureBoxGreen41.Size = new Size(60, 60);
            this.pictureBoxGreen41.TabIndex = 3;
            this.pictureBoxGreen41.TabStop = false;
            this.pictureBoxGreen41.Visible = false;
            // 
            // pictureBoxYellow11
            // 
            this.pictureBoxYellow11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYellow11.Image")));
            this.pictureBoxYellow11.Location = new System.Drawing.Point(2, 4);
            this.pictureBoxYellow11.Name = "pictureBoxYellow11";
            this.pictureBoxYellow11.Size = new Size(60, 60);
            this.pictureBoxYellow11.TabIndex = 4;
            this.pictureBoxYellow11.TabStop = false;
            this.pictureBoxYellow11.Visible = false;
            // 
            // pictureBoxYellow12
            // 
            this.pictureBoxYellow12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYellow12.Image")));
            this.pictureBoxYellow12.Location = new System.Drawing.Point(65, 4);
            this.pictureBoxYellow12.Name = "pictureBoxYellow12";
            this.pictureBoxYellow12.Size = new Size(60, 60);
            this.pictureBoxYellow12.TabIndex = 5;
            this.pictureBoxYellow12.TabStop = false;
            this.pictureBoxYellow12.Visible = false;
            // 
            // pictureBoxYellow21
            // 
            this.pictureBoxYellow21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYellow21.Image")));
            this.pictureBoxYellow21.Location = new System.Drawing.Point(2, 66);
            this.pictureBoxYellow21.Name = "pictureBoxYellow21";
            this.pictureBoxYellow21.Size = new Size(60, 60);
            this.pictureBoxYellow21.TabIndex = 6;
            this.pictureBoxYellow21.TabStop = false;
            this.pictureBoxYellow21.Visible = false;
            // 
            // pictureBoxYellow22
            // 
            this.pictureBoxYellow22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYellow22.Image")));
            this.pictureBoxYellow22.Location = new System.Drawing.Point(65, 66);
            this.pictureBoxYellow22.Name = "pictureBoxYellow22";
            this.pictureBoxYellow22.Size = new Size(60, 60);
            this.pictureBoxYellow22.TabIndex = 7;
            this.pictureBoxYellow22.TabStop = false;
            this.pictureBoxYellow22.Visible = false;
            // 
            // pictureBoxYellow31
            // 
            this.pictureBoxYellow31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYellow31.Image")));
            this.pictureBoxYellow31.Location = new System.Drawing.Point(2, 128);
            this.pictureBoxYellow31.Name = "pictureBoxYellow31";
            this.pictureBoxYellow31.Size = new Size(60, 60);
            this.pictureBoxYellow31.TabIndex = 8;
            this.pictureBoxYellow31.TabStop = false;
            this.pictureBoxYellow31.Visible = false;
            // 
            // pictureBoxYellow32
            // 
            this.pictureBoxYellow32.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxYellow32.Image")));
            this.pictureBoxYellow32.Location = new System.Drawing.Point(65, 128);
            this.pictureBoxYellow32.Name = "pictureBoxYellow32";
            this.pictureBoxYellow32.Size = new Size(60, 60);
            this.pictureBoxYellow32.TabIndex = 9;
            this.pictureBoxYellow32.TabStop = false;
            this.pictureBoxYellow32.Visible = false;
            // 
            // pictureBoxRed41
            // 
            this.pictureBoxRed41.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed41.Image")));
            this.pictureBoxRed41.Location = new System.Drawing.Point(2, 189);
            this.pictureBoxRed41.Name = "pictureBoxRed41";
            this.pictureBoxRed41.Size = new Size(60, 60);
            this.pictureBoxRed41.TabIndex = 10;
            this.pictureBoxRed41.TabStop = false;
            this.pictureBoxRed41.Visible = false;
            // 
            // pictureBoxRed42
            // 
            this.pictureBoxRed42.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed42.Image")));
            this.pictureBoxRed42.Location = new System.Drawing.Point(65, 189);
            this.pictureBoxRed42.Name = "pictureBoxRed42";
            this.pictureBoxRed42.Size = new Size(60, 60);
            this.pictureBoxRed42.TabIndex = 11;
            this.pictureBoxRed42.TabStop = false;
            this.pictureBoxRed42.Visible = false;
            // 
            // pictureBoxRed11
            // 
            this.pictureBoxRed11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed11.Image")));
            this.pictureBoxRed11.Location = new System.Drawing.Point(2, 4);
            this.pictureBoxRed11.Name = "pictureBoxRed11";
            this.pictureBoxRed11.Size = new Size(60, 60);
            this.pictureBoxRed11.TabIndex = 13;
            this.pictureBoxRed11.TabStop = false;
            this.pictureBoxRed11.Visible = false;
            // 
            // pictureBoxRed31
            // 
            this.pictureBoxRed31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed31.Image")));
            this.pictureBoxRed31.Location = new System.Drawing.Point(2, 128);
            this.pictureBoxRed31.Name = "pictureBoxRed31";
            this.pictureBoxRed31.Size = new Size(60, 60);
            this.pictureBoxRed31.TabIndex = 14;
            this.pictureBoxRed31.TabStop = false;
            this.pictureBoxRed31.Visible = false;
            // 
            // pictureBoxRed21
            // 
            this.pictureBoxRed21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed21.Image")));
            this.pictureBoxRed21.Location = new System.Drawing.Point(2, 66);
            this.pictureBoxRed21.Name = "pictureBoxRed21";
            this.pictureBoxRed21.Size = new Size(60, 60);
            this.pictureBoxRed21.TabIndex = 15;
            this.pictureBoxRed21.TabStop = false;
            this.pictureBoxRed21.Visible = false;
            // 
            // pictureBoxRed12
            // 
            this.pictureBoxRed12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed12.Image")));
            this.pictureBoxRed12.Location = new System.Drawing.Point(65, 4);
            this.pictureBoxRed12.Name = "pictureBoxRed12";
            this.pictureBoxRed12.Size = new Size(60, 60);
            this.pictureBoxRed12.TabIndex = 16;
            this.pictureBoxRed12.TabStop = false;
            this.pictureBoxRed12.Visible = false;
            // 
            // pictureBoxRed22
            // 
            this.pictureBoxRed22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed22.Image")));
            this.pictureBoxRed22.Location = new System.Drawing.Point(65, 66);
            this.pictureBoxRed22.Name = "pictureBoxRed22";
            this.pictureBoxRed22.Size = new Size(60, 60);
            this.pictureBoxRed22.TabIndex = 17;
            this.pictureBoxRed22.TabStop = false;
            this.pictureBoxRed22.Visible = false;
            // 
            // pictureBoxRed32
            // 
            this.pictureBoxRed32.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRed32.Image")));
            this.pictureBoxRed32.Location = new System.Drawing.Point(65, 128);
            this.pictureBoxRed32.Name = "pictureBoxRed32";
            this.pictureBoxRed32.Size = new Size(60, 60);
            this.pictureBoxRed32.TabIndex = 18;
            this.pictureBoxRed32.TabStop = false;
            this.pictureBoxRed32.Visible = false;
            // 
            // pictureBoxGreen42
            // 
            this.pictureBoxGreen42.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGreen42.Image")));
            this.pictureBoxGreen42.Location = new System.Drawing.Point(65, 189);
            this.pictureBoxGreen42.Name = "pictureBoxGreen42";
            this.pictureBoxGreen42.Size = new Size(60, 60);
            this.pictureBoxGreen42.TabIndex = 12;
            this.pictureBoxGreen42.TabStop = false;
            this.pictureBoxGreen42.Visible = false;
            // 
            // FormStartLights
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(128, 256);
            this.Controls.Add(this.pictureBoxGreen42);
            this.Controls.Add(this.pictureBoxRed42);
            this.Controls.Add(this.pictureBoxYellow32);
            this.Controls.Add(this.pictureBoxYellow31);
            this.Controls.Add(this.pictureBoxYellow22);
            this.Controls.Add(this.pictureBoxYellow21);
            this.Controls.Add(this.pictureBoxYellow12);
            this.Controls.Add(this.pictureBoxYellow11);
            this.Controls.Add(this.pictureBoxGreen41);
            this.Controls.Add(this.pictureBoxRed41);
            this.Controls.Add(this.pictureBoxRed11);
            this.Controls.Add(this.pictureBoxRed21);
            this.Controls.Add(this.pictureBoxRed31);
            this.Controls.Add(this.pictureBoxRed12);
            this.Controls.Add(this.pictureBoxRed22);
            this.Controls.Add(this.pictureBoxRed32);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStartLights";
            this.Text = "Start Lights";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStartLights_FormClosing);
            this.DoubleClick += new System.EventHandler(this.FormStartLights_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreen41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYellow32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRed32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGreen42)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Builds the About dialog. InitializeComponent lays out a white logo panel holding an image and
 * three labels, plus an OK button, all carrying placeholder texts. The constructor then replaces
 * those texts with translations looked up by key through PaybackEnv.ApplEnv.GetTranslation.
 * Clicking OK sets DialogResult, which ends a modal ShowDialog call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using siemens.payback.app;

namespace siemens.payback
{
	/// <summary>
	/// Dialog for 'Help' --> 'About'
	/// </summary>
	public class About : Form
	{
		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> opens the dialog 'About' </summary>
		public About()
		{
			// Must run first, because the controls stay null until InitializeComponent creates
			// them.
			InitializeComponent();
			
			// example how to init UI elements
			this.Text	= PaybackEnv.ApplEnv.GetTranslation("about.headerAbout"); 

			// example how to init UI elements
			this.buttonOk.Text	= PaybackEnv.ApplEnv.GetTranslation("button.ok"); 
			this.aboutLabelPayback.Text	= PaybackEnv.ApplEnv.GetTranslation("report.labelEasySave"); 
			this.aboutLabelCopyright.Text	= PaybackEnv.ApplEnv.GetTranslation("title.labelLegalCopyRight"); 

			// replace {0} with the current version
			this.aboutLabelVersion.Text = string.Format(PaybackEnv.ApplEnv.GetTranslation("about.labelVersion"), PaybackEnv.Version);
		}

		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.PictureBox aboutPictureBoxSiemens;
		private System.Windows.Forms.Label aboutLabelPayback;
		private System.Windows.Forms.Label aboutLabelCopyright;
		private System.Windows.Forms.Panel panelLogo;
		private System.Windows.Forms.Label aboutLabelVersion;

		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only on an explicit Dispose, not during
			// finalization.
			if(disposing)
			{
				if(components != null)
				{	
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// required method.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(About));
			this.aboutPictureBoxSiemens = new System.Windows.Forms.PictureBox();
			this.aboutLabelPayback = new System.Windows.Forms.Label();
			this.aboutLabelCopyright = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.panelLogo = new System.Windows.Forms.Panel();
			this.aboutLabelVersion = new System.Windows.Forms.Label();
			this.panelLogo.SuspendLayout();
			this.SuspendLayout();
			// 
			// aboutPictureBoxSiemens
			// 
			this.aboutPictureBoxSiemens.Image = ((System.Drawing.Image)(resources.GetObject("aboutPictureBoxSiemens.Image")));
			this.aboutPictureBoxSiemens.Location = new System.Drawing.Point(24, 16);
			this.aboutPictureBoxSiemens.Name = "aboutPictureBoxSiemens";
			this.aboutPictureBoxSiemens.Size = new System.Drawing.Size(110, 18);
			this.aboutPictureBoxSiemens.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.aboutPictureBoxSiemens.TabIndex = 3;
			this.aboutPictureBoxSiemens.TabStop = false;
			// 
			// aboutLabelPayback
			// 
			this.aboutLabelPayback.BackColor = System.Drawing.Color.Transparent;
			this.aboutLabelPayback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.aboutLabelPayback.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aboutLabelPayback.ForeColor = System.Drawing.SystemColors.ControlText;
			this.aboutLabelPayback.Location = new System.Drawing.Point(152, 104);
			this.aboutLabelPayback.Name = "aboutLabelPayback";
			this.aboutLabelPayback.Size = new System.Drawing.Size(136, 48);
			this.aboutLabelPayback.TabIndex = 2;
			this.aboutLabelPayback.Text = "report.labelPayback";
			this.aboutLabelPayback.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// aboutLabelCopyright
			// 
			this.aboutLabelCopyright.BackColor = System.Drawing.Color.Transparent;
			this.aboutLabelCopyright.Location = new System.Drawing.Point(48, 64);
			this.aboutLabelCopyright.Name = "aboutLabelCopyright";
			this.aboutLabelCopyright.Size = new System.Drawing.Size(392, 23);
			this.aboutLabelCopyright.TabIndex = 4;
			this.aboutLabelCopyright.Text = "title.labelLegalCopyRight";
			this.aboutLabelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(184, 224);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "button.ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// panelLogo
			// 
			this.panelLogo.BackColor = System.Drawing.Color.White;
			this.panelLogo.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.aboutPictureBoxSiemens,
																					this.aboutLabelPayback,
																					this.aboutLabelCopyright,
																					this.aboutLabelVersion});
			this.panelLogo.Location = new System.Drawing.Point(0, 0);
			this.panelLogo.Name = "panelLogo";
			this.panelLogo.Size = new System.Drawing.Size(448, 208);
			this.panelLogo.TabIndex = 8;
			// 
			// aboutLabelVersion
			// 
			this.aboutLabelVersion.BackColor = System.Drawing.Color.Transparent;
			this.aboutLabelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.aboutLabelVersion.Location = new System.Drawing.Point(24, 168);
			this.aboutLabelVersion.Name = "aboutLabelVersion";
			this.aboutLabelVersion.Size = new System.Drawing.Size(400, 23);
			this.aboutLabelVersion.TabIndex = 4;
			this.aboutLabelVersion.Text = "about.labelVersion";
			this.aboutLabelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(448, 276);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelLogo,
																		  this.buttonOk});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "About";
			this.Text = "About";
			this.panelLogo.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		/// <summary> closes the dialog an returns OK </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
	}
}

namespace siemens.payback
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  /// <summary>
  /// Summary description for SplashScreen.
  /// </summary>
  public class SplashScreen : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label  labelSiemens;
    private System.Windows.Forms.Label  labelCopyRight;
    private System.Windows.Forms.Label  labelEasySave;
    private System.Windows.Forms.Timer  timerExit;
    private System.Windows.Forms.PictureBox pictureBoxSED2;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The timer starts in the constructor rather than on Load, so the 4500 ms run from
    /// construction; it must follow InitializeComponent because timerExit is created there.
    /// </summary>
    public SplashScreen()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // start timer for exit
      timerExit.Start();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // timerExit was created inside the components container, so disposing that container also
      // disposes the timer.
      if( disposing )
        if (components != null) 
          components.Dispose();
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SplashScreen));
      this.pictureBoxSED2 = new System.Windows.Forms.PictureBox();
      this.labelSiemens = new System.Windows.Forms.Label();
      this.labelCopyRight = new System.Windows.Forms.Label();
      this.labelEasySave = new System.Windows.Forms.Label();
      this.timerExit = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // pictureBoxSED2
      // 
      this.pictureBoxSED2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSED2.Image")));
      this.pictureBoxSED2.Location = new System.Drawing.Point(64, 8);
      this.pictureBoxSED2.Name = "pictureBoxSED2";
      this.pictureBoxSED2.Size = new System.Drawing.Size(600, 600);
      this.pictureBoxSED2.TabIndex = 0;
      this.pictureBoxSED2.TabStop = false;
      // 
      // labelSiemens
      // 
      this.labelSiemens.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelSiemens.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(204)), ((System.Byte)(102)));
      this.labelSiemens.Location = new System.Drawing.Point(88, 8);
      this.labelSiemens.Name = "labelSiemens";
      this.labelSiemens.Size = new System.Drawing.Size(176, 32);
      this.labelSiemens.TabIndex = 1;
      this.labelSiemens.Text = "SIEMENS";
      this.labelSiemens.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labelCopyRight
      // 
      this.labelCopyRight.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelCopyRight.Location = new System.Drawing.Point(64, 592);
      this.labelCopyRight.Name = "labelCopyRight";
      this.labelCopyRight.Size = new System.Drawing.Size(600, 32);
      this.labelCopyRight.TabIndex = 2;
      this.labelCopyRight.Text = "© Siemens Switzerland Ltd. , Building Technologie Group - Legal Information";
      this.labelCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labelEasySave
      // 
      this.labelEasySave.Font = new System.Drawing.Font("Arial Unicode MS", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelEasySave.Location = new System.Drawing.Point(224, 632);
      this.labelEasySave.Name = "labelEasySave";
      this.labelEasySave.Size = new System.Drawing.Size(280, 40);
      this.labelEasySave.TabIndex = 3;
      this.labelEasySave.Text = "SED2 Easy Save";
      this.labelEasySave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // timerExit
      // 
      this.timerExit.Interval = 4500;
      this.timerExit.Tick += new System.EventHandler(this.timerExit_Tick);
      // 
      // SplashScreen
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(728, 688);
      this.Controls.Add(this.labelCopyRight);
      this.Controls.Add(this.labelSiemens);
      this.Controls.Add(this.labelEasySave);
      this.Controls.Add(this.pictureBoxSED2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "SplashScreen";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SplashScreen";
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// The first tick closes the form, and the form's disposal then releases the timer.
    /// </summary>
    private void timerExit_Tick(object sender, System.EventArgs e)
    {
      Close();
    }
  }
}

/*
 * Shows a top-most window with six full-size picture boxes stacked at the same spot, one for each
 * flow-control method, and makes only the requested one visible. A Hashtable built in the
 * constructor maps the public name constants to the boxes. The form is a lazily created static
 * singleton reached through Instance. Dispose clears that singleton, so a later Instance call
 * builds a new form, while IsVisible and CloseInstance never create one.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace siemens.payback
{
	public class FanAndPumpPicture : System.Windows.Forms.Form
	{
		/// <summary>
		/// These strings are the only keys the pictures table holds, so callers of
		/// ShowPictureControl must pass one of them exactly.
		/// </summary>
		public const string ThrottleConst          = "Throttle";
		public const string TwoSpeedMotorConst     = "TwoSpeedMotor";
		public const string FullFlowConst          = "FullFlow";
		public const string BypassConst            = "Bypass";
		public const string VariableInletVaneConst = "VariableInletVane";
		public const string OutletDamperConst      = "OutletDamper";

		/// <summary>
		/// Set by Instance on first use and reset to null in Dispose.
		/// </summary>
		private static FanAndPumpPicture _singleton;
		
		private System.Windows.Forms.PictureBox fanAndPumpPictureBoxBypass;
		private System.Windows.Forms.PictureBox fansPumpsPictureBoxVariableInletVane;
		private System.Windows.Forms.PictureBox fansPumpsPictureBoxOutletDamper;
		private System.Windows.Forms.PictureBox fansPumpsPictureBoxTwoSpeed;
		private System.Windows.Forms.PictureBox fansPumpsPictureBoxFullFlow;
		private System.Windows.Forms.PictureBox fansPumpsPictureBoxThrottle;

		/// <summary>
		/// Reports false without creating the form when no instance exists.
		/// </summary>
		public static bool IsVisible()
		{
			if (null == _singleton)
			{
				return false;
			}
			return _singleton.Visible;
		}
		
		public static void CloseInstance()
		{
			if (null == _singleton)
			{
				return;
			}
			_singleton.Close();
		}
		public static FanAndPumpPicture Instance
		{
			get
			{
				if (null == _singleton)
				{
					_singleton = new FanAndPumpPicture();
				}
				return _singleton;
			}
		}

		/// <summary>
		/// Filled after InitializeComponent, because the picture-box fields are null until it has
		/// run.
		/// </summary>
		Hashtable pictures = new Hashtable();
		
		private System.ComponentModel.Container components = null;

		public FanAndPumpPicture()
		{
			InitializeComponent();

			pictures.Add(ThrottleConst  , this.fansPumpsPictureBoxThrottle);
			pictures.Add(TwoSpeedMotorConst	 , this.fansPumpsPictureBoxTwoSpeed);
			pictures.Add(FullFlowConst	 , this.fansPumpsPictureBoxFullFlow);
			pictures.Add(BypassConst    , this.fanAndPumpPictureBoxBypass);
			pictures.Add(VariableInletVaneConst  , this.fansPumpsPictureBoxVariableInletVane);
			pictures.Add(OutletDamperConst  , this.fansPumpsPictureBoxOutletDamper);			
		}

		protected override void Dispose( bool disposing )
		{
			// Clearing the singleton first means Instance will not return this disposed form.
			_singleton = null;
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// An unknown name gives null from the Hashtable and leaves the display unchanged.
		/// Otherwise every box is hidden and then the requested one is shown, so only that picture
		/// remains visible.
		/// </summary>
		public void ShowPictureControl(string controlName)
		{
			PictureBox pb = (PictureBox) pictures[controlName];
			if (null != pb)
			{
				foreach (PictureBox item in pictures.Values)
				{
					item.Visible = false;
				}
				pb.Visible = true;
			}
		}
		/// <summary>
		/// All six boxes are placed at (0,0) with images loaded from the form's resources, so
		/// visibility alone decides which one appears.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FanAndPumpPicture));
			this.fanAndPumpPictureBoxBypass = new System.Windows.Forms.PictureBox();
			this.fansPumpsPictureBoxVariableInletVane = new System.Windows.Forms.PictureBox();
			this.fansPumpsPictureBoxOutletDamper = new System.Windows.Forms.PictureBox();
			this.fansPumpsPictureBoxTwoSpeed = new System.Windows.Forms.PictureBox();
			this.fansPumpsPictureBoxFullFlow = new System.Windows.Forms.PictureBox();
			this.fansPumpsPictureBoxThrottle = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// fanAndPumpPictureBoxBypass
			// 
			this.fanAndPumpPictureBoxBypass.Image = ((System.Drawing.Image)(resources.GetObject("fanAndPumpPictureBoxBypass.Image")));
			this.fanAndPumpPictureBoxBypass.Location = new System.Drawing.Point(0, 0);
			this.fanAndPumpPictureBoxBypass.Name = "fanAndPumpPictureBoxBypass";
			this.fanAndPumpPictureBoxBypass.Size = new System.Drawing.Size(640, 480);
			this.fanAndPumpPictureBoxBypass.TabIndex = 0;
			this.fanAndPumpPictureBoxBypass.TabStop = false;
			// 
			// fansPumpsPictureBoxVariableInletVane
			// 
			this.fansPumpsPictureBoxVariableInletVane.Image = ((System.Drawing.Image)(resources.GetObject("fansPumpsPictureBoxVariableInletVane.Image")));
			this.fansPumpsPictureBoxVariableInletVane.Location = new System.Drawing.Point(0, 0);
			this.fansPumpsPictureBoxVariableInletVane.Name = "fansPumpsPictureBoxVariableInletVane";
			this.fansPumpsPictureBoxVariableInletVane.Size = new System.Drawing.Size(640, 480);
			this.fansPumpsPictureBoxVariableInletVane.TabIndex = 1;
			this.fansPumpsPictureBoxVariableInletVane.TabStop = false;
			// 
			// fansPumpsPictureBoxOutletDamper
			// 
			this.fansPumpsPictureBoxOutletDamper.Image = ((System.Drawing.Image)(resources.GetObject("fansPumpsPictureBoxOutletDamper.Image")));
			this.fansPumpsPictureBoxOutletDamper.Location = new System.Drawing.Point(0, 0);
			this.fansPumpsPictureBoxOutletDamper.Name = "fansPumpsPictureBoxOutletDamper";
			this.fansPumpsPictureBoxOutletDamper.Size = new System.Drawing.Size(640, 480);
			this.fansPumpsPictureBoxOutletDamper.TabIndex = 2;
			this.fansPumpsPictureBoxOutletDamper.TabStop = false;
			// 
			// fansPumpsPictureBoxTwoSpeed
			// 
			this.fansPumpsPictureBoxTwoSpeed.Image = ((System.Drawing.Image)(resources.GetObject("fansPumpsPictureBoxTwoSpeed.Image")));
			this.fansPumpsPictureBoxTwoSpeed.Location = new System.Drawing.Point(0, 0);
			this.fansPumpsPictureBoxTwoSpeed.Name = "fansPumpsPictureBoxTwoSpeed";
			this.fansPumpsPictureBoxTwoSpeed.Size = new System.Drawing.Size(632, 472);
			this.fansPumpsPictureBoxTwoSpeed.TabIndex = 3;
			this.fansPumpsPictureBoxTwoSpeed.TabStop = false;
			// 
			// fansPumpsPictureBoxFullFlow
			// 
			this.fansPumpsPictureBoxFullFlow.Image = ((System.Drawing.Image)(resources.GetObject("fansPumpsPictureBoxFullFlow.Image")));
			this.fansPumpsPictureBoxFullFlow.Location = new System.Drawing.Point(0, 0);
			this.fansPumpsPictureBoxFullFlow.Name = "fansPumpsPictureBoxFullFlow";
			this.fansPumpsPictureBoxFullFlow.Size = new System.Drawing.Size(632, 472);
			this.fansPumpsPictureBoxFullFlow.TabIndex = 4;
			this.fansPumpsPictureBoxFullFlow.TabStop = false;
			// 
			// fansPumpsPictureBoxThrottle
			// 
			this.fansPumpsPictureBoxThrottle.Image = ((System.Drawing.Image)(resources.GetObject("fansPumpsPictureBoxThrottle.Image")));
			this.fansPumpsPictureBoxThrottle.Location = new System.Drawing.Point(0, 0);
			this.fansPumpsPictureBoxThrottle.Name = "fansPumpsPictureBoxThrottle";
			this.fansPumpsPictureBoxThrottle.Size = new System.Drawing.Size(632, 472);
			this.fansPumpsPictureBoxThrottle.TabIndex = 5;
			this.fansPumpsPictureBoxThrottle.TabStop = false;
			// 
			// FanAndPumpPicture
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 470);
			this.Controls.Add(this.fansPumpsPictureBoxThrottle);
			this.Controls.Add(this.fansPumpsPictureBoxFullFlow);
			this.Controls.Add(this.fansPumpsPictureBoxTwoSpeed);
			this.Controls.Add(this.fansPumpsPictureBoxOutletDamper);
			this.Controls.Add(this.fansPumpsPictureBoxVariableInletVane);
			this.Controls.Add(this.fanAndPumpPictureBoxBypass);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FanAndPumpPicture";
			this.Text = "fanAndPumpPicture.Header";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
	}
}

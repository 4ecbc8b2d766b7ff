/*
 * Draws a chart of energy consumption against flow, both axes running from 0 to 100 percent, and
 * plots two curves held by a FlowEnergyData object. Each Paint call first works out the plot
 * rectangle from the current control size. It then draws the axis labels, gridlines and translated
 * titles, then a red variable-speed curve and a blue alternative curve. Coord2Point reads the
 * offsets and sizes that Paint stores in fields, so it gives correct points only after that layout
 * step in the same paint pass. Setting FlowEnergyString passes the text to the data object and
 * repaints the control.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using siemens.payback.app;


namespace siemens.payback
{
	public class EnergyGraph : UserControl
	{
		/// <summary>
		/// Plot-area origin and size in pixels, recomputed at the start of every paint from the
		/// control's size.
		/// </summary>
		private int _yOffset;
		private int _ySize;

		private int _xOffset;
		private int _xSize;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When true, which is the default, the blue curve skips its first segment, so no line
		/// joins AlternativeCurve[0] to AlternativeCurve[1].
		/// </summary>
		public bool SkipFirstPoint { get { return skipFirstPoint; } set { skipFirstPoint = value; } }

		private bool skipFirstPoint = true;
		
		public EnergyGraph()
		{
			InitializeComponent();
			Paint += new PaintEventHandler(EnergyGraph_Paint);
		}

		public string FlowEnergyString
		{
			get { return this._flowEnergyData.EnergyDataString; }
			// The data object receives the string, and Refresh repaints at once so the curves
			// follow the new values.
			set
			{
				this._flowEnergyData.EnergyDataString = value;
				this.Refresh();
			}
		}
		public FlowEnergyData FlowEnergyData { get { return this._flowEnergyData; } }
		private FlowEnergyData _flowEnergyData = new FlowEnergyData();

		/// <summary>
		/// Maps percentage coordinates to pixels, clamping each to 0..100 and flipping y because
		/// screen y grows downward. Example: a 200x150 control gives _xSize 150 and _ySize 100, so
		/// (50, 25) maps to x = 35 + 75 = 110 and y = 25 + 75 = 100.
		/// </summary>
		private Point Coord2Point(float x, float y) 
		{
			if (x < 0.0) { x = 0.0f; } else if (x > 100.0) { x = 100.0f; }
			if (y < 0.0) { y = 0.0f; } else if (y > 100.0) { y = 100.0f; }
			return new Point( (int) (_xOffset + (x*_xSize)/100.0), (int) (_yOffset  + ((100-y)*_ySize)/100.0));
		}
		public void EnergyGraph_Paint(object o, PaintEventArgs args)
		{
			Graphics g = args.Graphics;
			// Don't draw 
			if (this.Size.Height<70 || this.Size.Width<90)
				return;

			// The 35 px left margin leaves room for the y labels drawn 30 px left of the plot, and
			// the right margin is 15 px. The 25 px top and bottom margins hold the title and the x
			// labels, so the plot height is Height - 50.
			const int xOffSet = 35;
			const int yOffSet = 25;
			// The offsets are taken from the control's own top left corner.
			_xOffset = xOffSet;
			_xSize = this.Size.Width-xOffSet-15;
			_yOffset = yOffSet;
			_ySize = this.Size.Height - 2*yOffSet;

			using (Font stringFont = new Font("Microsoft Sans Serif", 8))
			{ 
				// The y labels are raised 3 px so their text sits roughly centred on the 100, 50
				// and 0 percent gridlines.
				g.DrawString("100"+Util.PercentChar, stringFont, Brushes.Black, _xOffset - 30, _yOffset - 3);
				g.DrawString("50"+Util.PercentChar, stringFont, Brushes.Black, _xOffset - 30, _yOffset + _ySize/2 - 3 );
				g.DrawString("0"+Util.PercentChar, stringFont, Brushes.Black, _xOffset - 30, _yOffset + _ySize - 3);

				// The x labels sit just under the plot's bottom edge and are shifted left to
				// roughly centre on their gridlines.
				g.DrawString("0"+Util.PercentChar, stringFont, Brushes.Black, _xOffset - 10, _yOffset +_ySize);
				g.DrawString("50"+Util.PercentChar, stringFont, Brushes.Black, _xOffset + _xSize/2 - 10 , _yOffset +_ySize);
				g.DrawString("100"+Util.PercentChar, stringFont, Brushes.Black, _xOffset + _xSize - 15 , _yOffset +_ySize); 
			}
			// Draw axes

			Pen pen = Pens.Black;
			// The outer frame plus the 50 percent lines in each direction are always drawn.
			g.DrawLine(pen, Coord2Point(0.0f, 100.0f), Coord2Point(100.0f, 100.0f));
			g.DrawLine(pen, Coord2Point(0.0f,  50.0f), Coord2Point(100.0f, 50.0f));
			g.DrawLine(pen, Coord2Point(0.0f,   0.0f), Coord2Point(100.0f, 0.0f));
			g.DrawLine(pen, Coord2Point(0.0f,   0.0f), Coord2Point(0.0f,   100.0f));
			g.DrawLine(pen, Coord2Point(50.0f,  0.0f), Coord2Point(50.0f,  100.0f));
			g.DrawLine(pen, Coord2Point(100.0f, 0.0f), Coord2Point(100.0f, 100.0f));
										   
			// Quarter gridlines are added only when both dimensions exceed 100 px, to avoid
			// clutter on small controls.
			if (Size.Height>100 && Size.Width>100)
			{
				g.DrawLine(pen, Coord2Point(0.0f, 25.0f), Coord2Point(100f, 25.0f));
				g.DrawLine(pen, Coord2Point(0.0f, 75.0f), Coord2Point(100f, 75.0f));
				g.DrawLine(pen, Coord2Point(25.0f,  0.0f), Coord2Point(25.0f,  100.0f));
				g.DrawLine(pen, Coord2Point(75.0f,  0.0f), Coord2Point(75.0f,  100.0f));
			}
			using (Font stringFont = new Font("Microsoft Sans Serif", 10))
			{ 
				g.DrawString(PaybackEnv.ApplEnv.GetTranslation("graphic.labelEnergyConsumption"), stringFont, Brushes.Black, _xOffset + _xSize/4, _yOffset - 20);
			}
			using (Font stringFont = new Font("Microsoft Sans Serif", 8.25f))
			{ 
				g.DrawString(PaybackEnv.ApplEnv.GetTranslation("graphic.labelFlow"), stringFont, Brushes.Black, _xOffset + 5*_xSize/8, _yOffset +_ySize+5);
			}
			// The red curve is anchored at the origin: a segment from (0,0) to the first point
			// comes before the joins between consecutive points, and the integer point values are
			// used directly as percentages.
			Point[] curve = _flowEnergyData.VariableSpeedCurve;
			using (Pen redPen = new Pen(Brushes.Red, 3.0f))
			{
				g.DrawLine(redPen, Coord2Point(0.0f, 0.0f), Coord2Point(curve[0].X, curve[0].Y));

				for (int i=1; i<curve.Length; i++)
				{
					g.DrawLine(redPen, Coord2Point(curve[i-1].X, curve[i-1].Y), Coord2Point(curve[i].X, curve[i].Y));
				}
			}
			curve = _flowEnergyData.AlternativeCurve;

			using (Pen bluePen = new Pen(Brushes.Blue, 3.0f))
			{
				// The start index is 2 when SkipFirstPoint is set and 1 otherwise.
				for (int i=(skipFirstPoint? 2: 1); i<curve.Length; i++)
				{
					g.DrawLine(bluePen, Coord2Point(curve[i-1].X, curve[i-1].Y), Coord2Point(curve[i].X, curve[i].Y));
				}
			}

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}

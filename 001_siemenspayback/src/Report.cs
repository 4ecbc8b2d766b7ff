using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using siemens.payback.app;

namespace siemens.payback
{
	/// <summary>
	/// Dialog for 'Report' --> 'View report'. It draws the page that 'Print report' prints: the
	/// user data, the operating conditions and daily profile, the yearly costs, savings, ROI and
	/// payback, and the energy graph.
	/// </summary>
	public class Report : Form
	{
		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Panel reportPanel;
		private System.Windows.Forms.Button buttonOk;
		private EnergyGraph reportEnergyGraph;
		private Payback payback;

		/// <summary> opens the report of the given main window </summary>
		public Report(Payback payback)
		{
			this.payback = payback;
			InitializeComponent();
			this.Text = PaybackEnv.ApplEnv.GetTranslation("menu.viewReport");
			this.buttonOk.Text = PaybackEnv.ApplEnv.GetTranslation("button.ok");
			payback.CopyEnergyGraphParameters(reportEnergyGraph);
		}

		/// <summary> the left column: user data, operating conditions and daily profile </summary>
		private string LeftColumnString()
		{
			string newLine = "\r\n";
			string separator = PaybackEnv.ApplEnv.GetTranslation("results.windowSeparatorString");
			StringBuilder result = new StringBuilder(500);
			result.Append(PaybackEnv.ApplEnv.GetTranslation("setup.headerUserData")).Append(newLine);
			result.Append(RegistryData.ToReportString()).Append(newLine);
			result.Append(PaybackEnv.ApplEnv.GetTranslation("results.OperatingConditions")).Append(newLine);
			result.Append(payback.GetOperatingConditionsString(separator, newLine, "")).Append(newLine);
			result.Append(PaybackEnv.ApplEnv.GetTranslation("results.DailyOperatingProfile")).Append(newLine);
			result.Append(payback.GetDailyOperatingProfileString(separator, newLine,
				PaybackEnv.ApplEnv.GetTranslation("results.DailyHoursOff"),
				PaybackEnv.ApplEnv.GetTranslation("results.FlowPercentLabel")));
			return result.ToString();
		}

		/// <summary> the right column: yearly energy costs, savings, ROI and payback </summary>
		private string RightColumnString()
		{
			string newLine = "\r\n";
			string separator = PaybackEnv.ApplEnv.GetTranslation("results.windowSeparatorString");
			StringBuilder result = new StringBuilder(500);
			result.Append(PaybackEnv.ApplEnv.GetTranslation("cost.groupBoxHeader")).Append(newLine);
			result.Append(payback.GetYearlyEnergyCostsData(separator, newLine));
			result.Append(payback.GetYearlyEnergyCostsTotal(separator, newLine)).Append(newLine);
			result.Append(PaybackEnv.ApplEnv.GetTranslation("saving.groupBoxHeader")).Append(newLine);
			result.Append(payback.GetSavingsAnalysisData(separator, newLine));
			result.Append(payback.GetSavingsAnalysisTotal(separator, newLine)).Append(newLine);
			result.Append(payback.GetRoiAndPayback(separator, newLine));
			return result.ToString();
		}

		/// <summary>
		/// Draws the report into the given bounds: the title, two columns of text and the energy
		/// graph below them. The report window and the printed page both use it.
		/// </summary>
		public void DrawPage(Graphics g, Rectangle bounds)
		{
			int columnWidth = bounds.Width / 2;
			using (Font titleFont = new Font("Microsoft Sans Serif", 14, FontStyle.Bold))
			using (Font textFont = new Font("Microsoft Sans Serif", 8.25f))
			{
				g.DrawString(PaybackEnv.ApplEnv.GetTranslation("report.labelEasySave"), titleFont, Brushes.Black, bounds.Left, bounds.Top);
				RectangleF left = new RectangleF(bounds.Left, bounds.Top + 40, columnWidth - 10, bounds.Height - 40);
				RectangleF right = new RectangleF(bounds.Left + columnWidth, bounds.Top + 40, columnWidth, bounds.Height - 40);
				g.DrawString(LeftColumnString(), textFont, Brushes.Black, left);
				g.DrawString(RightColumnString(), textFont, Brushes.Black, right);
			}
			// The graph draws from its own top left corner, so the page is moved there while it paints.
			GraphicsState pageState = g.Save();
			g.TranslateTransform(bounds.Left + columnWidth, bounds.Top + 300);
			reportEnergyGraph.Size = new Size(columnWidth, 260);
			reportEnergyGraph.EnergyGraph_Paint(reportEnergyGraph, new PaintEventArgs(g, bounds));
			g.Restore(pageState);
		}

		private void reportPanel_Paint(object sender, PaintEventArgs e)
		{
			DrawPage(e.Graphics, new Rectangle(16, 16, reportPanel.Width - 32, reportPanel.Height - 32));
		}

		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{	
					components.Dispose();
				}
				reportEnergyGraph.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// required method.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Report));
			this.reportPanel = new System.Windows.Forms.Panel();
			this.buttonOk = new System.Windows.Forms.Button();
			this.reportEnergyGraph = new siemens.payback.EnergyGraph();
			this.SuspendLayout();
			// 
			// reportPanel
			// 
			this.reportPanel.BackColor = System.Drawing.Color.White;
			this.reportPanel.Location = new System.Drawing.Point(0, 0);
			this.reportPanel.Name = "reportPanel";
			this.reportPanel.Size = new System.Drawing.Size(800, 600);
			this.reportPanel.TabIndex = 0;
			this.reportPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.reportPanel_Paint);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(362, 612);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "button.ok";
			// 
			// reportEnergyGraph
			// 
			this.reportEnergyGraph.Name = "reportEnergyGraph";
			// 
			// Report
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(800, 646);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.reportPanel,
																		  this.buttonOk});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Report";
			this.Text = "menu.viewReport";
			this.ResumeLayout(false);

		}
	}
}

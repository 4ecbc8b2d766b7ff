/*
 * Shows the payback calculation results in a dialog and lets the user save them as a CSV file. The
 * constructor loads the translated labels and reads the two separator strings once per process. It
 * then calls BuildResultString, which asks the Payback object for each result section twice: once
 * with the window separator for the formatted rich text box, and once with the file separator for
 * a plain string kept in flatText. The export button later writes that stored string unchanged, so
 * the file holds the data as it was when the dialog was opened.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace siemens.payback
{
	public class ResultsTable : Form
	{
		#region resource data
		private RichTextBox resultsRichTextBox;
		private Button resultsButtonExportToCSVFile;
		private Label labelErrorMessage;
		private SaveFileDialog saveFileDialog;
		#endregion

		// separators for csv file and results window 
		private static string fileSeparatorString = null;
		/// <summary>
		/// Both separators are static, so only the first dialog reads them from the translations
		/// and every later dialog reuses them. They stay null until that first read.
		/// </summary>
		private static string windowSeparatorString = null;
		Payback payback;
		/// <summary>
		/// Plain-text copy of the results, built with the file separator and written out by the
		/// export button.
		/// </summary>
		string flatText;

		private System.ComponentModel.Container components = null;

		#region constructors

		public ResultsTable(Payback payback)
		{
			this.payback = payback;
			// This must run before the label texts below are set, because it creates those
			// controls and gives them placeholder keys as their text.
			InitializeComponent();
			Text = app.PaybackEnv.ApplEnv.GetTranslation("results.header");
			labelErrorMessage.Text = app.PaybackEnv.ApplEnv.GetTranslation("err.failed");
			resultsButtonExportToCSVFile.Text = app.PaybackEnv.ApplEnv.GetTranslation("results.buttonExportToCSVFile");

			// get separator strings for results window and csv file
			if (fileSeparatorString == null || windowSeparatorString == null)
			{
				// If either lookup throws, both separators fall back to comma and colon together,
				// so the pair never mixes a configured value with a default.
				try 
				{
					fileSeparatorString = app.PaybackEnv.ApplEnv.GetTranslation("results.fileSeparatorStringCSV");
					windowSeparatorString = app.PaybackEnv.ApplEnv.GetTranslation("results.windowSeparatorString");
				}
				catch (System.Exception e)
				{
					app.ErrorHandling.HandleException(e, "Missing 'results.fileSeparatorString' or'results.windowSeparatorString' in configuration file, Using default instead");
					fileSeparatorString = ",";
					windowSeparatorString = ":";
				}
			}
			// This needs payback and the separators set above, so it runs last.
			BuildResultString();
		}
		#endregion

		// build the result string which is necessary to save the csv file
		private void BuildResultString()
		{
			// Each section is appended twice in step, to sb with the file separator and to the
			// rich text box with the window separator, so both outputs list the same rows in the
			// same order.
			string strLineBreak = "\r\n";
			string strDoubleLineBreak = "\r\n\r\n";
			StringBuilder sb = new StringBuilder(200);
			// Clearing the box first makes every AppendText below build on an empty text.
			resultsRichTextBox.Text = "";

			// normal font for result table
			System.Drawing.Font oldFont = resultsRichTextBox.SelectionFont;

			// FontStyle: bold for results table headers, kept for the dialog's life as the rich text box draws with it
			Font newFont = new Font(resultsRichTextBox.SelectionFont.FontFamily, resultsRichTextBox.SelectionFont.Size, FontStyle.Bold);
			{

				string strSectionHeader = app.PaybackEnv.ApplEnv.GetTranslation("results.OperatingConditions");
				// The file gets a blank line after this first header, while the window gets only a
				// single line break.
				sb.Append(strSectionHeader).Append(strDoubleLineBreak);
				// A SelectionFont set at the end of the text applies to whatever AppendText adds
				// next. That is how headers and totals come out bold and data rows come out in the
				// regular font.
				resultsRichTextBox.SelectionFont = newFont;
				resultsRichTextBox.AppendText(strSectionHeader);
				resultsRichTextBox.AppendText(strLineBreak);
				// Each section ends with an empty line, as in the window.
				sb.Append(payback.GetOperatingConditionsString(fileSeparatorString, strLineBreak, ""))
					.Append(strLineBreak);
				resultsRichTextBox.SelectionFont = oldFont;
				resultsRichTextBox.AppendText(payback.GetOperatingConditionsString(windowSeparatorString, strLineBreak, ""));
				resultsRichTextBox.AppendText(strLineBreak);


				strSectionHeader = app.PaybackEnv.ApplEnv.GetTranslation("results.DailyOperatingProfile");
				sb.Append(strSectionHeader).Append(strLineBreak);
				resultsRichTextBox.SelectionFont = newFont;
				resultsRichTextBox.AppendText(strSectionHeader);
				resultsRichTextBox.AppendText(strLineBreak);
				string strDailyHoursOff = app.PaybackEnv.ApplEnv.GetTranslation("results.DailyHoursOff");
				string strFlowPercentLabel = app.PaybackEnv.ApplEnv.GetTranslation("results.FlowPercentLabel");
				sb.Append(payback.GetDailyOperatingProfileString(fileSeparatorString,
					strLineBreak, strDailyHoursOff, strFlowPercentLabel)).Append(strLineBreak);
				resultsRichTextBox.SelectionFont = oldFont;
				resultsRichTextBox.AppendText(payback.GetDailyOperatingProfileString(windowSeparatorString, 
					strLineBreak, strDailyHoursOff, strFlowPercentLabel));
				resultsRichTextBox.AppendText(strLineBreak);


				strSectionHeader = app.PaybackEnv.ApplEnv.GetTranslation("cost.groupBoxHeader");
				sb.Append(strSectionHeader).Append(strLineBreak);
				resultsRichTextBox.SelectionFont = newFont;
				resultsRichTextBox.AppendText(strSectionHeader);
				resultsRichTextBox.AppendText(strLineBreak);
				sb.Append(payback.GetYearlyEnergyCostsData(fileSeparatorString, strLineBreak));
				resultsRichTextBox.SelectionFont = oldFont;
				resultsRichTextBox.AppendText(payback.GetYearlyEnergyCostsData(windowSeparatorString, strLineBreak));
				// The total follows the data directly, so it stays inside the costs section.
				sb.Append(payback.GetYearlyEnergyCostsTotal(fileSeparatorString, strLineBreak)).Append(strLineBreak);
				// Totals are drawn bold, like the section headers.
				resultsRichTextBox.SelectionFont = newFont;
				resultsRichTextBox.AppendText(payback.GetYearlyEnergyCostsTotal(windowSeparatorString, strLineBreak));
				resultsRichTextBox.AppendText(strLineBreak);


				strSectionHeader = app.PaybackEnv.ApplEnv.GetTranslation("saving.groupBoxHeader");
				sb.Append(strSectionHeader).Append(strLineBreak);
				resultsRichTextBox.SelectionFont = newFont;
				resultsRichTextBox.AppendText(strSectionHeader);
				resultsRichTextBox.AppendText(strLineBreak);
				sb.Append(payback.GetSavingsAnalysisData(fileSeparatorString, strLineBreak));
				resultsRichTextBox.SelectionFont = oldFont;
				resultsRichTextBox.AppendText(payback.GetSavingsAnalysisData(windowSeparatorString, strLineBreak));
				sb.Append(payback.GetSavingsAnalysisTotal(fileSeparatorString, strLineBreak)).Append(strLineBreak);
				resultsRichTextBox.SelectionFont = newFont;
				resultsRichTextBox.AppendText(payback.GetSavingsAnalysisTotal(windowSeparatorString, strLineBreak));
				resultsRichTextBox.AppendText(strLineBreak);

				// The return and payback lines have no header of their own and close both outputs.
				// In the window they are drawn bold.
				sb.Append(payback.GetRoiAndPayback(fileSeparatorString, strLineBreak));
				resultsRichTextBox.SelectionFont = newFont;
				resultsRichTextBox.AppendText(payback.GetRoiAndPayback(windowSeparatorString, strLineBreak));
				resultsRichTextBox.AppendText(strLineBreak);
			}
			// This string is not rebuilt later, so changes made to payback after construction
			// never reach the exported file.
			flatText = sb.ToString();
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Die einzige Methode, die für die Unterstützung des Designers verwendet wird
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsTable));
			this.resultsButtonExportToCSVFile = new System.Windows.Forms.Button();
			this.resultsRichTextBox = new System.Windows.Forms.RichTextBox();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.labelErrorMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// resultsButtonExportToCSVFile
			// 
			this.resultsButtonExportToCSVFile.Location = new System.Drawing.Point(16, 608);
			this.resultsButtonExportToCSVFile.Name = "resultsButtonExportToCSVFile";
			this.resultsButtonExportToCSVFile.Size = new System.Drawing.Size(160, 23);
			this.resultsButtonExportToCSVFile.TabIndex = 1;
			this.resultsButtonExportToCSVFile.Text = "results.buttonExportToCSVFile";
			this.resultsButtonExportToCSVFile.Click += new System.EventHandler(this.resultsButtonExportToCSVFile_Click);
			// 
			// resultsRichTextBox
			// 
			this.resultsRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.resultsRichTextBox.Location = new System.Drawing.Point(8, 8);
			this.resultsRichTextBox.Name = "resultsRichTextBox";
			this.resultsRichTextBox.Size = new System.Drawing.Size(512, 584);
			this.resultsRichTextBox.TabIndex = 2;
			this.resultsRichTextBox.Text = "";
			// 
			// labelErrorMessage
			// 
			this.labelErrorMessage.BackColor = System.Drawing.Color.Yellow;
			this.labelErrorMessage.Location = new System.Drawing.Point(192, 600);
			this.labelErrorMessage.Name = "labelErrorMessage";
			this.labelErrorMessage.Size = new System.Drawing.Size(328, 48);
			this.labelErrorMessage.TabIndex = 3;
			this.labelErrorMessage.Text = "err.failed";
			this.labelErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelErrorMessage.Visible = false;
			// 
			// ResultsTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 650);
			this.Controls.Add(this.labelErrorMessage);
			this.Controls.Add(this.resultsRichTextBox);
			this.Controls.Add(this.resultsButtonExportToCSVFile);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ResultsTable";
			this.Text = "ResultsTable";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Bereinigte Ressourcen benutzen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// This runs only on an explicit Dispose call, and components is released only if it
			// was assigned.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region resource data handling

		private void resultsButtonExportToCSVFile_Click(object sender, System.EventArgs e)
		{
			try
			{
				// hide error message
				labelErrorMessage.Visible = false;

				string CSVFilter = app.PaybackEnv.ApplEnv.GetTranslation("results.CommaSeparatedFiles");
				// The filter format is display text, a pipe, then the pattern. For example, a
				// translation of "CSV files" gives "CSV files (*.csv)|*.csv".
				saveFileDialog.Filter = string.Format("{0} (*.csv)|*.csv", CSVFilter);
				// The dialog puts the process's current directory back after it closes.
				saveFileDialog.RestoreDirectory = true;

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					Stream myStream = null;
					using (myStream = saveFileDialog.OpenFile())
					{
						// If OpenFile returns no stream, the handler leaves without writing
						// anything.
						if (myStream == null)
						{
							return;
						}
						// Encoding.Unicode writes UTF-16 little-endian with a byte order mark.
						// Disposing the writer also closes the underlying stream.
						using (StreamWriter writer = new StreamWriter(myStream, System.Text.Encoding.Unicode))
						{
							writer.Write(flatText);
						}
					}
				}
			}
			catch (Exception exc)
			{
				// show error message
				labelErrorMessage.Visible = true;
				// Failures from the translation lookup, the dialog or the write all end up here.
				// The yellow label stays visible until the next click hides it.
				app.ErrorHandling.HandleException(exc, "cannot save results to csv file");
			}
		}

		#endregion
	}
}

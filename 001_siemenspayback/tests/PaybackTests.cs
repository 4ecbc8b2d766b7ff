/*
 * Drives the main payback window end to end: tests set its private controls by reflection, click
 * its menu items or invoke its private handlers, then read results back from labels, text boxes,
 * the energy graph and the shared settings. The constructor fixes the culture to "en" and the
 * currency to "CHF" before it builds a fresh window, so each test starts from the same defaults,
 * and Dispose frees that window. Get, Control, Text and Number find fields by name, and Invoke and
 * Call run non-public instance methods. Tests run one at a time because they share static state
 * such as RegistryData, PaybackEnv and the picture window instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using siemens.payback;
using siemens.payback.app;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace siemens.payback.tests
{
	/// <summary>
	/// Drives the main window as a user would: values go into its controls, menu items are
	/// clicked, and the results are read from its labels. A modal dialog a test opens closes once shown.
	/// </summary>
	public class PaybackTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new class instance for each test, so every test gets its own window.
		/// </summary>
		private readonly Payback payback;

		/// <summary>
		/// The culture and currency are set before the window is built, because the texts and
		/// currency labels checked below expect English and CHF.
		/// </summary>
		public PaybackTests()
		{
			RegistryData.Culture = "en";
			RegistryData.CurrencyCode = "CHF";
			payback = new Payback();
		}

		public void Dispose()
		{
			payback.Dispose();
		}

		/// <summary>
		/// Searches instance and static non-public fields of the runtime type. GetField returns
		/// null for an unknown name, so a misspelt name ends in a NullReferenceException, and a
		/// wrong T ends in an InvalidCastException.
		/// </summary>
		internal static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
		}

		private T Control<T>(string name) { return Get<T>(payback, name); }
		private string Text(string name) { return Control<Label>(name).Text; }
		/// <summary>
		/// long.Parse throws on empty or fractional text, so Number is only used on labels that
		/// show whole numbers.
		/// </summary>
		private long Number(string name) { return long.Parse(Text(name)); }

		/// <summary>
		/// An exception thrown inside the called handler reaches the caller wrapped in a
		/// TargetInvocationException, which the failed-open check relies on.
		/// </summary>
		private static void Invoke(object owner, string method, params object[] args)
		{
			owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		private void Call(string method, params object[] args) { Invoke(payback, method, args); }

		/// <summary>
		/// Counts every pixel that matches the colour test, reading each one with GetPixel.
		/// </summary>
		private static int CountPixels(Bitmap bitmap, Func<Color, bool> match)
		{
			int count = 0;
			for (int x = 0; x < bitmap.Width; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if (match(bitmap.GetPixel(x, y))) count++;
			return count;
		}

		[Fact]
		public void StartShowsTranslatedTextsDefaultsAndResults()
		{
			Assert.Equal("Payback of a variable speed drive", payback.Text);
			Assert.Equal("Variable inlet vane", Text("costLabelVariableInletVane"));
			Assert.Equal("CHF", Text("labelCCY_0"));
			Assert.Equal(0.15m, Control<NumericUpDown>("usageNumericUpDownUtilityRate").Value);
			Assert.Equal("5", Text("flowLabel_7"));
			// The energy savings label must equal the method's yearly cost minus the drive's
			// yearly cost.
			Assert.True(Number("costLabelVariableInletVaneResult") > Number("costLabelVariableSpeedDriveResult"));
			Assert.Equal(Number("costLabelVariableInletVaneResult") - Number("costLabelVariableSpeedDriveResult"), Number("costLabelEnergySavingsResult"));
			// With no investment cost entered yet, the payback period stays blank.
			Assert.Equal("", Text("investLabelPaybackPeriodResult"));
		}

		[Fact]
		public void PumpAndItsControlMethodChangeCurveAndCosts()
		{
			long vane = Number("costLabelVariableInletVaneResult");
			// Switching to a pump hides the inlet vane choice and renames the method's cost label.
			Control<RadioButton>("typeRadioButtonPump").Checked = true;
			Assert.False(Control<RadioButton>("fansRadioButtonVariableInletVane").Visible);
			Assert.Equal("Throttle", Text("costLabelVariableInletVane"));
			EnergyGraph graph = Control<EnergyGraph>("resultEnergyGraph");
			// The pump's alternative curve starts at 40, while the fan curve starts at (5, 45), as
			// the graph test checks.
			Assert.Equal(40, graph.FlowEnergyData.AlternativeCurve[0].Y);
			long throttle = Number("costLabelVariableInletVaneResult");
			Assert.NotEqual(vane, throttle);

			Control<RadioButton>("fansRadioButtonBypass").Checked = true;
			Assert.Equal("Full flow", Text("costLabelVariableInletVane"));
			// full power all 24 hours but the hours off: 10 kW * 0.15 * 365 * 24 h
			Assert.Equal(13140, Number("costLabelVariableInletVaneResult"));

			// Going back to a fan with the two speed method keeps the first graph point.
			Control<RadioButton>("typeRadioButtonFan").Checked = true;
			Control<RadioButton>("fansRadioButton2Speed").Checked = true;
			Assert.False(graph.SkipFirstPoint);
			Assert.Equal("Two speed motor", Text("costLabelVariableInletVane"));
		}

		[Fact]
		public void DriveTypeChangesImprovedPowerFactor()
		{
			// By default the power factor saving is 1% of the method's cost. An AC line reactor
			// makes it 2% and no choke makes it 0. For example, 13140 gives 131, then 262.
			long mech = Number("costLabelVariableInletVaneResult");
			Assert.Equal(mech / 100, Number("savingLabelImprovedPowerFactorResult"));
			Control<RadioButton>("driveRadioButtonVSDWithACLineReactor").Checked = true;
			Assert.Equal(mech * 2 / 100, Number("savingLabelImprovedPowerFactorResult"));
			Control<RadioButton>("driveRadioButtonNoACOrDCLinkChoke").Checked = true;
			Assert.Equal(0, Number("savingLabelImprovedPowerFactorResult"));
		}

		[Fact]
		public void UsageChangesResultsAndStandardPowersJump()
		{
			long yearly = Number("costLabelVariableInletVaneResult");
			// 73 days is a fifth of 365, so the yearly cost falls to about a fifth. The ±1 allows
			// for rounding.
			Control<NumericUpDown>("usageNumericUpDownDaysPerYear").Value = 73;
			Assert.InRange(Number("costLabelVariableInletVaneResult"), yearly / 5 - 1, yearly / 5 + 1);

			// Doubling the rate from 0.15 to 0.3 doubles the cost to two fifths of the start
			// value, within ±2.
			Control<NumericUpDown>("usageNumericUpDownUtilityRate").Value = 0.3m;
			Assert.InRange(Number("costLabelVariableInletVaneResult"), 2 * yearly / 5 - 2, 2 * yearly / 5 + 2);

			long kw = Number("costLabelVariableInletVaneResult");
			// Power kind index 1 scales the cost by 746/1000, so 2000 becomes 1492.
			Control<ComboBox>("usageComboBoxPowerKind").SelectedIndex = 1;
			Assert.InRange(Number("costLabelVariableInletVaneResult"), kw * 746 / 1000 - 1, kw * 746 / 1000 + 1);

			// With standard values off, Up leaves 10 unchanged. With them on, Up jumps to the next
			// listed power (10 to 15 under kind 1), and a mouse-down at (5, 10) steps back to 10.
			// Under kind 0, Up from 10 gives 11, and 400, which is above the list, snaps to 315.
			NumericUpDown power = Control<NumericUpDown>("usageNumericUpDownMotorPower");
			Call("usageNumericUpDownMotorPower_KeyUp", power, new KeyEventArgs(Keys.Up));
			Assert.Equal(10m, power.Value);
			Control<CheckBox>("usageCheckBoxUseStandardVaues").Checked = true;
			Call("usageNumericUpDownMotorPower_KeyUp", power, new KeyEventArgs(Keys.Up));
			Assert.Equal(15m, power.Value);
			Call("usageNumericUpDownMotorPower_MouseDown", power, new MouseEventArgs(MouseButtons.Left, 1, 5, 10, 0));
			Assert.Equal(10m, power.Value);
			Control<ComboBox>("usageComboBoxPowerKind").SelectedIndex = 0;
			Call("usageNumericUpDownMotorPower_KeyUp", power, new KeyEventArgs(Keys.Up));
			Assert.Equal(11m, power.Value);
			power.Value = 400;
			Call("usageNumericUpDownMotorPower_KeyUp", power, new KeyEventArgs(Keys.Up));
			Assert.Equal(315m, power.Value);
		}

		[Fact]
		public void InvestmentCostsAddUpAndGiveRoiAndPayback()
		{
			// The box drops characters that are not digits, so "4a00-0" becomes "4000". The total
			// adds the parts: 4000 + 1000 = 5000.
			TextBox purchase = Control<TextBox>("ticTextBoxInitialPurchase");
			purchase.Text = "4a00-0";
			Assert.Equal("4000", purchase.Text);
			Control<TextBox>("ticTextBoxLabourCost").Text = "1000";
			Assert.Equal("5000", Control<TextBox>("ticTextBoxTotalInvestmentCost").Text);
			long savings = Number("savingLabelTotalYearlySavingsResult");
			// ROI is 100 * savings / total as a whole percent, and payback is 12 * total / savings
			// months. With savings of 2500 that gives 50% and 24 months.
			Assert.Equal((100 * savings / 5000) + "%", Text("investLabelReturnOnInvestmentResult"));
			Assert.Equal((12 * 5000 / savings) + " months", Text("investLabelPaybackPeriodResult"));

			// An emptied box shows "0" and drops out of the total.
			purchase.Text = "";
			Assert.Equal("0", purchase.Text);
			Assert.Equal("1000", Control<TextBox>("ticTextBoxTotalInvestmentCost").Text);
			// An oversized number is capped at long.MaxValue / 2, which drives the whole-number
			// ROI down to 0%.
			purchase.Text = "99999999999999999999";
			Assert.Equal((long.MaxValue / 2).ToString(), purchase.Text);
			Assert.Equal("0%", Text("investLabelReturnOnInvestmentResult"));
			// Three capped parts add up past the long range, and the test expects the total to
			// read "0".
			Control<TextBox>("ticTextBoxInstallation").Text = purchase.Text;
			Control<TextBox>("ticTextBoxDownTime").Text = purchase.Text;
			Assert.Equal("0", Control<TextBox>("ticTextBoxTotalInvestmentCost").Text);
		}

		[Fact]
		public void SavingsEstimatesArePercentOfTheMethodsCost()
		{
			// The estimates are percentages of the method's cost, so 10% gives mech / 10 and 5%
			// gives mech / 20.
			Control<NumericUpDown>("estimateNumericUpDownReducedMaintenance").Value = 10;
			Control<NumericUpDown>("estimateNumericUpDownReducedMotorStress").Value = 5;
			long mech = Number("costLabelVariableInletVaneResult");
			Assert.Equal(mech / 10, Number("savingLabelReducedMaintenanceResult"));
			Assert.Equal(mech / 20, Number("savingLabelReducedMotorStressResult"));
			// The total yearly savings is the energy saving plus the 1% power factor saving plus
			// both estimates.
			Assert.Equal(Number("savingLabelEnergySavingResult") + mech / 100 + mech / 10 + mech / 20, Number("savingLabelTotalYearlySavingsResult"));
		}

		/// <summary>
		/// Adds the hours shown on rows 0 to 10 of the daily profile.
		/// </summary>
		private decimal HoursSum()
		{
			decimal sum = 0;
			for (int i = 0; i <= 10; i++) sum += Util.DecimalParse(Text("flowLabel_" + i));
			return sum;
		}

		[Fact]
		public void ProfileRebalancesToADayKeepsLockedRowsAndGrowsTheScale()
		{
			// Clicking a row's picture toggles its lock: red means locked and green means
			// unlocked.
			PictureBox lockBox = Control<PictureBox>("flowPictureBox_7");
			Call("flowPictureBox_Click", lockBox, EventArgs.Empty);
			Assert.Equal(Color.Red, lockBox.BackColor);

			// Moving row 0 rebalances the unlocked rows while locked row 7 keeps its 5 hours. The
			// day then sums to between 23 and 24 hours because the shown values are rounded.
			Control<TrackBar>("flowTrackBar_0").Value = 50;
			Assert.Equal("4", Text("flowLabel_0"));
			Assert.Equal("5", Text("flowLabel_7"));
			Assert.InRange(HoursSum(), 23m, 24m);

			// Moving a locked row's own slider leaves its hours unchanged.
			Control<TrackBar>("flowTrackBar_7").Value = 10;
			Assert.Equal("5", Text("flowLabel_7"));

			Call("flowPictureBox_Click", lockBox, EventArgs.Empty);
			Assert.Equal(Color.Green, lockBox.BackColor);
			// Once row 7 is unlocked, slider 10 at 100 shows 8 hours. Emptying row 0 then pushes
			// row 10 above 8, and the scale grows so its maximum equals row 10 and its middle
			// shows half the maximum at one decimal.
			Control<TrackBar>("flowTrackBar_10").Value = 100;
			Assert.Equal("8", Text("flowLabel_10"));
			Control<TrackBar>("flowTrackBar_0").Value = 0;
			decimal max = Util.DecimalParse(Text("flowLabelScaleMax"));
			Assert.True(max > 8);
			Assert.Equal(Util.FixPrecisionString(max / 2, 1), Text("flowLabelScaleMiddle"));
			Assert.Equal(max, Util.DecimalParse(Text("flowLabel_10")));
			Assert.InRange(HoursSum(), 23m, 24m);
		}

		[Fact]
		public void EnergyGraphDrawsTheVariableSpeedAndTheMethodsCurve()
		{
			// Curve points are (flow %, power %). The fan's alternative curve runs from (5, 45) to
			// (100, 100), and the variable speed curve gives 12 at 50% flow.
			EnergyGraph graph = Control<EnergyGraph>("resultEnergyGraph");
			Point[] curve = graph.FlowEnergyData.AlternativeCurve;
			Assert.Equal(new Point(5, 45), curve[0]);
			Assert.Equal(new Point(100, 100), curve[19]);
			Assert.Equal(new Point(50, 12), graph.FlowEnergyData.VariableSpeedCurve[9]);
			// A graph placed away from its parent's corner draws inside itself as well.
			EnergyGraph placed = new EnergyGraph();
			placed.Bounds = new Rectangle(300, 80, graph.Width, graph.Height);
			// The copied parameters let the second graph draw the same curves at its offset
			// position.
			payback.CopyEnergyGraphParameters(placed);
			foreach (EnergyGraph drawn in new[] { graph, placed })
			using (Bitmap bitmap = new Bitmap(graph.Width, graph.Height))
			{
				drawn.DrawToBitmap(bitmap, new Rectangle(0, 0, graph.Width, graph.Height));
				// Both a red curve and a blue curve must appear, with more than 50 pixels each.
				Assert.True(CountPixels(bitmap, c => c.R > 200 && c.G < 50 && c.B < 50) > 50);
				Assert.True(CountPixels(bitmap, c => c.B > 200 && c.R < 50 && c.G < 50) > 50);
			}
			placed.Dispose();
		}

		[Fact]
		public void SaveThenOpenRestoresEveryInput()
		{
			// The file is deleted at the end only if every earlier assertion passes.
			string file = Path.Combine(Path.GetTempPath(), "payback-test.easysave");
			Control<RadioButton>("typeRadioButtonPump").Checked = true;
			Control<RadioButton>("fansRadioButton2Speed").Checked = true;
			Control<RadioButton>("driveRadioButtonVSDWithDCLinkChoke").Checked = true;
			Control<NumericUpDown>("usageNumericUpDownMotorPower").Value = 22.5m;
			Control<TextBox>("ticTextBoxInstallation").Text = "2500";
			// Only row 3 is locked, so row 4 must come back unlocked after reopening.
			Call("flowPictureBox_Click", Control<PictureBox>("flowPictureBox_3"), EventArgs.Empty);
			Control<TrackBar>("flowTrackBar_10").Value = 100;
			string[] results = { Text("costLabelVariableInletVaneResult"), Text("investLabelPaybackPeriodResult"), Text("flowLabel_5") };

			// Setting the current file name lets Save write to the known path without asking, as
			// the reopen below shows.
			typeof(Payback).GetField("currentFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(payback, file);
			Get<MenuItem>(payback, "menuSave").PerformClick();

			// While this static field is set, the next window opens that file when it is built.
			typeof(Payback).GetField("DocumentToBeOpened", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, file);
			using (Payback opened = new Payback())
			{
				Assert.True(Get<RadioButton>(opened, "typeRadioButtonPump").Checked);
				Assert.True(Get<RadioButton>(opened, "fansRadioButton2Speed").Checked);
				// A pump using the two speed method labels its cost "Bypass".
				Assert.Equal("Bypass", Get<Label>(opened, "costLabelVariableInletVane").Text);
				Assert.True(Get<RadioButton>(opened, "driveRadioButtonVSDWithDCLinkChoke").Checked);
				Assert.Equal(22.5m, Get<NumericUpDown>(opened, "usageNumericUpDownMotorPower").Value);
				// Only the installation cost was entered, so the total is 2500.
				Assert.Equal("2500", Get<TextBox>(opened, "ticTextBoxTotalInvestmentCost").Text);
				Assert.Equal(Color.Red, Get<PictureBox>(opened, "flowPictureBox_3").BackColor);
				Assert.Equal(Color.Green, Get<PictureBox>(opened, "flowPictureBox_4").BackColor);
				Assert.Equal(Util.DecimalParse(Text("flowLabelScaleMax")), Util.DecimalParse(Get<Label>(opened, "flowLabelScaleMax").Text));
				Assert.Equal(results, new[] { Get<Label>(opened, "costLabelVariableInletVaneResult").Text, Get<Label>(opened, "investLabelPaybackPeriodResult").Text, Get<Label>(opened, "flowLabel_5").Text });
				Assert.Equal(file, Get<string>(opened, "currentFileName"));
			}

			// A file with too few hours fails to open; the sliders still rebalance the day.
			string broken = File.ReadAllText(file) + "\nHoursPerDay=1;2";
			// The file text is encoded as UTF-16. OpenStream's exception comes back wrapped by
			// Invoke.
			Assert.Throws<TargetInvocationException>(() => Call("OpenStream", new MemoryStream(System.Text.Encoding.Unicode.GetBytes(broken))));
			Control<TrackBar>("flowTrackBar_0").Value = 50;
			Assert.InRange(HoursSum(), 23m, 24m);
			File.Delete(file);
		}

		[Fact]
		public void ResultsTableShowsAndExportsTheResults()
		{
			// The purchase cost of 3000 becomes the total investment listed in the table.
			Control<TextBox>("ticTextBoxInitialPurchase").Text = "3000";
			using (ResultsTable table = new ResultsTable(payback))
			{
				// Closing the dialog from its Shown event lets ShowDialog return once the table
				// has been filled.
				table.Shown += delegate { table.Close(); };
				table.ShowDialog(payback);
				string csv = Get<string>(table, "flatText");
				Assert.Contains("Operating days per year;365", csv);
				Assert.Contains("Total investment cost;3000 CHF", csv);
				Assert.Contains("70 % flow;5 hours", csv);
				Assert.Contains("Payback period;" + Text("investLabelPaybackPeriodResult"), csv);
				// The export uses "label;value" lines joined by CRLF, with a blank line between
				// sections.
				Assert.Contains("\r\nDaily operating profile\r\nHours off;", csv);
				Assert.Contains("Energy savings;" + Text("costLabelEnergySavingsResult") + " CHF\r\n\r\nYearly savings\r\n", csv);
				Assert.Contains("Energy savings: " + Text("costLabelEnergySavingsResult") + " CHF", Get<RichTextBox>(table, "resultsRichTextBox").Text);
			}
		}

		[Fact]
		public void PrintedReportPageHoldsTextAndGraph()
		{
			// The handler draws onto a white 850×1100 page inside 50-pixel margins. Over 2000 dark
			// pixels show text, and over 50 red pixels show the graph.
			using (Bitmap page = new Bitmap(850, 1100))
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
				Call("printDocument_PrintReport", null, new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null));
				Assert.True(CountPixels(page, c => c.R < 50 && c.G < 50 && c.B < 50) > 2000);
				Assert.True(CountPixels(page, c => c.R > 200 && c.G < 50 && c.B < 50) > 50);
			}
		}

		[Fact]
		public void LanguageMenuTranslatesTextsAndOpensItsHelpFile()
		{
			// Each language item sets the culture, translates the controls and menus, and picks
			// the matching help file.
			Menu.MenuItemCollection languages = Get<MenuItem>(payback, "menuLanguage").MenuItems;
			Assert.Equal(new[] { "English", "Deutsch" }, new[] { languages[0].Text, languages[1].Text });
			languages[1].PerformClick();
			Assert.Equal("de", RegistryData.Culture);
			Assert.Equal("Ventilator", Control<RadioButton>("typeRadioButtonFan").Text);
			Assert.Equal("Schweizer Franken CHF", Get<MenuItem>(payback, "menuCurrency").MenuItems[0].Text);
			Assert.EndsWith("EasySave-de.chm", PaybackEnv.HelpFile);
			languages[0].PerformClick();
			Assert.Equal("Fan", Control<RadioButton>("typeRadioButtonFan").Text);
			Assert.EndsWith("EasySave.chm", PaybackEnv.HelpFile);

			// On a Chinese system the default is the configured "zh-cn".
			System.Globalization.CultureInfo system = Application.CurrentCulture;
			Application.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
			Assert.Equal("zh-cn", PaybackEnv.GetDefaultCulture());
			// The system culture is restored so later tests see it unchanged.
			Application.CurrentCulture = system;
		}

		[Fact]
		public void CurrencyMenuChangesLabelsAndDefaultPrice()
		{
			// Currency item 1 switches the labels to EUR and resets the default rate from 0.15 to
			// 0.2. A rate set afterwards to 0.25 is kept when currency item 2 is chosen.
			NumericUpDown rate = Control<NumericUpDown>("usageNumericUpDownUtilityRate");
			Get<MenuItem>(payback, "menuCurrency").MenuItems[1].PerformClick();
			Assert.Equal("EUR", Text("labelCCY_4"));
			Assert.Equal("EUR per kWh", Text("usageLabelUtilityRateCCY"));
			Assert.Equal(0.2m, rate.Value);
			Assert.Equal("EUR", RegistryData.CurrencyCode);
			rate.Value = 0.25m;
			Get<MenuItem>(payback, "menuCurrency").MenuItems[2].PerformClick();
			Assert.Equal(0.25m, rate.Value);
		}

		[Fact]
		public void UserDataAndStartUpSettingAreKept()
		{
			// Pressing Ok stores the entered name and city. In the settings string a semicolon
			// appears escaped as "\;", while the report string keeps the raw text, followed by
			// line breaks.
			using (UserData dialog = new UserData())
			{
				Get<TextBox>(dialog, "setupTextBoxName").Text = "Ann;Lee";
				Get<TextBox>(dialog, "setupTextBoxCityState").Text = "Bern\\";
				Invoke(dialog, "setupButtonOk_Click", null, EventArgs.Empty);
			}
			Assert.Contains("Ann;Lee", PaybackEnv.GetRegistryDataString().Replace("\\;", ";"));
			Assert.StartsWith("Ann;Lee\r\n", RegistryData.ToReportString());
			Assert.Contains("Bern\\\r\n", RegistryData.ToReportString());

			// Each click flips the splash screen flag and its menu check. The settings string ends
			// with the new value, and a second click restores the starting value.
			MenuItem showAtStartUp = Get<MenuItem>(payback, "menuItemShowAtStartUp");
			bool before = RegistryData.ShowSplashScreen;
			showAtStartUp.PerformClick();
			Assert.Equal(!before, showAtStartUp.Checked);
			Assert.EndsWith((!before).ToString(), PaybackEnv.GetRegistryDataString());
			showAtStartUp.PerformClick();
			Assert.Equal(before, RegistryData.ShowSplashScreen);
		}

		[Fact]
		public void AboutShowsTheConfiguredVersion()
		{
			using (About about = new About())
			{
				Assert.Equal("Version 1.0.0", Get<Label>(about, "aboutLabelVersion").Text);
			}
		}

		[Fact]
		public void PictureWindowFollowsTheChosenMethod()
		{
			// The picture window is a shared instance that follows the chosen method. It is closed
			// at the end so other tests do not find it open.
			Call("fansPumpsPictureBox_Click", null, EventArgs.Empty);
			FanAndPumpPicture picture = FanAndPumpPicture.Instance;
			Assert.True(FanAndPumpPicture.IsVisible());
			Assert.True(Get<PictureBox>(picture, "fansPumpsPictureBoxVariableInletVane").Visible);
			Control<RadioButton>("fansRadioButtonOutletDamper").Checked = true;
			Assert.Equal("Outlet damper", picture.Text);
			Assert.True(Get<PictureBox>(picture, "fansPumpsPictureBoxOutletDamper").Visible);
			Assert.False(Get<PictureBox>(picture, "fansPumpsPictureBoxVariableInletVane").Visible);
			FanAndPumpPicture.CloseInstance();
		}

		[Fact]
		public void DebugBoxDumpsThenClearsTheRecordedErrors()
		{
			// The debug flag is static, so it is switched back off at the end. The first
			// mouse-down lists the recorded errors newest first, and the second clears the box.
			FieldInfo debug = typeof(Payback).GetField("debugEnabled", BindingFlags.NonPublic | BindingFlags.Static);
			debug.SetValue(null, true);
			ErrorHandling.HandleException(new Exception("first"));
			ErrorHandling.HandleException(new Exception("second"), "with message");
			TextBox box = Control<TextBox>("debugTextBox");
			Call("debugTextBox_MouseDown", box, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
			Assert.True(box.Text.IndexOf("with message") < box.Text.IndexOf("first"));
			Call("debugTextBox_MouseDown", box, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
			Assert.Equal("", box.Text);
			debug.SetValue(null, false);
		}
	}
}

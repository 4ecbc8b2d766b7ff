namespace siemens.payback.calc
{
	// The calculation namespace that Payback.cs imports. The yearly costs, savings, ROI and
	// payback are computed by Payback.GetResultData with the curves of app.FlowEnergyData.
}

namespace siemens.payback.app
{
	/// <summary>
	/// contains the result data. It is very simple and useless in case the relation between the input data is ignored.
	/// </summary>
	public class ResultData
	{
		/// <summary> yearly cost of mechanical driven pump in money</summary>
		public long mechCost;

		/// <summary> yearly cost of variable speed drive in money</summary>
		public long driveCost;

		/// <summary> roi in percent</summary>
		public int roiInPercent;

		/// <summary> payback in months</summary>
		public long paybackInMonth;

		/// <summary> </summary>
		public long improvedPowerFactor;

		/// <summary> </summary>
		public long reducedMaintenance;

		/// <summary> </summary>
		public long reducedMotorStress;

		
		/// <summary> </summary>
		/// <remarks> </remarks>
		public long energySavings 
		{
			// Negative when the drive costs more per year than mechanical control. Example: 12000
			// - 7000 = 5000.
			get { return mechCost - driveCost; } 
		}



		/// <summary> </summary>
		/// <remarks> </remarks>
		public long totalYearlySavings
		{
			// Energy savings plus the three other yearly benefits.
			get { return energySavings + improvedPowerFactor + reducedMaintenance + reducedMotorStress; } 
		}
	}
}

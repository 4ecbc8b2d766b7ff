using System;
using System.Drawing;
using System.Text;

namespace siemens.payback.app
{
	/// <summary>
	/// Data container for flow related energy data
	/// </summary>
	public partial class FlowEnergyData
	{
		/// <summary>
		/// returns the value of the variable speed curve (cubic of the flow)
		/// </summary>
		/// <param name="percent">percent value</param>
		/// <returns>correpsonding y value of the curve</returns>
		public static decimal VariableSpeedFunction(int percent)
		{
			if (percent < 0)
			{
				percent = 0;
			}
			
			if (percent > 100)
			{
				percent = 100;
			}

			// Cubic curve scaled to 0..100: 50 gives 125000 / 10000 = 12.5, and 100 gives 100.
			return  ((decimal) percent) * percent * percent / 10000;
		}


		/// <summary>
		/// returns the linear interpolated value of the user defined curve
		/// </summary>
		/// <param name="percent">percent value</param>
		/// <returns>correpsonding y value of the curve</returns>
		public decimal  AlternativeFunction(int percent)
		{
			if (percent < 0)
			{
				percent = 0;
			}
			
			if (percent > 100)
			{
				percent = 100;
			}
			
			// _alternative[k] holds the value at (k+1)*5 percent, so i is the point at or below
			// percent and j*5 is its percent. Below 5, i is -1, so the checks for zero and below 5
			// must come before any index use.
			int i = percent/5 - 1;
			int j = 1+i; 

			if (0 == percent)
			{
				return 0;
			}

			if (0 == percent % 5)
			{
				return _alternative[i];
			}
			else if (percent < 5)
			{
				// Below 5 the line runs from 0 at 0 % to the first point at 5 %.
				return _alternative[0] * percent / 5;
			}
			else
			{
				// Example for 37: i=6 (35 %) and j=7, so the result is _alternative[6] + 2 *
				// (_alternative[7] - _alternative[6]) / 5.
				return _alternative[i] + (percent - j*5) * (_alternative[j] - _alternative[i]) / 5;
			}
		}
		
		/// <summary>
		/// expects standard 20 values concatenated with semicolon 
		/// </summary>
		public string EnergyDataString
		{
			get
			{
				StringBuilder builder = new StringBuilder(200);
				string separationString = null;

				for (int i=0; i < _alternative.Length; i++)
				{
					if (null != separationString)
					{
						builder.Append(separationString);
					}
					separationString = ";";
					// Written with the current culture's decimal separator; DecimalParse reads
					// both '.' and ',' as the decimal point.
					builder.Append(_alternative[i]);
				}

				return builder.ToString();
			}

			set
			{
				try
				{
					// With the limit of 20, surplus fields stay joined in the last element. Fewer
					// than 20 fields, or a null value, end in the catch.
					string[] data = value.Split(new char[] {';'}, 20);
					for (int i=0; i < _alternative.Length; i++)
					{
						_alternative[i] = Util.DecimalParse(data[i]);
					}
				}
				catch (Exception exc)
				{
					ErrorHandling.HandleException(exc, "cannot handle energy flow string: " + value);
					// On any failure all points are reset to zero, including those already parsed.
					_alternative = new decimal[_dataVariableSpeed.Length];
				}
			}
		}
	

		/// <summary>
		/// returns the alternative curve as point array no matter if it is taken from static arrays or the dynamically 
		/// otherones
		/// </summary>
		/// <returns>an array of point</returns>
		public Point[]  AlternativeCurve
		{
			get 
			{
				return DecimalArrayToPointArray(_alternative);
			}
		}


		/// <summary>
		/// returns the variable speed curve as point array no matter if it is taken from static arrays or the dynamically 
		/// otherones
		/// </summary>
		/// <returns>an array of point</returns>
		public Point[] VariableSpeedCurve
		{
			get 
			{
				return DecimalArrayToPointArray(_dataVariableSpeed);
			}
		}
		

		/// <summary> point i lies at x = 5*(i+1) % flow and y = the value </summary>
		private static Point[] DecimalArrayToPointArray(decimal[] values)
		{
			Point[] points = new Point[values.Length];
			for (int i=0; i < values.Length; i++)
			{
				points[i] = new Point(5*(i+1), (int) values[i]);
			}
			return points;
		}

		/// <summary> the standard/static number of values of the chart data arrays </summary>
		private static decimal[] _dataVariableSpeed = new decimal [20] {VariableSpeedFunction(5), VariableSpeedFunction(10), VariableSpeedFunction(15),  VariableSpeedFunction(20),  VariableSpeedFunction(25),  VariableSpeedFunction(30), VariableSpeedFunction(35), VariableSpeedFunction(40), VariableSpeedFunction(45), VariableSpeedFunction(50), VariableSpeedFunction(55), VariableSpeedFunction(60), VariableSpeedFunction(65), VariableSpeedFunction(70), VariableSpeedFunction(75), VariableSpeedFunction(80), VariableSpeedFunction(85), VariableSpeedFunction(90), VariableSpeedFunction(95), VariableSpeedFunction(100)};

		/// <summary> user defined data </summary>
		private decimal[] _alternative = new decimal [_dataVariableSpeed.Length];
	}
}

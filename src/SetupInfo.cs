using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
	/// <summary>Provides a setup information.</summary>
	[System.Serializable]
	public struct SetupInfo
	{
		/// <summary>Secondary variable name.</summary>
		public string Var2Name;

		/// <summary>Secondary variable values. Ignored when <c>null</c>.</summary>
		public double[] Var2Values;

		/// <summary>Secondary variable start value.</summary>
		public double Var2Start;

		/// <summary>Secondary variable step width.</summary>
		public double Var2StepWidth;

		/// <summary>Secondary variable step count.</summary>
		public int Var2StepCount;

		#region Public Methods
		/// <summary>Converts to tab separated string.</summary>
		/// <returns>Returns tab separated string in the following fromat.
		/// <pre>
		/// {Var2Name} \t {Var2Values} \t {Var2Start} \t {Var2StepWidth} \t {Var2StepCount}
		/// where:
		/// {Var2Values} is comma separated list.
		/// </pre>
		/// </returns>
		public string ToTsv()
		{
			// When Var2Values is null or empty the second field is written empty; FromTsv reads
			// it back as an empty list.
			string val2 = "";
			if( Var2Values != null && 0 < Var2Values.Length ) {
				for(int i=0; i<Var2Values.Length; ++i)
				{
					if( 0 < i )
						val2 += ",";
					// Uses the invariant culture, and so does FromTsv, so a comma decimal separator
					// cannot clash with the list separator.
					val2 += Var2Values[i].ToString(CultureInfo.InvariantCulture);
				}
			}
			return string.Format("{0}\t{1}\t{2}\t{3}\t{4}",
				Var2Name, val2, Var2Start, Var2StepWidth, Var2StepCount);
		}

		/// <summary>Parses from tab separated string.</summary>
		/// <param name="tsv">
		/// Tab separated string must be as same as the ones returned
		/// by <see cref="ToTsv"/> method.
		/// </param>
		public void FromTsv(string tsv)
		{
			try {
				// Fewer than five fields throws IndexOutOfRange, which the catch turns into a full
				// Reset.
				string[] items = tsv.Split(new char[]{'\t'});
				if( 0 < items.Length )
				{
					string[] val2Values = items[1].Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);
					Var2Name = items[0];
					Var2Start = double.Parse(items[2]);
					Var2StepWidth = double.Parse(items[3]);
					Var2StepCount = int.Parse(items[4]);
					Var2Values = new double[val2Values.Length];
					for(int i=0; i<val2Values.Length; ++i)
					{
						Var2Values[i] = double.Parse(val2Values[i], CultureInfo.InvariantCulture);
					}
				}
			}
			catch {
				// On any failure every field is reset, including fields already assigned in this
				// call.
				Reset();
			}
		}

		/// <summary>Resets this information.</summary>
		public void Reset()
		{
			Var2Name = "";
			Var2Values = null;
			Var2Start = 0;
			Var2StepWidth = 0;
			Var2StepCount = 0;
		}
		#endregion
	}
}

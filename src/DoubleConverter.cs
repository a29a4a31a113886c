/*
 * Rounds a double to the nearest whole multiple of a resolution step. An instance keeps a step
 * that was checked to be non-negative at construction and passes it to the static Round, which
 * does the work.
 */
using System;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// double値を扱うコンバーターを提供します。
	/// </summary>
	public class DoubleConverter
	{
		//---------------------------------------------------------------------
		private double resolution;

		/// <summary>
		/// 指定された分解能で、初期化します。
		/// </summary>
		/// <param name="resolution">分解能。</param>
		public DoubleConverter(double resolution)
		{
			if (resolution < 0.0)
				throw new ArgumentOutOfRangeException();
			this.resolution = resolution;
		}

		/// <summary>
		/// DoubleConverterが扱う分解能を設定、取得します。
		/// </summary>
		public double Resolution
		{
			get {return resolution;}
			set {resolution = value;}
		}

		/// <summary>
		/// 指定された値を分解能の整数倍に丸めます。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <returns>丸められた値。</returns>
		public double Round(double value)
		{
			return Round(value, resolution);
		}

		/// <summary>
		/// 指定された値を指定された分解能の単位に丸めます。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="resolution">分解能。</param>
		/// <returns>丸められた値。</returns>
		public static double Round(double value, double resolution)
		{
			if (resolution < 0.0)
				throw new ArgumentOutOfRangeException();

			double result = value;

			// 値が0、分解能が0、±∞、NaN の場合は、値をそのまま返す
			if (value != 0.0 && resolution != 0.0 && 
				!double.IsInfinity(value) && !double.IsNaN(value) )
			{
				// IEEERemainder measures from the nearest multiple, not the one toward zero, so
				// subtracting it rounds to nearest: 7.3 with step 2 gives remainder -0.7 and
				// result 8.
				double remainder = Math.IEEERemainder(value, resolution);
				result = value - remainder;
			}
			return result;
		}
		//---------------------------------------------------------------------
	}
}

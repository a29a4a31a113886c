using System;
using System.Globalization;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// コンバータークラスを定義しています。
	/// 引数にdoubleを与えることで小数点以下の有効桁数や幅が一定の文字列を生成することができます。 
	/// </summary>
	public class DecimalConverter
	{
		//---------------------------------------------------------------------
		private int significantDigits;
		private int exponent;
		private const int MaxDigitsOfDouble = 15;
		private static readonly int digitsForScientific = 8;
		private const int MaxForFixedPointString = 99;

		/// <summary>
		/// 指定した有効桁数で初期化します。
		/// </summary>
		/// <param name="significantDigits">有効桁数</param>
		public DecimalConverter(int significantDigits)
		{
			// Only the constructor rejects zero or negative digit counts; the SignificantDigits
			// setter stores any value unchecked.
			if (significantDigits <= 0)
				throw new ArgumentOutOfRangeException();
			this.significantDigits = significantDigits;
		}

		/// <summary>
		/// DecimalConverterが表現する有効桁数を設定、取得します。
		/// 有効桁数は、最低1（整数部のみ）で、最大は15です
		/// （15以上を設定した場合は、15（小数点以下）になります）。
		/// </summary>
		public int SignificantDigits
		{
			get {return significantDigits;}
			set {significantDigits = value;}
		}

		/// <summary>
		/// DecimalConverter.Round()を呼んだときに、
		/// 変換した値の指数部のインスタンスを取得します。
		/// </summary>
		public int Exponent
		{
			get {return exponent;}
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸めます。
		/// </summary>
		/// <param name="value">丸める値</param>
		/// <returns>丸められた値</returns>
		/// <remarks>このメソッドは、この呼び出しで変換された値の指数部を、Exponentプロパティに記録します。</remarks>
		public double Round(double value)
		{
			// Every call overwrites the Exponent property with the exponent of this value, or with
			// 0 when the value is 0, infinite or NaN.
			return Round(value, significantDigits, out exponent);
		}


		/// <summary>
		/// 指定された値を指定された有効桁数に丸めます。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <returns>丸められた値。</returns>
		public static double Round(double value, int significantDigits)
		{
			int exp;
			return Round(value, significantDigits, out exp);
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸めます。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <param name="exp">丸められた値の指数部を返します。</param>
		/// <returns>丸められた値。</returns>
		public static double Round(double value, int significantDigits, out int exp)
		{
			// Zero or negative digit counts are rejected before the special-value check, so
			// Round(0.0, 0) still throws.
			if (significantDigits <= 0)
				throw new ArgumentOutOfRangeException();

			// 値が 0、±∞、NaN の場合は、値をそのまま返す
			if ( (value == 0.0) || double.IsInfinity(value) || double.IsNaN(value) )
			{
				// 0, ±∞ and NaN have no decade, so they report exponent 0 and pass through
				// unchanged.
				exp = 0;
				return value;
			}

			// valueの指数部取得
			exp = (int)CalcExponent(value);

			// 有効桁数が15桁以上の場合は、丸めずに返す
			if (significantDigits > MaxDigitsOfDouble)
				return value;

			//10のexp乗を求める
			double ten = Math.Pow(10, exp);

			//仮数部を求める
			double mnt = Math.Abs(value) / ten;

			//仮数部を有効桁数で丸めて10のexp乗をかけて
			double rnd = Math.Round(mnt, significantDigits - 1) * ten;

			//元が正ならば、正の値で返す
			if (value >= 0)
				return  rnd;

			//元が負ならば負の値で返す
			return -rnd;
		}

		/// <summary>
		/// 指定された値から、指数部の値を算出します。
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>指定された値の指数部</returns>
		public static double CalcExponent(double value)
		{
			// The exponent is floor(log10|value|): 0.0042 gives -3 and 999 gives 2. The result is
			// a whole number held as a double.
			double exp = 0.0;

			// 値が0、±∞、NaNの場合は、0を返す
			if ( (value != 0.0) && !double.IsInfinity(value) && !double.IsNaN(value) )
				exp = Math.Floor(Math.Log10( Math.Abs(value) ));
			return exp;
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <returns>指定された有効桁数に丸めた結果の文字列。</returns>
		public static string ConvertToString(double value, int significantDigits)
		{
			// A resolution of 0 means no resolution limit, so only the digit count decides the
			// decimals.
			return ConvertToString(value, significantDigits, 0.0, (int)CalcExponent(value));
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <param name="exp">valueの指数部。</param>
		/// <returns>指定された有効桁数に丸めた結果の文字列。</returns>
		public static string ConvertToString(double value, int significantDigits, int exp)
		{
			return ConvertToString(value, significantDigits, 0.0, exp);
		}

		/// <summary>
		/// 指定された値を指定された分解能単位に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="resolution">分解能。</param>
		/// <returns>指定された分解能単位に丸めた結果の文字列。</returns>
		/// <remarks>
		/// 他の同名メソッドに比べここでは有効桁数を int.MaxValue にして呼び出します。
		/// </remarks>
		public static string ConvertToString(double value, double resolution)
		{
			// int.MaxValue is the marker for "no digit count given"; the five-argument overload
			// tests for exactly this value.
			return ConvertToString(value, int.MaxValue, resolution, (int)CalcExponent(value));
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸めた後、指定された分解能単位に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <param name="resolution">分解能。</param>
		/// <returns>指定された有効桁数および分解能単位に丸めた結果の文字列。</returns>
		public static string ConvertToString(double value, int significantDigits, double resolution)
		{
			bool scientific;
			return ConvertToString(value, significantDigits, resolution, (int)CalcExponent(value), out scientific);
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸めた後、指定された分解能単位に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <param name="resolution">分解能。</param>
		/// <param name="exp">valueの指数部。</param>
		/// <returns>指定された有効桁数および分解能単位に丸めた結果の文字列。</returns>
		public static string ConvertToString(double value, int significantDigits, double resolution, int exp)
		{
			bool scientific;
			return ConvertToString(value, significantDigits, resolution, exp, out scientific);
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸めた後、指定された分解能単位に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <param name="resolution">分解能。</param>
		/// <param name="exp">valueの指数部。</param>
		/// <param name="scientific">valueの文字列表示を指数を付けた表示にした場合、true。</param>
		/// <returns>指定された有効桁数および分解能単位に丸めた結果の文字列。</returns>
		/// <remarks>
		/// このメソッドは、丸められた値を固定小数点形式で表示した桁数が
		/// DecimalConverter.digitsForScientific (8)を越える場合に、指数表記にして返します。
		/// このとき、引数scientificは、trueにセットされます。
		/// </remarks>
		public static string ConvertToString(double value, int significantDigits, double resolution, int exp, 
			out bool scientific)
		{
			scientific = false;

			// 有効桁数、分解能をチェック
			if (significantDigits <= 0 || resolution < 0.0)
				throw new ArgumentOutOfRangeException();

			// With no digit count, the value is printed with as many decimals as the 15 double
			// digits leave above its exponent, and no more than the resolution allows. For exp 2
			// and resolution 0 that is 13 decimals.
			if (significantDigits == int.MaxValue)
			{
				// 有効桁数が指定されていない場合
				string str = string.Empty;
				// 分解能が指定されている場合は、分解能の桁までで表示
				int resolutionDigits = (resolution == 0.0) ? int.MaxValue : Math.Max(0, -(int)CalcExponent(resolution));

				// A very negative exponent would need more than 99 decimals, so that case falls
				// back to exactly 99 decimals.
				if (MaxDigitsOfDouble - exp <= MaxForFixedPointString)
				{
					// doubleが持つ桁の内、指数部に応じた
					// 残りの桁で小数点以下を表示
					str = value.ToString("f" + Math.Min(exp < MaxDigitsOfDouble ? MaxDigitsOfDouble - exp : 0, resolutionDigits),
						CultureInfo.InvariantCulture);
					// 最大限の精度で文字列にした後、最下位の値が0なら、削除する
					str = RemoveUnwantedZero(str);
				}
				else
				{
					// 値が非常に小さい場合は、小数点以下99桁で表示
					str = value.ToString("f" + Math.Min(MaxForFixedPointString, resolutionDigits), CultureInfo.InvariantCulture);
				}

				// 小数点位置が見つからなかった場合は、strの文字数がそのまま桁数
				// 小数点があった場合は、小数点分の1文字は桁数にカウントしない
				int iSrcDigits = (GetIndexOfDecimalSeparator(str) == -1)? str.Length : str.Length - 1;

				// 桁数が一定以下の場合は、文字列を返す
				if (iSrcDigits <= digitsForScientific)
					return str;

				// 桁数を越える時、指数を付けて文字列を返す
				scientific = true;

				// If more than 8 characters are needed, exponent form is used and scientific is
				// set to true for the caller.
				return ConvertToScientificString(value, significantDigits, resolution);
			}

			// 固定小数点形式表現による表示
			
			// 有効桁数に基づいた小数点桁数を計算
			int iDigits = GetDecimalsDigits(value, significantDigits, resolution, exp);

			// 桁数を計算
			int digits = exp >= 0 ? iDigits + exp + 1 : iDigits + 1;

			//決められた桁数を越える時には、指数表記にして返す
			if (digits > digitsForScientific)
			{
				// The out flag tells callers that the returned text is in exponent form, so they
				// need not parse it to find out.
				scientific = true;

				return ConvertToScientificString(value, significantDigits, resolution);
			}
			
			return 
				value.ToString("f" + iDigits, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 指定された値を指定された有効桁数および分解能単位に丸め、指数を付けない文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <param name="resolution">分解能。</param>
		/// <param name="exp">valueの指数部。</param>
		/// <returns>固定小数点形式の文字列。</returns>
		public static string ConvertToEngineeringString(double value, int significantDigits, double resolution, int exp)
		{
			// 有効桁数、分解能をチェック
			if (significantDigits <= 0 || resolution < 0.0)
				throw new ArgumentOutOfRangeException();

			// This is the same unlimited-digit path as ConvertToString, but it never switches to
			// exponent form however long the text gets.
			if (significantDigits == int.MaxValue)
			{
				// 有効桁数が指定されていない場合
				string str = string.Empty;
				// 分解能が指定されている場合は、分解能の桁までで表示
				int resolutionDigits = (resolution == 0.0) ? int.MaxValue : Math.Max(0, -(int)CalcExponent(resolution));

				if (MaxDigitsOfDouble - exp <= MaxForFixedPointString)
				{
					str = value.ToString("f" + Math.Min(exp < MaxDigitsOfDouble ? MaxDigitsOfDouble - exp : 0, resolutionDigits),
						CultureInfo.InvariantCulture);
					// 最下位の値が0なら、削除する
					str = RemoveUnwantedZero(str);
				}
				else
				{
					// 値が非常に小さい場合は、小数点以下99桁で表示
					str = value.ToString("f" + Math.Min(MaxForFixedPointString, resolutionDigits), CultureInfo.InvariantCulture);
				}

				return str;
			}

			// 有効桁数に基づいた小数点桁数を計算
			int iDigits = GetDecimalsDigits(value, significantDigits, resolution, exp);

			// The result is always fixed-point; a large exponent only gives a longer string.
			return value.ToString("f" + iDigits, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 指定された値を指定された有効桁数で丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <returns>指定された有効桁数に丸めた結果の文字列。</returns>
		/// <remarks>
		/// 指数表記（E表記）の文字列を生成します。
		/// </remarks>
		public static string ConvertToScientificString(double value, int significantDigits)
		{
			return ConvertToScientificString(value, significantDigits, 0.0);
		}

		/// <summary>
		/// 指定された値を指定された分解能単位に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="resolution">分解能。</param>
		/// <returns>指定された分解能単位に丸めた結果の文字列。</returns>
		/// <remarks>
		/// 他の同名メソッドに比べここでは有効桁数を int.MaxValue にして呼び出します。
		/// 指数表記（E表記）の文字列を生成します。
		/// </remarks>
		public static string ConvertToScientificString(double value, double resolution)
		{
			return ConvertToScientificString(value, int.MaxValue, resolution);
		}

		/// <summary>
		/// 指定された値を指定された有効桁数に丸めた後、指定された分解能単位に丸め、文字列に変換します。
		/// </summary>
		/// <param name="value">丸める値。</param>
		/// <param name="significantDigits">有効桁数。</param>
		/// <param name="resolution">分解能。</param>
		/// <returns>指定された有効桁数および分解能単位に丸めた結果の文字列。</returns>
		/// <remarks>
		/// 指数表記（E表記）の文字列を生成します。
		/// </remarks>
		public static string ConvertToScientificString(double value, int significantDigits, double resolution)
		{
			// 有効桁数、分解能をチェック
			if (significantDigits <= 0 || resolution < 0.0)
				throw new ArgumentOutOfRangeException();

			// 値が 0、±∞、NaN の場合は、値をそのまま返す
			if ( (value == 0.0) || double.IsInfinity(value) || double.IsNaN(value) )
				return value.ToString(CultureInfo.InvariantCulture);
	
			// With no digit count, the value gets 14 decimals in the mantissa, which is 15
			// significant digits, or fewer when the resolution allows fewer, and trailing
			// mantissa zeros are then cut.
			if (significantDigits == int.MaxValue)
			{
				// 有効桁数が指定されていない場合は、
				// 小数第14位まで（分解能が指定されている場合は分解能の桁まで）で指数表記の文字列に変換します。
				int resolutionDigits = (resolution == 0.0) ? int.MaxValue : Math.Max(0, (int)(CalcExponent(value) - CalcExponent(resolution)));
				string ss = value.ToString("E" + Math.Min(MaxDigitsOfDouble - 1, resolutionDigits), CultureInfo.InvariantCulture);
				// 指数の前の不要な0を取り除く
				return RemoveZeroBeforeExponential(ss);
			}
					
			// 分解能から有効桁数を算出
			int sig;
			// A resolution of 0 puts no limit on the mantissa decimals, so only the digit count
			// caps them.
			if (resolution == 0.0)
				sig = int.MaxValue;
			else
			{
				// 分解能が0でないとき
				// 指定された値の指数部を算出
				double exp = (value == 0.0) ? 0.0 : CalcExponent(value);

				// 分解能での有効桁数を算出する
				sig = (int)(CalcExponent(resolution) - exp);
				// 負の数の場合、正の数に変換
				sig = (sig < 0)? -sig : 0;
			}

			// 欲しい有効桁数が、doubleのもつ有効桁数より大きい場合
			if (significantDigits > MaxDigitsOfDouble)
				significantDigits = MaxDigitsOfDouble;

			// 小数点以下の桁数は,有効桁数-1
			int iDigitsOfDeci = significantDigits - 1;
			// 小数点桁数が、変換後の分解能時の有効桁数より小さい場合、それを採用する
			iDigitsOfDeci = (iDigitsOfDeci > sig)? sig : iDigitsOfDeci;

			// 値を有効桁数で変換
			return value.ToString("E" + iDigitsOfDeci, CultureInfo.InvariantCulture);
		}

		//---------------------------------------------------------------------
		#region static private methods

		///<summary>
		///有効桁から、小数点の桁数を求める
		///</summary>
		///<param name="value">流し込み対象値</param>
		///<param name="significantDigits">有効桁数</param>
		///<param name="resolution">分解能</param>
		///<param name="exp">指数</param>
		///<returns>calculated digits</returns>
		private static int GetDecimalsDigits(double value, int significantDigits,
			double resolution, int exp)
		{
			int iSig = int.MaxValue;

			// 分解能との差を求める
			if (resolution != 0.0)
			{
				// Resolution decides the most decimals allowed: 0.001 allows 3, and any resolution
				// of 1 or more allows 0.
				iSig = (int)CalcExponent(resolution);
				// 分解能の指数から小数点以下の桁数を求める
				iSig = (iSig < 0)? -iSig : 0;
			}

			// 有効桁が、doubleの有効桁より大きい場合
			if (significantDigits > MaxDigitsOfDouble)
				significantDigits = MaxDigitsOfDouble;

			// 小数点桁数の計算
			int iDigits = 0;
			// If the integer part already has more digits than the digit count, or the value is 0,
			// no decimals are shown.
			if (value != 0.0 && significantDigits >= exp + 1)
			{
				// Example: 3 digits with exp 0 gives 2 decimals, and 3 digits with exp -2 gives 4
				// decimals.
				iDigits = significantDigits - (exp + 1);
				// 計算された小数点以下の桁数が、勝手に分解能より大きくならないためのチェック
				if (iDigits > iSig)
					iDigits = iSig;
			}

			return iDigits;
		}

		/// <summary>
		/// 最下位の値が0なら、削除する。
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private static string RemoveUnwantedZero(string str) 
		{
			int n = GetIndexOfDecimalSeparator(str);
			if (n >= 0) 
			{
				// The loop walks back from the end over zeros. If it reaches the separator, the
				// separator is dropped too, so "12.000" becomes "12".
				for (int i=str.Length-1; i >= n; i--) 
				{
					if (str.Substring(i, 1) != "0") 
					{
						str = (i == n) ? str.Substring(0, n) : str.Substring(0, i+1);
						break;
					} 
				}
			}
			return str;
		}

		/// <summary>
		/// 指数部の前の不要な"0"を取り除いた文字列を返す。
		/// </summary>
		/// <param name="str">変換したい文字列</param>
		/// <returns>変換された文字列</returns>
		private static string RemoveZeroBeforeExponential(string str)
		{
			// The loop can stop at the separator because the "E" format always has a mantissa
			// point whenever decimals were asked for.
			int separatorIndex = GetIndexOfDecimalSeparator(str);
			int iEsign = str.IndexOf("E");
				
			// 指数表記なので繰り返しは必ず収まる
			for(int i = iEsign -1; i >= separatorIndex; i--)
			{
				if (str.Substring(i, 1) != "0")
				{
					// Trailing zeros in the mantissa are dropped and the exponent part is kept:
					// "1.500000E+003" becomes "1.5E+003", and "1.000E+003" becomes "1E+003".
					str = str.Substring(0, (i != separatorIndex) ? i + 1 : i) + str.Substring(iEsign);
					break;
				}
			}

			return str;
		}

		/// <summary>
		/// 小数点記号の文字列が位置するインデックスを取得する
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private static int GetIndexOfDecimalSeparator(String text) 
		{
			// The invariant culture's separator is used because every string here is formatted
			// with the invariant culture.
			NumberFormatInfo nfinfo = CultureInfo.InvariantCulture.NumberFormat;

			return text.IndexOf(nfinfo.NumberDecimalSeparator);
		}
		#endregion
		//---------------------------------------------------------------------
	}
}

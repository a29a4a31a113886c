using System;
using System.Xml.Serialization;
namespace Agilent.B1500.DataModels
{
	/// <summary>Provides the secondary variable labels state.</summary>
	[Serializable, XmlRoot(Namespace="Agilent.B1500.DataModels")]
	public struct Var2LabelStatus
	{
		#region Constructors
		/// <summary>Constructs a new object with specified values.</summary>
		/// <param name="visibled">Visibled or not.</param>
		/// <param name="position">The <see cref="Var2LabelPosition"/>. </param>
		/// <param name="showsGuideLine">Show or hide the guide line.</param>
		/// <param name="canMerge">Merge or not.</param>
		public Var2LabelStatus(bool visibled,
			Var2LabelPosition position, bool showsGuideLine, bool canMerge)
		{
			this.Visibled = visibled;
			this.Position = position;
			this.ShowsGuideLine = showsGuideLine;
			this.CanMerge = canMerge;
		}

		/// <summary>Constructs a new object from specified ToString() instance.</summary>
		/// <param name="arg">The ToString() instance.</param>
		public Var2LabelStatus(string arg)
		{
			// The text is split and each part matched exactly. Unknown parts, including
			// "Adjacent", are ignored and leave the defaults.
			string[] args = arg.Split(new char[]{','});
			for (int i = 0; i < args.Length; ++i)
				args[i] = args[i].Trim();

			// Visibled is never set to true by this parse, so a round trip of ToString always
			// gives an invisible label.
			Visibled = false;
			Position = Var2LabelPosition.BesidePlot;
			ShowsGuideLine = false;
			CanMerge = false;
			foreach (string item in args)
			{
				if (item == "Line Up")
				    Position = Var2LabelPosition.InLine;
				else if (item == "Pointing Line")
					ShowsGuideLine = true;
				else if (item == "Merge")
					CanMerge = true;
			}
		}
		#endregion
		

		#region Public Methods for Object Class
		/// <summary>Returns a string that represents the current instance.</summary>
		/// <returns>String that represents the current instance.</returns>
		public override string ToString()
		{
			// Visibled is not written out; the result lists the position first, then optional
			// parts joined by ", ".
			string ret = "";
			if (this.Position == Var2LabelPosition.BesidePlot)
				ret = "Adjacent";
			else if (this.Position == Var2LabelPosition.InLine)
				ret = "Line Up";
			if (this.ShowsGuideLine)
				ret += ", Pointing Line";
			if (this.CanMerge)
				ret += ", Merge";
			return ret;
		}
		#endregion

		#region Public Fields
		/// <summary>Off instance.</summary>
		public static Var2LabelStatus Off =
			new Var2LabelStatus(false, Var2LabelPosition.BesidePlot, false, false);

		/// <summary>Visibled to BesidePlot instance.</summary>
		public static Var2LabelStatus BesidePlot =
			new Var2LabelStatus(true, Var2LabelPosition.BesidePlot, false, false);

		/// <summary>Visibled to BesidePlot with Pointer instance.</summary>
		public static Var2LabelStatus BesidePlotPointer =
			new Var2LabelStatus(true, Var2LabelPosition.BesidePlot, true, false);

		/// <summary>Visibled to BesidePlot with Merge instance.</summary>
		public static Var2LabelStatus BesidePlotMerge =
			new Var2LabelStatus(true, Var2LabelPosition.BesidePlot, false, true);

		/// <summary>Visibled to BesidePlot with Pointer and Merge instance.</summary>
		public static Var2LabelStatus BesidePlotPointerMerge =
			new Var2LabelStatus(true, Var2LabelPosition.BesidePlot, true, true);

		/// <summary>Visibled to InLine with Pointer instance.</summary>
		public static Var2LabelStatus InLinePointer =
			new Var2LabelStatus(true, Var2LabelPosition.InLine, true, false);
		#endregion


		#region Public Fields
		/// <summary>Visibled state.</summary>
		public bool Visibled;

		/// <summary>The <see cref="Var2LabelPosition"/>.</summary>
		public Var2LabelPosition Position;

		/// <summary>Show or hide the guide line between sweep and <see cref="Var2LabelPosition"/>.</summary>
		public bool ShowsGuideLine;

		/// <summary>Label merge or not.</summary>
		public bool CanMerge;
		#endregion
	}
}

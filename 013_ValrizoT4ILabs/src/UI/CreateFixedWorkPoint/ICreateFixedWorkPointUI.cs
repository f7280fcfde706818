namespace Valrizo.T4I.Labs.UI.CreateFixedWorkPoint
{
	public class OnCreateWorkpointHandlerArgs
	{
		/// <summary>
		/// Coordinates are the evaluated editor values, and CreateFixed selects a fixed rather than
		/// a free work point.
		/// </summary>
		public OnCreateWorkpointHandlerArgs(double x, double y, double z, bool createFixed)
		{
			X = x;
			Y = y;
			Z = z;
			CreateFixed = createFixed;
		}

		public bool CreateFixed { get; }
		public double X { get; }
		public double Y { get; }
		public double Z { get; }
		public string XExpression { get; }
		public string YExpression { get; }
		public string ZExpression { get; }
	}

	public class OnCloseHandlerArgs
	{
	}
}

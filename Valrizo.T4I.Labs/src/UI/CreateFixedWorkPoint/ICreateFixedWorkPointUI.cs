namespace Valrizo.T4I.Labs.UI.CreateFixedWorkPoint
{
	/// <summary>
	/// The input of a fixed work point: X, Y and Z as expressions in the document's length units;
	/// OnCreateWorkpoint fires with their values for each point to create, OnClose when the input
	/// ends.
	/// </summary>
	public interface ICreateFixedWorkPointUI
	{
		event OnCloseHandler OnClose;
		event OnCreateWorkpointHandler OnCreateWorkpoint;

		string X { get; set; }
		string Y { get; set; }
		string Z { get; set; }

		void ShowUI();
	}

	public delegate void OnCloseHandler(object sender, OnCloseHandlerArgs e);

	public delegate void OnCreateWorkpointHandler(object sender, OnCreateWorkpointHandlerArgs e);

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

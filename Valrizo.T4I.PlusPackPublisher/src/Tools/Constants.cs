namespace Valrizo.T4I.PlusPackPublisher.Tools
{
    /// <summary>
	/// Static Class holding General Values available Values written into 
	/// DWG INI and DXF INI File for All three Types are Dxf, Dwg and Dxf Flat pattern,
	/// </summary>
	public static class DXFARGSINIGENERAL
	{
		/// <summary>
		/// Keys in the General section of the DWG and DXF INI files; their text must match the INI
		/// exactly.
		/// </summary>
		public const string AcadVersion = @"AUTOCAD VERSION";
		public const string UseCustomize = @"USE CUSTOMIZE";
		public const string CustomizeFile = @"CUSTOMIZE FILE";
	}

	/// <summary>
	/// Static Class holding Layer Values available Values written into 
	/// DWG INI and DXF INI File for All three Types are Dxf, Dwg and Dxf Flat pattern,
	/// </summary>
	public static class DXFARGSINILAYER
	{
		/// <summary>
		/// INI layer names; each one pairs with the same-named member of DXFARGSOUTSTRINGLAYER.
		/// </summary>
		public const string Tangent = @"Tangent Lines";
		public const string OuterProfile = @"Outer Profile";
		public const string ArcCenters = @"Arc Centers";
		public const string InnerProfile = @"Inner Profile";
		public const string BendUp = @"Bend Lines (Front)";
		public const string BendDown = @"Bend Lines (Back)";
		public const string ToolCenterUp = @"Tool Centers (Front)";
		public const string ToolCenterDown = @"Tool Centers (Back)";
		public const string FeatureProfileUp = @"Feature Profile (Front)";
		public const string FeatureProfileDown = @"Feature Profile (Back)";
		public const string AltRepFront = @"Alternate Rep (Front)";
		public const string AltRepBack = @"Alternate Rep (Back)";
		public const string UnconsumedSketches = @"Unconsumed Sketches";
		public const string TangentRollLines = @"Tangent Roll Lines";
		public const string RollLines = @"Roll Lines";
	}

	/// <summary>
	/// Static Class holding Geometry Values available Values written into 
	/// DWG INI and DXF INI File for All three Types are Dxf, Dwg and Dxf Flat pattern,
	/// </summary>
	public static class DXFARGSINIGEOMETRY
	{
		/// <summary>
		/// INI geometry keys; ReplaseSpline has no counterpart in DXFARGSOUTSTRINGGEOMETRY.
		/// </summary>
		public const string RebaseGeometry = @"REBASE GEOMETRY";
		public const string GroupGeometry = @"GROUP GEOMETRY";
		public const string ReplaseSpline = @"REPLACE SPLINE";
		public const string SplineSimplMethod = @"SPLINE SIMPLIFICATION METHOD";
		public const string ChordTolerance = @"CHORD_TOLERANCE";
	}

	/// <summary>
	/// Static Class holding General Values available Values written into 
	/// DWG INI and DXF Flat pattern FlatPatternExportSettings, used to output options as PropertySet to Inventor UI
	/// </summary>
	public static class DXFARGSOUTSTRINGGENERAL
	{
		/// <summary>
		/// Option names in the flat-pattern settings string; unlike the INI keys they have no
		/// spaces.
		/// </summary>
		public const string AcadVersion = @"AcadVersion";
		public const string CustomizeFile = @"CustomizeFilename";
	}

	/// <summary>
	/// Static Class holding Layer Values available Values written into 
	/// DWG INI and DXF Flat pattern FlatPatternExportSettings, used to output options as PropertySet to Inventor UI
	/// </summary>
	public static class DXFARGSOUTSTRINGLAYER
	{
		/// <summary>
		/// InvisibleLayers is the one entry here with no counterpart in DXFARGSINILAYER.
		/// </summary>
		public const string Tangent = @"TangentLayer";
		public const string OuterProfile = @"OuterProfileLayer";
		public const string ArcCenters = @"ArcCentersLayer";
		public const string InnerProfile = @"InteriorProfilesLayer";
		public const string BendUp = @"BendUpLayer";
		public const string BendDown = @"BendDownLayer";
		public const string ToolCenterUp = @"ToolCenterUpLayer";
		public const string ToolCenterDown = @"ToolCenterDownLayer";
		public const string FeatureProfileUp = @"FeatureProfilesUpLayer";
		public const string FeatureProfileDown = @"FeatureProfilesDownLayer";
		public const string AltRepFront = @"AltRepFrontLayer";
		public const string AltRepBack = @"AltRepBackLayer";
		public const string UnconsumedSketches = @"UnconsumedSketchesLayer";
		public const string TangentRollLines = @"TangentRollLinesLayer";
		public const string RollLines = @"RollLinesLayer";
		public const string InvisibleLayers = @"InvisibleLayers";
	}

	/// <summary>
	/// Static Class holding Geometry Values available Values written into 
	/// DWG INI and DXF Flat pattern FlatPatternExportSettings, used to output options as PropertySet to Inventor UI
	/// </summary>
	public static class DXFARGSOUTSTRINGGEOMETRY
	{
		public const string RebaseGeometry = @"RebaseGeometry";
		/// <summary>
		/// GroupGeometry pairs with the INI key GROUP GEOMETRY but is written under a different
		/// option name.
		/// </summary>
		public const string GroupGeometry = @"MergeProfilesIntoPolyline";
		public const string SplineSimplMethod = @"SimplifySplines";
		public const string ChordTolerance = @"SplineTolerance";
	}

	/// <summary>
	/// Static Class holding Values available Values written into 
	/// DWG INI and DXF Flat pattern FlatPatternExportSettings, used to output options as PropertySet to Inventor UI
	/// </summary>
	public static class DXFOUTSTRINGLINETYPE
	{
		/// <summary>
		/// Line type codes kept as strings because they are written into the settings text; they
		/// are not in numeric order.
		/// </summary>
		public const string kContinuousLineType = "28100";
		public const string kDashedLineType = "28101";
		public const string kLongDashedDoubleDottedLineType = "28104";
		public const string kDottedLineType = "28106";
		public const string kDoubleDashedChainLineType = "28108";
		public const string kDashDottedLineType = "28110";
		public const string kDoubleDashDoubleDottedLineType = "28112";
		public const string kDoubleDashedTripleDottedLineType = "28114";
		public const string kLongDashDottedLineType = "28103";
		public const string kLongDashTripleDottedLineType = "28105";
		public const string kChainLineType = "28107";
		public const string kDashedDoubleDottedLineType = "28109";
		public const string kDoubleDashedDottedLineType = "28111";
		public const string kDashedTripleDottedLineType = "28113";
	}

    /// <summary>
    /// Document subtype GUIDs used to tell document kinds apart; any comparison must match these
    /// strings exactly, braces and case included.
    /// </summary>
    public static class SubTypeGuids
    {
        public const string PartDocument = "{4D29B490-49B2-11D0-93C3-7E0706000000}";
        /// <summary>
        /// SheetMetalPart and CompatibilityProxyPart differ only in their first block.
        /// </summary>
        public const string SheetMetalPart = "{9C464203-9BAE-11D3-8BAD-0060B0CE6BB4}";
        public const string GenericProxyPart = "{92055419-B3FA-11D3-A479-00C04F6B9531}";
        public const string CompatibilityProxyPart = "{9C464204-9BAE-11D3-8BAD-0060B0CE6BB4}";
        public const string CatalogProxyPart = "{9C88D3AF-C3EB-11D3-B79E-0060B0F159EF}";
        public const string MoldedPart = "{4D8D80D4-F5B0-4460-8CEA-4CD222684469}";

        public const string AssemblyDocument = "{E60F81E1-49B3-11D0-93C3-7E0706000000}";
        public const string Weldment = "{28EC8354-9024-440F-A8A2-0E0E55D635B0}";

        public const string DrawingDocument = "{BBF9FDF1-52DC-11D0-8C04-0800090BE8EC}";

        public const string DesignElementDocument = "{62FBB030-24C7-11D3-B78D-0060B0F159EF}";

        public const string PresentationDocument = "{76283A80-50DD-11D3-A7E3-00C04F79D7BC}";
        public const string DesignViewDocument = "{81B95C5D-8E31-4F65-9790-CCF6ECABD141}";
    }
}

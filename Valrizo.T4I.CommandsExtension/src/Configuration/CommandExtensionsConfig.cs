/*
 * Exposes the Commands extension settings as typed properties on a ConfigurationBase, grouped for
 * a property grid by the category and description attributes. Every getter calls GetSetting with a
 * key string equal to the property name and a fallback value, and every setter passes the new
 * value to SetSetting under the same key. Storage and lookup therefore happen in the base class
 * and its IConfigManager. Categories come from the constant pairs below, each a text with a
 * resource id, except General, which is written inline.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Valrizo.EvneRa.MfgCommon.Configuration;
using Valrizo.T4I.CommandsExtension.Properties;

namespace Valrizo.T4I.CommandsExtension.Configuration
{
	/// <summary>
	/// Configuration object for module Commands extensions
	/// </summary>
	public sealed class CommandExtensionsConfig : ConfigurationBase
	{
		/// <summary>
		/// Category text and resource id pairs, always passed together to LocalizedCategory, so
		/// properties that share a pair appear in one group.
		/// </summary>
		const string WorkFeatures = "Pracovní prvky";
		const string WorkFeaturesResourceId = "Category_WorkFeatures";
		const string Tolerance = "Tolerance";
		const string ToleranceResourceId = "Category_Tolerance";
		const string Contextmenu = "ContextMenu";
		const string ContextmenuResourceId = "Category_ContextMenu";



		/// <summary>
		/// The name goes unchanged to the base constructor together with the configuration manager.
		/// </summary>
		public CommandExtensionsConfig(IConfigManager configurationManager, string name)
			: base(configurationManager, name)
		{
			// DisplayName is read from the resources, so it follows the resource culture rather
			// than the literal category texts above.
			DisplayName = Properties.Resources.CommandExtensionsConfig_DisplayName;
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="0.01" />
		/// </summary>
		[LocalizedCategory(Tolerance, ToleranceResourceId), DefaultValue(0.01)]
		[LocalizedDescription("Výchozí horní tolerance", "LocDesc_DefaultUpperTolerance")]
		public double DefaultUpperTolerance
		{
			// The key string must equal the one in the setter, or a written value would never be
			// read back. The literal 0.01 must also match the DefaultValue attribute, because a
			// property grid compares against the attribute while the fallback actually returned
			// comes from here.
			[DebuggerStepThrough]
			get { string propertyName = "DefaultUpperTolerance"; double defaultValue = 0.01; return GetSetting<double>(propertyName, defaultValue); }
			// DebuggerStepThrough makes the debugger step over these accessors instead of into
			// them.
			[DebuggerStepThrough]
			set { string propertyName = "DefaultUpperTolerance"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="-0.01" />
		/// </summary>
		[LocalizedCategory(Tolerance, ToleranceResourceId), DefaultValue(-0.01)]
		[LocalizedDescription("Výchozí dolní tolerance", "LocDesc_DefaultLowerTolerance")]
		public double DefaultLowerTolerance
		{
			// The lower tolerance is kept as a signed value, negative by default, and is stored
			// under its own key apart from the upper one; the defaults 0.01 and -0.01 span 0.02.
			[DebuggerStepThrough]
			get { string propertyName = "DefaultLowerTolerance"; double defaultValue = -0.01; return GetSetting<double>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "DefaultLowerTolerance"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// This is used for suggested hole tolerances for the cylindrical holes.
		/// property <br />
		/// default value <see langword="H7" />
		/// </summary>
		[LocalizedCategory(Tolerance, ToleranceResourceId), DefaultValue("H7")]
		[LocalizedDescription("Výchozí tolerance díry", "LocDesc_DefaultHoleTolerance")]
		public string DefaultHoleTolerance
		{
			// The fit designation is a plain string such as H7 and is returned exactly as stored,
			// without parsing.
			[DebuggerStepThrough]
			get { string propertyName = "DefaultHoleTolerance"; string defaultValue = "H7"; return GetSetting<string>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "DefaultHoleTolerance"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// This is used for suggested hole tolerances for the cylindrical shafts.
		/// property <br />
		/// default value <see langword="It is empty" />
		/// </summary>
		[LocalizedCategory(Tolerance, ToleranceResourceId), DefaultValue("")]
		[LocalizedDescription("Výchozí tolerance hřídele", "LocDesc_DefaultShaftTolerance")]
		public string DefaultShaftTolerance
		{
			// Stored under its own key, independent of DefaultHoleTolerance; the getter's fallback
			// and the attribute carry the same value.
			[DebuggerStepThrough]
			get { string propertyName = "DefaultShaftTolerance"; string defaultValue = ""; return GetSetting<string>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "DefaultShaftTolerance"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="True" />
		/// </summary>
		[LocalizedCategory(Contextmenu, ContextmenuResourceId), DefaultValue(true)]
		[LocalizedDescription("Povolit příkaz 'Otevřít umístění'", "LocDesc_EnableOpenLocationCommand")]
		public bool EnableOpenLocationCommand
		{
			// Read with fallback true, so the command counts as enabled until a false value is
			// written.
			[DebuggerStepThrough]
			get { string propertyName = "EnableOpenLocationCommand"; bool defaultValue = true; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "EnableOpenLocationCommand"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="True" />
		/// </summary>
		[LocalizedCategory(WorkFeatures, WorkFeaturesResourceId), DefaultValue(true)]
		[LocalizedDescription("Skrýt všechny pracovní roviny", "LocDesc_HideAllWorkPlanes")]
		public bool HideAllWorkPlanes
		{
			// HideAllWorkPlanes, HideAllWorkAxes, HideAllWorkPoints and HideAllUSS each have a
			// separate key, so every kind of work feature can be switched on its own; all four
			// fall back to true.
			[DebuggerStepThrough]
			get { string propertyName = "HideAllWorkPlanes"; bool defaultValue = true; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "HideAllWorkPlanes"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="True" />
		/// </summary>
		[LocalizedCategory(WorkFeatures, WorkFeaturesResourceId), DefaultValue(true)]
		[LocalizedDescription("Skrýt všechny pracovní osy", "LocDesc_HideAllWorkAxes")]
		public bool HideAllWorkAxes
		{
			[DebuggerStepThrough]
			get { string propertyName = "HideAllWorkAxes"; bool defaultValue = true; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "HideAllWorkAxes"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="True" />
		/// </summary>
		[LocalizedCategory(WorkFeatures, WorkFeaturesResourceId), DefaultValue(true)]
		[LocalizedDescription("Skrýt všechny pracovní body", "LocDesc_HideAllWorkPoints")]
		public bool HideAllWorkPoints
		{
			[DebuggerStepThrough]
			get { string propertyName = "HideAllWorkPoints"; bool defaultValue = true; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "HideAllWorkPoints"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="True" />
		/// </summary>
		[LocalizedCategory(WorkFeatures, WorkFeaturesResourceId), DefaultValue(true)]
		[LocalizedDescription("Skrýt všechny souřadné systémy", "LocDesc_HideAllUSS")]
		public bool HideAllUSS
		{
			// USS is kept as it stands in the key string; renaming the property without keeping
			// this string would leave values already stored unread.
			[DebuggerStepThrough]
			get { string propertyName = "HideAllUSS"; bool defaultValue = true; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "HideAllUSS"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="True" />
		/// </summary>
		[LocalizedCategory(Contextmenu, ContextmenuResourceId), DefaultValue(true)]
		[LocalizedDescription("Enable/disable command UssVisibility", "LocDesc_UssVisibilityEnableContextCommand")]
		public bool UssVisibilityEnableContextCommand
		{
			// Grouped under the context menu category with EnableOpenLocationCommand, although its
			// name ties it to the UssVisibility flags below.
			[DebuggerStepThrough]
			get { string propertyName = "UssVisibilityEnableContextCommand"; bool defaultValue = true; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "UssVisibilityEnableContextCommand"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="False" />
		/// </summary>
		[LocalizedCategory(WorkFeatures, WorkFeaturesResourceId), DefaultValue(false)]
		[LocalizedDescription("Zobrazit osy USS", "LocDesc_UssVisibilityShowAxes")]
		public bool UssVisibilityShowAxes
		{
			// The three UssVisibility show flags fall back to false, the opposite of the HideAll
			// flags, and are read independently of them.
			[DebuggerStepThrough]
			get { string propertyName = "UssVisibilityShowAxes"; bool defaultValue = false; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "UssVisibilityShowAxes"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="False" />
		/// </summary>
		[LocalizedCategory(WorkFeatures, WorkFeaturesResourceId), DefaultValue(false)]
		[LocalizedDescription("Zobrazir roviny USS", "LocDesc_UssVisibilityShowPlanes")]
		public bool UssVisibilityShowPlanes
		{
			[DebuggerStepThrough]
			get { string propertyName = "UssVisibilityShowPlanes"; bool defaultValue = false; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "UssVisibilityShowPlanes"; SetSetting(propertyName, value); }
		}

		/// <summary>
		/// property <br />
		/// default value <see langword="False" />
		/// </summary>
		[LocalizedCategory(WorkFeatures, WorkFeaturesResourceId), DefaultValue(false)]
		[LocalizedDescription("Zobrazit pocatek USS", "LocDesc_UssVisibilityShowOrigin")]
		public bool UssVisibilityShowOrigin
		{
			[DebuggerStepThrough]
			get { string propertyName = "UssVisibilityShowOrigin"; bool defaultValue = false; return GetSetting<bool>(propertyName, defaultValue); }
			[DebuggerStepThrough]
			set { string propertyName = "UssVisibilityShowOrigin"; SetSetting(propertyName, value); }
		}

        /// <summary>
        /// The category text and resource id are literals here instead of a constant pair like the
        /// other settings.
        /// </summary>
        [LocalizedCategory("General", "LocCat_General"), DefaultValue(false)]
        [LocalizedDescription("Enables feature which returns user to active sketch from which the save operation was started", "LocDesc_EnableSaveAndReturnToSketch")]
        public bool EnableSaveAndReturnToSketch
        {
            // Falls back to false, so the behaviour stays off until true is written.
            [DebuggerStepThrough]
            get { string propertyName = "EnableSaveAndReturnToSketch"; bool defaultValue = false; return GetSetting<bool>(propertyName, defaultValue); }
            [DebuggerStepThrough]
            set { string propertyName = "EnableSaveAndReturnToSketch"; SetSetting(propertyName, value); }
        }
    }
}

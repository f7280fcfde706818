namespace Valrizo.T4I.Types.Impl.PropertiesSelector
{
    /// <summary>
    /// Names one property: its name inside the property set given by the set's GUID, and the text
    /// shown for it.
    /// </summary>
    public class PropertyInfo
    {
        public string PropertyName { get; set; }

        public string PropertyDisplayName { get; set; }

        public string PropertySetGuid { get; set; }

        /// <summary>
        /// Two infos name the same property when set and name match.
        /// </summary>
        public bool SameProperty(PropertyInfo other) =>
            other != null && other.PropertyName == PropertyName && string.Equals(other.PropertySetGuid, PropertySetGuid, System.StringComparison.OrdinalIgnoreCase);

        public override string ToString() => string.IsNullOrEmpty(PropertyDisplayName) ? PropertyName : PropertyDisplayName;
    }
}

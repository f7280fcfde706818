/*
 * Base class for typed settings objects whose values live in a name-to-object dictionary that an
 * IConfigManager fills and persists. Construction seeds the dictionary from the public properties
 * that the concrete type declares, then asks the manager to load, so stored values overwrite those
 * seeds. Derived properties read through the GetSetting overloads, which fall back to a default
 * when a key is absent, null or not convertible, and write through SetSetting. Nothing is
 * persisted until Save is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Valrizo.EvneRa.MfgCommon.Configuration;

public abstract class ConfigurationBase : IConfiguration
{
    public ConfigurationBase(IConfigManager configurationManager)
        : this(configurationManager, string.Empty)
    {
    }

    public ConfigurationBase(IConfigManager configurationManager, string name)
    {
        // A null or empty name falls back to the runtime type's simple name, and the manager uses
        // that name to find this object's section.
        Name = string.IsNullOrEmpty(name) ? GetType().Name : name;
        ConfigurationManager = configurationManager;
        // Settings-Objekt anlegen
        CreateConfigItems();
        // Settings laden
        Load();
    }

    [Browsable(false)] public Dictionary<string, object> ConfigItems { get; private set; }

    [Browsable(false)] public IConfigManager ConfigurationManager { get; private set; }

    [Browsable(false)] public string DisplayName { get; protected set; }

    [Browsable(false)] public string Name { get; protected set; }

    /// <summary>
    /// Set by the manager during Load. ConfigForm disables the tab of a configuration that reports
    /// read-only.
    /// </summary>
    private bool isReadOnly = false;
    public void Load()
    {
        ConfigurationManager.Load(this);
    }

    public void Save()
    {
        ConfigurationManager.Save(this);
    }

    public bool IsReadOnly() => isReadOnly;

    public void SetReadOnly(bool readOnly) => isReadOnly = readOnly;

    /// <summary>
    /// Einstellung aus der Konfiguration abfragen.
    /// </summary>
    /// <param name="settingName">Name des gespeicherten Wertes (interner Wert)</param>
    /// <param name="defaultValue">Alternativwert</param>
    protected string GetSetting(string settingName, string defaultValue)
    {
        return GetSettingObject(settingName, defaultValue)?.ToString();
    }

    protected int GetSetting(string settingName, int defaultValue)
    {
        int result;
        var val = GetSettingObject(settingName, defaultValue);

        // val is never null here, because GetSettingObject replaces a stored null with the boxed
        // default. Parsing uses the current culture.
        if (int.TryParse(val.ToString(), out result)) return result;

        return defaultValue;
    }

    protected double GetSetting(string settingName, double defaultValue)
    {
        double result;
        var val = GetSettingObject(settingName, defaultValue);

        // Parsing is tried in three steps: current culture, then invariant culture, then Convert.
        // Example: under a culture whose decimal separator is a comma, "1,5" succeeds in the first
        // step as 1.5. "1.5" fails there, because Float style doesn't allow group separators, and
        // then succeeds in the second step.
        if (double.TryParse(val.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out result)) return result;

        if (double.TryParse(val.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out result)) return result;
        try
        {
            result = Convert.ToDouble(val);
            return result;
        }
        catch
        {
            return defaultValue;
        }
    }

    protected bool GetSetting(string settingName, bool defaultValue)
    {
        bool result;
        var val = GetSettingObject(settingName, defaultValue);

        // bool.TryParse accepts "true" or "false" in any letter case. Anything else, including
        // "1", gives the default.
        if (bool.TryParse(val.ToString(), out result)) return result;

        return defaultValue;
    }

    protected T GetSetting<T>(string settingName, T defaultValue)
    {
        var val = GetSettingObject(settingName, defaultValue);

        T result;

        if (val == null) result = defaultValue;
        else
            switch (val)
            {
                // A value that already has type T, such as an enum stored through SetSetting, is
                // returned as it is.
                case T value:
                    result = (T)val;
                    break;
                // An int, which is what RetypeValue produces for integral text, is unboxed
                // directly into an enum T. For any other T it is converted, e.g. 5 becomes the
                // long 5L.
                case int:
                    result = typeof(T).IsEnum ? (T)val : (T)Convert.ChangeType(val, typeof(T), CultureInfo.InvariantCulture);
                    break;
                // Enum.Parse matches names case-sensitively and also accepts numeric text; other
                // types are converted from invariant text. Any parse failure yields the default.
                case string convert:
                    try
                    {
                        result = typeof(T).IsEnum ? (T)Enum.Parse(typeof(T), convert) : (T)Convert.ChangeType(convert, typeof(T), CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        result = defaultValue;
                    }

                    break;
                // Any other stored type gives the default. For example, a double 2.0 read with T =
                // int returns defaultValue, not 2.
                default:
                    result = defaultValue;
                    break;
            }

        return result;
    }

    protected virtual object GetSettingObject(string settingName, object defaultValue)
    {
        object result;

        // A key stored with a null value is treated the same as a missing key.
        if (ConfigItems.TryGetValue(settingName, out result)) return result != null ? result : defaultValue;
        return defaultValue;
    }


    protected virtual void SetSetting(string settingName, object value)
    {
        // Changes only the in-memory dictionary; the value reaches storage on the next Save.
        if (ConfigItems.ContainsKey(settingName))
            ConfigItems[settingName] = value;
        else
            ConfigItems.Add(settingName, value);
    }

    private void CreateConfigItems()
    {
        ConfigItems = new Dictionary<string, object>();

        var thisType = GetType();

        // Only properties whose declaring type has the same simple name as the runtime type are
        // seeded, so properties inherited from this base class or from intermediate classes are
        // left out. A getter that throws leaves its property unseeded. These getters run before
        // Load, so a getter that reads a setting sees only its default.
        foreach (var settingPropertyInfo in thisType.GetProperties())
        {
            try
            {
                if (settingPropertyInfo.DeclaringType.Name != thisType.Name) continue;
                ConfigItems.Add(settingPropertyInfo.Name, settingPropertyInfo.GetValue(this, null));
            }
            catch (Exception)
            {
            }
        }
    }
}

namespace Valrizo.T4I.PlusPackPublisher.Tools
{
    /// <summary>
    /// The line types the flat-pattern DXF export takes, by the host's numbers; ConvertIniDxf2 maps
    /// the INI line-pattern codes onto them and passes them on as their decimal value.
    /// </summary>
    public enum DxfLinePattern
    {
        Continuous = 0x9301,
        Dotted = 0x9302,
        Dashed = 0x9303,
        LongDash = 0x9304,
        LongDash2 = 0x9305,
        DashDot2x2 = 0x9306,
        DashDot2x3 = 0x9307,
        DashDotDot = 0x9308,
        DashDot = 0x930A,
        MDash = 0x930B,
        MDash2 = 0x930C,
        ShortDash = 0x930D,
        ShortDash2 = 0x930E,
        ShortDotted = 0x930F,
    }
}

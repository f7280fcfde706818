namespace Valrizo.T4I.PlusPackPublisher.Configuration
{
    /// <summary>
    /// All publisher settings in one contract: the publisher reads every format from it, and the
    /// settings pages each take it as their own format's configuration.
    /// </summary>
    public interface IPlusPackPublisherConfig : IPdfConfiguration, IDwgConfiguration, IDxfConfiguration, IDxfFlatpatternConfiguration, IStepConfiguration, ISatConfiguration, IIgesConfiguration, IStlConfiguration
    {
    }
}

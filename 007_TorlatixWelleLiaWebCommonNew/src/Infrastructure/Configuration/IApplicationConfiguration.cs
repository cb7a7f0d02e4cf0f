namespace Torlatix.WelleLia.WebCommonNew.Infrastructure.Configuration
{
    /// <summary>
    /// Marks a class whose settable properties ApplicationConfigurationManager fills from the
    /// appSettings "{ClassName}_{PropertyName}".
    /// </summary>
    public interface IApplicationConfiguration
    {
    }
}

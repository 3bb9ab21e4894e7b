namespace HomeTrading.Infrastructure.Interface.Configuration
{
    /// <summary>
    /// Phần cấu hình màn hình ảo.
    /// </summary>
    public class VirtualScreenConfigurationSection : System.Configuration.ConfigurationSection
    {
    }
}

namespace CommonAutoUpdate
{
    using System.Configuration;
    public interface IConfiguration
    {
        /// <summary>
        /// Set by ConfigurationHelper when it loads; implementers read their settings through it.
        /// </summary>
        Configuration Configuration { get; set; }
    }
}

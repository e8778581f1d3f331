using System.Configuration;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// The netTiersService section of a caller's configuration: the default provider and the providers.
	/// </summary>
	public class NetTiersServiceSection : ConfigurationSection
	{
		/// <summary>
		/// Gets the name of the default provider.
		/// </summary>
		[ConfigurationProperty("defaultProvider")]
		public string DefaultProvider
		{
			get { return (string)base["defaultProvider"]; }
		}

		/// <summary>
		/// Gets the providers, each with its type and settings.
		/// </summary>
		[ConfigurationProperty("providers")]
		public ProviderSettingsCollection Providers
		{
			get { return (ProviderSettingsCollection)base["providers"]; }
		}
	}
}

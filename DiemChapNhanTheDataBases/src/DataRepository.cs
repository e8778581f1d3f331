using System;
using System.Configuration;
using DiemChapNhanThe.Data.Bases;

namespace DiemChapNhanThe.Data
{
	/// <summary>
	/// The entry point of the data layer: the default provider of the caller's netTiersService
	/// configuration section and its entity providers.
	/// </summary>
	public static class DataRepository
	{
		private static readonly object syncRoot = new object();
		private static NetTiersProvider provider;

		/// <summary>
		/// Gets the default provider, loading the providers of the configuration on first use.
		/// </summary>
		public static NetTiersProvider Provider
		{
			get
			{
				LoadProviders();
				return provider;
			}
		}

		private static void LoadProviders()
		{
			lock (syncRoot)
			{
				if (provider != null)
					return;
				NetTiersServiceSection section = (NetTiersServiceSection)ConfigurationManager.GetSection("netTiersService");
				NetTiersProviderCollection providers = new NetTiersProviderCollection();
				foreach (ProviderSettings settings in section.Providers)
				{
					NetTiersProvider p = (NetTiersProvider)Activator.CreateInstance(Type.GetType(settings.Type, true));
					p.Initialize(settings.Name, settings.Parameters);
					providers.Add(p);
				}
				provider = providers[section.DefaultProvider];
			}
		}

		/// <summary>Gets the DiaPhuong provider of the default provider.</summary>
		public static DiaPhuongProviderBase DiaPhuongProvider
		{
			get { return Provider.DiaPhuongProvider; }
		}

		/// <summary>Gets the HoTro provider of the default provider.</summary>
		public static HoTroProviderBase HoTroProvider
		{
			get { return Provider.HoTroProvider; }
		}

		/// <summary>Gets the LoaiCongTy provider of the default provider.</summary>
		public static LoaiCongTyProviderBase LoaiCongTyProvider
		{
			get { return Provider.LoaiCongTyProvider; }
		}

		/// <summary>Gets the LoaiHoTro provider of the default provider.</summary>
		public static LoaiHoTroProviderBase LoaiHoTroProvider
		{
			get { return Provider.LoaiHoTroProvider; }
		}

		/// <summary>Gets the LoaiMatHang provider of the default provider.</summary>
		public static LoaiMatHangProviderBase LoaiMatHangProvider
		{
			get { return Provider.LoaiMatHangProvider; }
		}

		/// <summary>Gets the MatHang provider of the default provider.</summary>
		public static MatHangProviderBase MatHangProvider
		{
			get { return Provider.MatHangProvider; }
		}

		/// <summary>Gets the QuangCao provider of the default provider.</summary>
		public static QuangCaoProviderBase QuangCaoProvider
		{
			get { return Provider.QuangCaoProvider; }
		}

		/// <summary>Gets the SubMatHang provider of the default provider.</summary>
		public static SubMatHangProviderBase SubMatHangProvider
		{
			get { return Provider.SubMatHangProvider; }
		}
	}
}

using System;
using System.Collections.Specialized;
using System.Configuration;
using DiemChapNhanThe.Data.Bases;

namespace DiemChapNhanThe.Data.SqlClient
{
	/// <summary>
	/// The SqlClient data provider that a caller's netTiersService section names: it reads its
	/// settings and creates the SqlClient entity providers.
	/// </summary>
	public sealed class SqlNetTiersProvider : NetTiersProvider
	{
		private SqlDiaPhuongProvider diaPhuongProvider;
		private SqlHoTroProvider hoTroProvider;
		private SqlLoaiCongTyProvider loaiCongTyProvider;
		private SqlLoaiHoTroProvider loaiHoTroProvider;
		private SqlLoaiMatHangProvider loaiMatHangProvider;
		private SqlMatHangProvider matHangProvider;
		private SqlQuangCaoProvider quangCaoProvider;
		private SqlSubMatHangProvider subMatHangProvider;

		/// <summary>
		/// Reads the settings: connectionStringName, useStoredProcedure, providerInvariantName,
		/// enableEntityTracking, useEntityFactory, entityFactoryType and loadPolicy.
		/// </summary>
		/// <param name="name">The name of the provider.</param>
		/// <param name="config">The settings of the provider.</param>
		public override void Initialize(string name, NameValueCollection config)
		{
			base.Initialize(name, config);

			string connectionString = ConfigurationManager.ConnectionStrings[config["connectionStringName"]].ConnectionString;
			bool useStoredProcedure = Convert.ToBoolean(config["useStoredProcedure"]);
			string providerInvariantName = config["providerInvariantName"];
			EnableEntityTracking = Convert.ToBoolean(config["enableEntityTracking"]);
			UseEntityFactory = Convert.ToBoolean(config["useEntityFactory"]);
			if (!string.IsNullOrEmpty(config["entityFactoryType"]))
				EntityCreationalFactoryType = Type.GetType(config["entityFactoryType"], true);
			if (!string.IsNullOrEmpty(config["loadPolicy"]))
				CurrentLoadPolicy = (LoadPolicy)Enum.Parse(typeof(LoadPolicy), config["loadPolicy"]);

			diaPhuongProvider = new SqlDiaPhuongProvider(connectionString, useStoredProcedure, providerInvariantName);
			hoTroProvider = new SqlHoTroProvider(connectionString, useStoredProcedure, providerInvariantName);
			loaiCongTyProvider = new SqlLoaiCongTyProvider(connectionString, useStoredProcedure, providerInvariantName);
			loaiHoTroProvider = new SqlLoaiHoTroProvider(connectionString, useStoredProcedure, providerInvariantName);
			loaiMatHangProvider = new SqlLoaiMatHangProvider(connectionString, useStoredProcedure, providerInvariantName);
			matHangProvider = new SqlMatHangProvider(connectionString, useStoredProcedure, providerInvariantName);
			quangCaoProvider = new SqlQuangCaoProvider(connectionString, useStoredProcedure, providerInvariantName);
			subMatHangProvider = new SqlSubMatHangProvider(connectionString, useStoredProcedure, providerInvariantName);
		}

		/// <summary>Gets the DiaPhuong provider.</summary>
		public override DiaPhuongProviderBase DiaPhuongProvider
		{
			get { return diaPhuongProvider; }
		}

		/// <summary>Gets the HoTro provider.</summary>
		public override HoTroProviderBase HoTroProvider
		{
			get { return hoTroProvider; }
		}

		/// <summary>Gets the LoaiCongTy provider.</summary>
		public override LoaiCongTyProviderBase LoaiCongTyProvider
		{
			get { return loaiCongTyProvider; }
		}

		/// <summary>Gets the LoaiHoTro provider.</summary>
		public override LoaiHoTroProviderBase LoaiHoTroProvider
		{
			get { return loaiHoTroProvider; }
		}

		/// <summary>Gets the LoaiMatHang provider.</summary>
		public override LoaiMatHangProviderBase LoaiMatHangProvider
		{
			get { return loaiMatHangProvider; }
		}

		/// <summary>Gets the MatHang provider.</summary>
		public override MatHangProviderBase MatHangProvider
		{
			get { return matHangProvider; }
		}

		/// <summary>Gets the QuangCao provider.</summary>
		public override QuangCaoProviderBase QuangCaoProvider
		{
			get { return quangCaoProvider; }
		}

		/// <summary>Gets the SubMatHang provider.</summary>
		public override SubMatHangProviderBase SubMatHangProvider
		{
			get { return subMatHangProvider; }
		}
	}
}

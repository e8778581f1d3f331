using System;
using System.Configuration.Provider;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// A data provider: its entity settings and one entity provider for each table.
	/// </summary>
	public abstract class NetTiersProvider : ProviderBase
	{
		private bool useEntityFactory;
		private bool enableEntityTracking;
		private LoadPolicy currentLoadPolicy;
		private Type entityCreationalFactoryType;

		/// <summary>
		/// Gets or sets a value indicating whether reads create entities through the entity manager and factory.
		/// </summary>
		public bool UseEntityFactory
		{
			get { return useEntityFactory; }
			protected set { useEntityFactory = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the entity manager tracks the entities that reads create.
		/// </summary>
		public bool EnableEntityTracking
		{
			get { return enableEntityTracking; }
			protected set { enableEntityTracking = value; }
		}

		/// <summary>
		/// Gets or sets how a read treats a tracked entity it finds again.
		/// </summary>
		public LoadPolicy CurrentLoadPolicy
		{
			get { return currentLoadPolicy; }
			protected set { currentLoadPolicy = value; }
		}

		/// <summary>
		/// Gets or sets the entity factory type.
		/// </summary>
		public Type EntityCreationalFactoryType
		{
			get { return entityCreationalFactoryType; }
			protected set { entityCreationalFactoryType = value; }
		}

		/// <summary>Gets the DiaPhuong provider.</summary>
		public abstract DiaPhuongProviderBase DiaPhuongProvider { get; }

		/// <summary>Gets the HoTro provider.</summary>
		public abstract HoTroProviderBase HoTroProvider { get; }

		/// <summary>Gets the LoaiCongTy provider.</summary>
		public abstract LoaiCongTyProviderBase LoaiCongTyProvider { get; }

		/// <summary>Gets the LoaiHoTro provider.</summary>
		public abstract LoaiHoTroProviderBase LoaiHoTroProvider { get; }

		/// <summary>Gets the LoaiMatHang provider.</summary>
		public abstract LoaiMatHangProviderBase LoaiMatHangProvider { get; }

		/// <summary>Gets the MatHang provider.</summary>
		public abstract MatHangProviderBase MatHangProvider { get; }

		/// <summary>Gets the QuangCao provider.</summary>
		public abstract QuangCaoProviderBase QuangCaoProvider { get; }

		/// <summary>Gets the SubMatHang provider.</summary>
		public abstract SubMatHangProviderBase SubMatHangProvider { get; }
	}
}

using System;
using System.Configuration.Provider;
using System.Security.Permissions;

namespace DiemChapNhanThe.Data.Bases
{	
	/// <summary>
	///		A collection of <see cref="NetTiersProvider" /> objects.
	/// </summary>
	public class NetTiersProviderCollection : System.Configuration.Provider.ProviderCollection 
	{
		/// <summary>
		///		Gets or sets the element with the specified key.
		/// </summary>		
		public new NetTiersProvider this[string name]
		{																	
			// The cast passes null through when no provider has that name, so callers get null
			// rather than an exception.
			get
			{
				return (NetTiersProvider) base[name];													
			}
		}
		
		/// <summary>
		///		Adds an object to the end of the <see cref="NetTiersProviderCollection" />.
		/// </summary>
		/// <param name="provider">The <see cref="NetTiersProvider" /> to be added to the end of the <see cref="NetTiersProviderCollection" />.</param>
		/// <exception cref="System.ArgumentNullException"><c>nettiersProvider</c> is <c>null</c>.</exception>
		public void Add(NetTiersProvider provider)
		{
			// Rejects null with this collection's own parameter name before the base collection is
			// touched.
			if ( provider == null )
				throw new ArgumentNullException("provider");
			
			if ( ( provider as NetTiersProvider ) == null )
				throw new ArgumentException("Invalid provider type", "provider");
			
			// The base ProviderCollection throws on a duplicate provider name and when the
			// collection has been set read-only.
			base.Add(provider);
		}
		
	}
}//end namespace

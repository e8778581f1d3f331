/*
 * Checks behaviour shared by the providers. It covers Find's handling of a semicolon and of an
 * unknown column, the DataRequesting and DataRequested events around a call, and the entity
 * tracker. The tracker should give one instance per row until that row is updated or deleted.
 */
using System;
using System.Collections.Generic;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class ProviderRulesTests
	{
		[Fact]
		public void FindRejectsSemicolonsAndUnknownColumns()
		{
			int count;
			// The semicolon filter must return an empty list and count -1, not run the text.
			// Naming a column HoTro's Find does not accept must throw ArgumentException.
			Assert.Empty(DataRepository.LoaiHoTroProvider.Find(null, "TenLoaiHoTro = 'a'; DROP TABLE LoaiHoTro", 0, 10, out count));
			Assert.Equal(-1, count);
			Assert.Throws<ArgumentException>(() => DataRepository.HoTroProvider.Find(null, "Email = 'a'", 0, 10, out count));
		}

		[Fact]
		public void DataRequestEventsFireAroundACall()
		{
			LoaiHoTro entity = TestData.LoaiHoTro();
			List<string> seen = new List<string>();
			EventHandler<CommandEventArgs> requesting = (sender, e) => seen.Add("requesting " + e.MethodName + " " + e.Command.CommandText);
			EventHandler<CommandEventArgs> requested = (sender, e) => seen.Add("requested " + e.MethodName + " " + e.CurrentEntityList.Count);
			// The providers are shared statics, so the handlers are removed in finally. This keeps
			// them out of later tests even if GetById throws.
			DataRepository.LoaiHoTroProvider.DataRequesting += requesting;
			DataRepository.LoaiHoTroProvider.DataRequested += requested;
			try
			{
				DataRepository.LoaiHoTroProvider.GetById(entity.Id);
			}
			finally
			{
				DataRepository.LoaiHoTroProvider.DataRequesting -= requesting;
				DataRepository.LoaiHoTroProvider.DataRequested -= requested;
			}
			// The requesting event sees the command text before the call. The requested event sees
			// the one loaded entity.
			Assert.Equal(new[] { "requesting GetById dbo.LoaiHoTro_GetById", "requested GetById 1" }, seen);
		}

		[Fact]
		public void TrackingGivesOneInstanceUntilUpdateOrDelete()
		{
			HoTro entity = TestData.NewHoTro(TestData.LoaiHoTro().Id);
			DataRepository.HoTroProvider.Insert(null, entity);

			HoTro first = DataRepository.HoTroProvider.GetById(entity.Id);
			// A second read of a tracked row must return the very same object.
			Assert.Same(first, DataRepository.HoTroProvider.GetById(entity.Id));

			first.TenHoTro = "doi ten";
			DataRepository.HoTroProvider.Update(null, first);
			HoTro afterUpdate = DataRepository.HoTroProvider.GetById(entity.Id);
			// After Update, a read yields a new object holding the new name. After Delete, the
			// tracker must no longer find the entity by its key.
			Assert.NotSame(first, afterUpdate);
			Assert.Equal("doi ten", afterUpdate.TenHoTro);

			DataRepository.HoTroProvider.Delete(entity.Id);
			Assert.Null(EntityManager.LocateEntity<HoTro>(afterUpdate.EntityTrackingKey, true));
		}
	}
}

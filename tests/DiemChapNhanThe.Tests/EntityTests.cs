/*
 * Checks entity change tracking without the database: how EntityState moves through creation,
 * setting, AcceptChanges, suppressed events and MarkToDelete. It also checks how TList keeps
 * removed items, and how Fill and EntityManager register entities under a locator key of the form
 * Type|key.
 */
using System.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class EntityTests
	{
		[Fact]
		public void StateMovesThroughSetAcceptAndDelete()
		{
			LoaiHoTro entity = new LoaiHoTro();
			// A new entity starts Added and stays Added when a value is set, and AcceptChanges
			// makes it Unchanged.
			Assert.Equal(EntityState.Added, entity.EntityState);
			entity.TenLoaiHoTro = "A";
			Assert.Equal(EntityState.Added, entity.EntityState);
			entity.AcceptChanges();
			// Setting the same value leaves it Unchanged, and with SuppressEntityEvents on, even a
			// new value does not mark it. Only a real change with events on gives Changed.
			entity.TenLoaiHoTro = "A";
			Assert.Equal(EntityState.Unchanged, entity.EntityState);
			entity.SuppressEntityEvents = true;
			entity.TenLoaiHoTro = "B";
			Assert.Equal(EntityState.Unchanged, entity.EntityState);
			entity.SuppressEntityEvents = false;
			entity.TenLoaiHoTro = "C";
			Assert.Equal(EntityState.Changed, entity.EntityState);
			entity.MarkToDelete();
			Assert.True(entity.IsDeleted);
		}

		[Fact]
		public void RemovingFromTListKeepsTheEntityAsDeleted()
		{
			TList<HoTro> list = new TList<HoTro>();
			HoTro first = new HoTro();
			list.Add(first);
			list.Add(new HoTro());
			// Remove does not drop the entity. It moves it into DeletedItems and marks it Deleted,
			// so a later save can delete its row.
			list.Remove(first);
			Assert.Single(list);
			Assert.Same(first, Assert.Single(list.DeletedItems));
			Assert.Equal(EntityState.Deleted, first.EntityState);
		}

		[Fact]
		public void FillTracksEntitiesUnderTheLocatorKey()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("TenLoaiHoTro", typeof(string));
			table.Columns.Add("TrangThai", typeof(bool));
			table.Rows.Add(900042, "Tu van", true);

			// Fill reads from index 0 for up to int.MaxValue rows and registers each entity under
			// its locator key. StopTracking at the end removes that entry so it does not reach
			// other tests.
			TList<LoaiHoTro> rows = LoaiHoTroProviderBaseCore.Fill(table.CreateDataReader(), new TList<LoaiHoTro>(), 0, int.MaxValue);
			string key = EntityLocator.ConstructKeyFromPkItems(typeof(LoaiHoTro), 900042);
			Assert.Equal("LoaiHoTro|900042", key);
			Assert.Equal(key, rows[0].EntityTrackingKey);
			Assert.Equal("Tu van", rows[0].TenLoaiHoTro);
			Assert.Same(rows[0], EntityManager.LocateEntity<LoaiHoTro>(key, true));
			EntityManager.StopTracking(key);
		}

		[Fact]
		public void EntityManagerTracksOnlyWhenTrackingIsOn()
		{
			// With tracking on, the first call creates the entity through the EntityFactory type,
			// and the next call returns the same tracked instance. LocateEntity with false finds
			// nothing, and StopTracking returns true when it removes the entry.
			MatHang tracked = EntityManager.LocateOrCreate<MatHang>("MatHang|900001", "MatHang", typeof(EntityFactory), true);
			Assert.Same(tracked, EntityManager.LocateOrCreate<MatHang>("MatHang|900001", "MatHang", null, true));
			Assert.Same(tracked, EntityManager.LocateEntity<MatHang>("MatHang|900001", true));
			Assert.Null(EntityManager.LocateEntity<MatHang>("MatHang|900001", false));
			Assert.True(EntityManager.StopTracking("MatHang|900001"));
			Assert.Null(EntityManager.LocateEntity<MatHang>("MatHang|900001", true));

			// With tracking off, each call gives a new instance and nothing is registered.
			MatHang untracked = EntityManager.LocateOrCreate<MatHang>("MatHang|900002", "MatHang", null, false);
			Assert.NotSame(untracked, EntityManager.LocateOrCreate<MatHang>("MatHang|900002", "MatHang", null, false));
			Assert.Null(EntityManager.LocateEntity<MatHang>("MatHang|900002", true));
		}
	}
}

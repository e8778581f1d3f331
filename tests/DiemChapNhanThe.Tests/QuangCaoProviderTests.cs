/*
 * Runs the QuangCao provider through insert, read by id, update, delete, listing, lookup by
 * IdLoaiQuangCao, paging, text and builder filters, and bulk insert. Each test instance draws its
 * own IdLoaiQuangCao, so the group lookup and group filters should see only that test's rows.
 * Tests that sort by Id expect later inserts to have larger ids. The last test checks that a
 * BulkInsert the server refuses gives its connection back.
 */
using System;
using System.Linq;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Data.SqlClient;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class QuangCaoProviderTests
	{
		/// <summary>
		/// xUnit builds a new instance per test, so each test draws its own value in [1000000,
		/// int.MaxValue). A collision with another test's group is only a matter of chance.
		/// </summary>
		private readonly int idLoaiQuangCao = new Random().Next(1000000, int.MaxValue);

		private QuangCao Inserted()
		{
			QuangCao entity = TestData.NewQuangCao(idLoaiQuangCao);
			DataRepository.QuangCaoProvider.Insert(null, entity);
			return entity;
		}

		[Fact]
		public void InsertGivesIdThenGetById()
		{
			QuangCao entity = TestData.NewQuangCao(idLoaiQuangCao);
			entity.AnhDaiDien = "anh.png";
			Assert.True(DataRepository.QuangCaoProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);
			QuangCao read = DataRepository.QuangCaoProvider.GetById(entity.Id);
			Assert.Equal("anh.png", read.AnhDaiDien);
			// TestData set NgayCapNhat to Day, including hours and minutes, so this checks the
			// full timestamp round-trips.
			Assert.Equal(TestData.Day, read.NgayCapNhat);
			Assert.Null(DataRepository.QuangCaoProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			QuangCao entity = Inserted();
			// One day later than the inserted value, so reading it back shows that Update wrote
			// the column.
			entity.NgayCapNhat = TestData.Day.AddDays(1);
			Assert.True(DataRepository.QuangCaoProvider.Update(null, entity));
			Assert.Equal(TestData.Day.AddDays(1), DataRepository.QuangCaoProvider.GetById(entity.Id).NgayCapNhat);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			QuangCao entity = Inserted();
			Assert.True(DataRepository.QuangCaoProvider.Delete(entity.Id));
			Assert.False(DataRepository.QuangCaoProvider.Delete(entity.Id));
		}

		[Fact]
		public void GetAllAndGetByIdLoaiQuangCao()
		{
			QuangCao first = Inserted();
			QuangCao second = Inserted();
			int count;
			Assert.Contains(DataRepository.QuangCaoProvider.GetAll(null, 0, int.MaxValue, out count), q => q.Id == first.Id);
			TList<QuangCao> group = DataRepository.QuangCaoProvider.GetByIdLoaiQuangCao(idLoaiQuangCao);
			// The group must hold exactly the two rows, in insertion order.
			Assert.Equal(new[] { first.Id, second.Id }, group.Select(q => q.Id));
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			QuangCao first = Inserted();
			QuangCao second = Inserted();
			string where = "IdLoaiQuangCao = " + idLoaiQuangCao;
			int count;
			// Sorted by Id ascending, page 0 of size 1 holds the first row and page 1 the second.
			// count is 2 on page 0.
			TList<QuangCao> page0 = DataRepository.QuangCaoProvider.GetPaged(null, where, "Id", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(first.Id, Assert.Single(page0).Id);
			Assert.Equal(second.Id, Assert.Single(DataRepository.QuangCaoProvider.GetPaged(null, where, "Id", 1, 1, out count)).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			QuangCao first = Inserted();
			QuangCao second = Inserted();
			int count;
			// Names and notes are unique, so AND picks only second. OR matches first by name and
			// second by note, and this check counts the returned list rather than the out count.
			TList<QuangCao> and = DataRepository.QuangCaoProvider.Find(null, "IdLoaiQuangCao = " + idLoaiQuangCao + " AND ChuThich = '" + second.ChuThich + "'", 0, int.MaxValue, out count);
			Assert.Equal(second.Id, Assert.Single(and).Id);
			TList<QuangCao> or = DataRepository.QuangCaoProvider.Find(null, "TenQuangCao = '" + first.TenQuangCao + "' OR ChuThich = '" + second.ChuThich + "'", 0, int.MaxValue, out count);
			Assert.Equal(2, or.Count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			Inserted();
			QuangCao second = Inserted();
			ParameterizedSqlFilterBuilder<QuangCaoColumn> filter = new ParameterizedSqlFilterBuilder<QuangCaoColumn>();
			// Both rows belong to the group. Sorted Id DESC with one row per page, the page holds
			// second while count reports 2.
			filter.Append(QuangCaoColumn.IdLoaiQuangCao, idLoaiQuangCao);
			int count;
			TList<QuangCao> found = DataRepository.QuangCaoProvider.Find(null, filter, "Id DESC", 0, 1, out count);
			Assert.Equal(second.Id, Assert.Single(found).Id);
			Assert.Equal(2, count);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<QuangCao> rows = new TList<QuangCao>();
			rows.Add(TestData.NewQuangCao(idLoaiQuangCao));
			rows.Add(TestData.NewQuangCao(idLoaiQuangCao));
			DataRepository.QuangCaoProvider.BulkInsert(null, rows);
			// BulkInsert must store both rows under the group, in list order.
			Assert.Equal(new[] { rows[0].TenQuangCao, rows[1].TenQuangCao }, DataRepository.QuangCaoProvider.GetByIdLoaiQuangCao(idLoaiQuangCao).Select(q => q.TenQuangCao));
		}

		[Fact]
		public void BulkInsertGivesItsConnectionBack()
		{
			// With at most one pooled connection and a two-second timeout, a BulkInsert that kept
			// its connection after failing would make the next call time out.
			SqlQuangCaoProvider provider = new SqlQuangCaoProvider(TestData.OnePooledConnection(), true, "System.Data.SqlClient");
			QuangCao taken = TestData.NewQuangCao(idLoaiQuangCao);
			// Reusing a saved row's Id makes the server refuse the first bulk insert, as
			// BulkInsertsInTurn expects.
			taken.Id = Inserted().Id;
			TestData.BulkInsertsInTurn(rows => provider.BulkInsert(null, rows), taken, () => TestData.NewQuangCao(idLoaiQuangCao));
		}
	}
}

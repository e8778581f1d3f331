/*
 * Runs the SubMatHang provider, whose rows belong to a LoaiMatHang. The test covers insert, read
 * by id, update, delete, listing, lookup by parent, paging, text and builder filters, and bulk
 * insert. Each test instance saves its own parent, so lookups and filters by IdLoaiMatHang see
 * exactly the rows that test inserts. Sorting checks expect later inserts to have larger ids. The
 * last test checks that a refused BulkInsert gives its connection back.
 */
using System.Linq;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Data.SqlClient;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class SubMatHangProviderTests
	{
		/// <summary>
		/// xUnit creates a new instance per test, so each test gets a new saved parent with no
		/// other children.
		/// </summary>
		private readonly LoaiMatHang parent = TestData.LoaiMatHang();

		private SubMatHang Inserted()
		{
			// Builds a row under this test's parent, saves it, and returns it with its assigned
			// Id.
			SubMatHang entity = TestData.NewSubMatHang(parent.Id);
			DataRepository.SubMatHangProvider.Insert(null, entity);
			return entity;
		}

		[Fact]
		public void InsertGivesIdThenGetById()
		{
			SubMatHang entity = TestData.NewSubMatHang(parent.Id);
			Assert.True(DataRepository.SubMatHangProvider.Insert(null, entity));
			Assert.True(entity.Id > 0);
			Assert.Equal(entity.TenSubMatHang, DataRepository.SubMatHangProvider.GetById(entity.Id).TenSubMatHang);
			// A key with no row reads back as null, not as an empty entity.
			Assert.Null(DataRepository.SubMatHangProvider.GetById(-1));
		}

		[Fact]
		public void UpdateWritesTheRow()
		{
			SubMatHang entity = Inserted();
			// The new name differs from the unique one TestData gave, so reading it back shows
			// that Update wrote the column.
			entity.TenSubMatHang = "the moi";
			Assert.True(DataRepository.SubMatHangProvider.Update(null, entity));
			Assert.Equal("the moi", DataRepository.SubMatHangProvider.GetById(entity.Id).TenSubMatHang);
		}

		[Fact]
		public void DeleteIsTrueOnceThenFalse()
		{
			SubMatHang entity = Inserted();
			Assert.True(DataRepository.SubMatHangProvider.Delete(entity.Id));
			// The second call finds no row and must report false instead of throwing.
			Assert.False(DataRepository.SubMatHangProvider.Delete(entity.Id));
		}

		[Fact]
		public void GetAllAndGetByIdLoaiMatHang()
		{
			SubMatHang first = Inserted();
			SubMatHang second = Inserted();
			int count;
			Assert.Contains(DataRepository.SubMatHangProvider.GetAll(null, 0, int.MaxValue, out count), s => s.Id == second.Id);
			// The parent has only these two children, expected in insertion order.
			Assert.Equal(new[] { first.Id, second.Id }, DataRepository.SubMatHangProvider.GetByIdLoaiMatHang(parent.Id).Select(s => s.Id));
		}

		[Fact]
		public void GetPagedGivesPagesAndTheTotalCount()
		{
			SubMatHang first = Inserted();
			SubMatHang second = Inserted();
			string where = "IdLoaiMatHang = " + parent.Id;
			int count;
			// Sorted Id DESC, page 0 of size 1 holds the newer row and page 1 the older one, with
			// count at 2.
			TList<SubMatHang> page0 = DataRepository.SubMatHangProvider.GetPaged(null, where, "Id DESC", 0, 1, out count);
			Assert.Equal(2, count);
			Assert.Equal(second.Id, Assert.Single(page0).Id);
			Assert.Equal(first.Id, Assert.Single(DataRepository.SubMatHangProvider.GetPaged(null, where, "Id DESC", 1, 1, out count)).Id);
		}

		[Fact]
		public void FindWithAndOrOr()
		{
			SubMatHang first = Inserted();
			SubMatHang second = Inserted();
			int count;
			// Both rows share the parent, and the unique name narrows AND to first. OR matches
			// first by name and second by Id.
			TList<SubMatHang> and = DataRepository.SubMatHangProvider.Find(null, "IdLoaiMatHang = " + parent.Id + " AND TenSubMatHang = '" + first.TenSubMatHang + "'", 0, int.MaxValue, out count);
			Assert.Equal(first.Id, Assert.Single(and).Id);
			TList<SubMatHang> or = DataRepository.SubMatHangProvider.Find(null, "TenSubMatHang = '" + first.TenSubMatHang + "' OR Id = " + second.Id, 0, int.MaxValue, out count);
			Assert.Equal(2, or.Count);
		}

		[Fact]
		public void FindWithParameterBuilder()
		{
			Inserted();
			SubMatHang second = Inserted();
			// The test expects only second, though no row has Id -1. With these constructor
			// arguments, the builder's terms therefore must not all be required at once.
			ParameterizedSqlFilterBuilder<SubMatHangColumn> filter = new ParameterizedSqlFilterBuilder<SubMatHangColumn>(false, false);
			filter.Append(SubMatHangColumn.TenSubMatHang, second.TenSubMatHang);
			filter.Append(SubMatHangColumn.Id, -1);
			int count;
			Assert.Equal(second.Id, Assert.Single(DataRepository.SubMatHangProvider.Find(null, filter, null, 0, 10, out count)).Id);
		}

		[Fact]
		public void BulkInsertWritesTheNewRows()
		{
			TList<SubMatHang> rows = new TList<SubMatHang>();
			rows.Add(TestData.NewSubMatHang(parent.Id));
			rows.Add(TestData.NewSubMatHang(parent.Id));
			// Both rows must be stored under the parent, in list order.
			DataRepository.SubMatHangProvider.BulkInsert(null, rows);
			Assert.Equal(new[] { rows[0].TenSubMatHang, rows[1].TenSubMatHang }, DataRepository.SubMatHangProvider.GetByIdLoaiMatHang(parent.Id).Select(s => s.TenSubMatHang));
		}

		[Fact]
		public void BulkInsertGivesItsConnectionBack()
		{
			// With at most one pooled connection and a two-second timeout, a BulkInsert that kept
			// its connection after failing would make the next call time out.
			SqlSubMatHangProvider provider = new SqlSubMatHangProvider(TestData.OnePooledConnection(), true, "System.Data.SqlClient");
			SubMatHang taken = TestData.NewSubMatHang(parent.Id);
			// Reusing a saved row's Id makes the server refuse the first bulk insert, as
			// BulkInsertsInTurn expects.
			taken.Id = Inserted().Id;
			TestData.BulkInsertsInTurn(rows => provider.BulkInsert(null, rows), taken, () => TestData.NewSubMatHang(parent.Id));
		}
	}
}

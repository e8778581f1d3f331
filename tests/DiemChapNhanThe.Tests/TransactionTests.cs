/*
 * Checks that inserts made through a TransactionManager disappear after Rollback and remain after
 * Commit. Begin opens a transaction from the configured connection string. InsertTwo adds a parent
 * and child row inside that transaction. Each test then reads the rows back both inside the
 * transaction and after it ends.
 */
using System.Configuration;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class TransactionTests
	{
		private static TransactionManager Begin()
		{
			TransactionManager transactionManager = new TransactionManager(ConfigurationManager.ConnectionStrings["DiemChapNhanThe.ConnectionString"].ConnectionString);
			transactionManager.BeginTransaction();
			return transactionManager;
		}

		/// <summary>
		/// The parent is inserted first because the child takes parent.Id. GetById inside the same
		/// transaction shows the child is visible before the transaction ends.
		/// </summary>
		private static SubMatHang InsertTwo(TransactionManager transactionManager)
		{
			LoaiMatHang parent = TestData.NewLoaiMatHang();
			DataRepository.LoaiMatHangProvider.Insert(transactionManager, parent);
			SubMatHang child = TestData.NewSubMatHang(parent.Id);
			DataRepository.SubMatHangProvider.Insert(transactionManager, child);
			Assert.NotNull(DataRepository.SubMatHangProvider.GetById(transactionManager, child.Id));
			return child;
		}

		[Fact]
		public void RollbackLeavesNoRowAndCommitKeepsThem()
		{
			TransactionManager rolledBack = Begin();
			SubMatHang undone = InsertTwo(rolledBack);
			rolledBack.Rollback();
			Assert.False(rolledBack.IsOpen);
			// These reads take no transaction manager. Null for both the child and its parent
			// shows that the rollback undid both inserts.
			Assert.Null(DataRepository.SubMatHangProvider.GetById(undone.Id));
			Assert.Null(DataRepository.LoaiMatHangProvider.GetById(undone.IdLoaiMatHang));

			TransactionManager committed = Begin();
			SubMatHang kept = InsertTwo(committed);
			committed.Commit();
			Assert.NotNull(DataRepository.SubMatHangProvider.GetById(kept.Id));
			Assert.NotNull(DataRepository.LoaiMatHangProvider.GetById(kept.IdLoaiMatHang));
		}

		[Fact]
		public void RollbackUndoesABulkInsert()
		{
			// The parent is obtained before Begin, so the rollback affects only the two
			// bulk-inserted children.
			LoaiMatHang parent = TestData.LoaiMatHang();
			TList<SubMatHang> rows = new TList<SubMatHang>();
			rows.Add(TestData.NewSubMatHang(parent.Id));
			rows.Add(TestData.NewSubMatHang(parent.Id));

			TransactionManager transactionManager = Begin();
			DataRepository.SubMatHangProvider.BulkInsert(transactionManager, rows);
			Assert.Equal(2, DataRepository.SubMatHangProvider.GetByIdLoaiMatHang(transactionManager, parent.Id).Count);
			transactionManager.Rollback();
			Assert.Empty(DataRepository.SubMatHangProvider.GetByIdLoaiMatHang(parent.Id));
		}
	}
}

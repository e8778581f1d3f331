/*
 * Runs DeepLoad and DeepSave against the database, starting from rows made by TestData. DeepLoad
 * fills the parent Source properties and the child Collection lists. Its type list names the
 * relations to include or exclude, and its bool sets whether the load goes deeper. A DeepSession
 * remembers the relations already done and lets a handler skip or cancel them. DeepSave writes a
 * new graph so that children get the keys of parents saved with them, and it deletes children that
 * were removed from a TList.
 */
using System;
using System.Linq;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class DeepTests
	{
		/// <summary>
		/// Reads the fixture MatHang by its key through the provider, giving each test its own
		/// starting entity.
		/// </summary>
		private static MatHang ReadMatHang()
		{
			return DataRepository.MatHangProvider.GetById(TestData.MatHang().Id);
		}

		[Fact]
		public void MatHangLoadsItsFourParentsButNotTheirChildren()
		{
			MatHang entity = ReadMatHang();
			// With deep set and no types, all four parents load and one LoaiMatHang instance is
			// shared with the SubMatHang's parent, yet those parents' MatHangCollection stays
			// empty.
			DataRepository.MatHangProvider.DeepLoad(null, entity, true, DeepLoadType.ExcludeChildren);
			Assert.Equal(entity.IdDiaPhuong, entity.IdDiaPhuongSource.Id);
			Assert.Equal(entity.IdLoaiCongTy, entity.IdLoaiCongTySource.Id);
			Assert.Equal(entity.IdLoaiMatHang, entity.IdLoaiMatHangSource.Id);
			Assert.Equal(entity.IdSubMatHang, entity.IdSubMatHangSource.Id);
			Assert.Same(entity.IdLoaiMatHangSource, entity.IdSubMatHangSource.IdLoaiMatHangSource);
			Assert.Empty(entity.IdSubMatHangSource.MatHangCollection);
			Assert.Empty(entity.IdLoaiMatHangSource.MatHangCollection);
		}

		[Fact]
		public void IncludeAndExcludeChildrenPickTheRelations()
		{
			MatHang included = ReadMatHang();
			// IncludeChildren loads only the listed DiaPhuong relation, while ExcludeChildren with
			// the same list loads every relation except it.
			DataRepository.MatHangProvider.DeepLoad(null, included, false, DeepLoadType.IncludeChildren, typeof(DiaPhuong));
			Assert.NotNull(included.IdDiaPhuongSource);
			Assert.Null(included.IdLoaiCongTySource);
			Assert.Null(included.IdSubMatHangSource);

			MatHang excluded = ReadMatHang();
			DataRepository.MatHangProvider.DeepLoad(null, excluded, false, DeepLoadType.ExcludeChildren, typeof(DiaPhuong));
			Assert.Null(excluded.IdDiaPhuongSource);
			Assert.NotNull(excluded.IdLoaiCongTySource);
			Assert.NotNull(excluded.IdLoaiMatHangSource);
			Assert.NotNull(excluded.IdSubMatHangSource);
		}

		[Fact]
		public void LoaiMatHangLoadsItsCollectionsAndGoesDeeper()
		{
			MatHang child = TestData.MatHang();
			LoaiMatHang shallow = DataRepository.LoaiMatHangProvider.GetById(child.IdLoaiMatHang);
			// A shallow load fills both child collections one level down, so the lone MatHang gets
			// no parents of its own.
			DataRepository.LoaiMatHangProvider.DeepLoad(null, shallow, false, DeepLoadType.ExcludeChildren);
			Assert.Equal(child.IdSubMatHang, Assert.Single(shallow.SubMatHangCollection).Id);
			Assert.Null(Assert.Single(shallow.MatHangCollection).IdDiaPhuongSource);

			// With deep set, the same MatHang gets its parents, and the SubMatHang's collection
			// holds that very instance, so one entity is shared across both paths.
			DataRepository.LoaiMatHangProvider.DeepLoad(null, shallow, true, DeepLoadType.ExcludeChildren);
			MatHang loaded = Assert.Single(shallow.MatHangCollection);
			Assert.Equal(child.IdDiaPhuong, loaded.IdDiaPhuongSource.Id);
			Assert.Same(loaded, Assert.Single(shallow.SubMatHangCollection[0].MatHangCollection));
		}

		[Fact]
		public void ASessionDoesARelationOnce()
		{
			MatHang child = TestData.MatHang();
			LoaiMatHang entity = DataRepository.LoaiMatHangProvider.GetById(child.IdLoaiMatHang);
			DeepSession session = new DeepSession();
			// The session records each relation it loads. After the collection is replaced by an
			// empty one, a second DeepLoad with the same session does not reload it, so it stays
			// empty.
			DataRepository.LoaiMatHangProvider.DeepLoad(null, entity, true, DeepLoadType.ExcludeChildren, new Type[0], session);
			entity.SubMatHangCollection = new TList<SubMatHang>();
			DataRepository.LoaiMatHangProvider.DeepLoad(null, entity, true, DeepLoadType.ExcludeChildren, new Type[0], session);
			Assert.Empty(entity.SubMatHangCollection);
		}

		[Fact]
		public void SessionHandlerSkipsOrCancels()
		{
			MatHang skipped = ReadMatHang();
			DeepSession skipping = new DeepSession();
			// The key given to the handler joins the related type and the property with '|'. Skip
			// drops only that relation, so IdLoaiMatHangSource still loads.
			skipping.DeepOperation += (sender, e) => e.Skip = e.CurrentTypePropertyKey == "LoaiCongTy|IdLoaiCongTySource";
			DataRepository.MatHangProvider.DeepLoad(null, skipped, false, DeepLoadType.ExcludeChildren, new Type[0], skipping);
			Assert.Null(skipped.IdLoaiCongTySource);
			Assert.NotNull(skipped.IdLoaiMatHangSource);

			MatHang cancelled = ReadMatHang();
			DeepSession cancelling = new DeepSession();
			// Cancel ends the whole walk at that relation: DiaPhuong, handled before it, is
			// loaded, and LoaiMatHang, after it, is not.
			cancelling.DeepOperation += (sender, e) => e.Cancel = e.CurrentTypePropertyKey == "LoaiCongTy|IdLoaiCongTySource";
			DataRepository.MatHangProvider.DeepLoad(null, cancelled, false, DeepLoadType.ExcludeChildren, new Type[0], cancelling);
			Assert.NotNull(cancelled.IdDiaPhuongSource);
			Assert.Null(cancelled.IdLoaiCongTySource);
			Assert.Null(cancelled.IdLoaiMatHangSource);
		}

		[Fact]
		public void DeepSaveWritesTheGraphAndDeletesRemovedChildren()
		{
			// Builds an unsaved graph: a root, one SubMatHang and two MatHang whose parent is the
			// sub. The MatHang have no root Source and reach the root only through its collection.
			LoaiMatHang root = TestData.NewLoaiMatHang();
			SubMatHang sub = TestData.NewSubMatHang(0);
			root.SubMatHangCollection.Add(sub);
			MatHang first = TestData.NewMatHang();
			MatHang second = TestData.NewMatHang();
			foreach (MatHang m in new[] { first, second })
			{
				m.IdLoaiMatHangSource = null;
				m.IdSubMatHangSource = sub;
				root.MatHangCollection.Add(m);
			}

			// One DeepSave inserts the root and passes its new Id to the sub and both MatHang. The
			// MatHang's other keys come from the parent Sources that TestData set on them.
			Assert.True(DataRepository.LoaiMatHangProvider.DeepSave(null, root, DeepSaveType.ExcludeChildren));
			Assert.True(root.Id > 0);
			Assert.Equal(root.Id, DataRepository.SubMatHangProvider.GetById(sub.Id).IdLoaiMatHang);
			MatHang read = DataRepository.MatHangProvider.GetById(first.Id);
			Assert.Equal(root.Id, read.IdLoaiMatHang);
			Assert.Equal(sub.Id, read.IdSubMatHang);
			Assert.Equal(first.IdDiaPhuongSource.Id, read.IdDiaPhuong);
			Assert.True(read.IdLoaiCongTy > 0);

			// Remove keeps the item in DeletedItems. The next DeepSave deletes its row and empties
			// that list, leaving only the second MatHang under the root.
			root.MatHangCollection.Remove(first);
			DataRepository.LoaiMatHangProvider.DeepSave(null, root, DeepSaveType.ExcludeChildren);
			Assert.Empty(root.MatHangCollection.DeletedItems);
			Assert.Equal(new[] { second.Id }, DataRepository.MatHangProvider.GetByIdLoaiMatHang(root.Id).Select(m => m.Id));
		}
	}
}

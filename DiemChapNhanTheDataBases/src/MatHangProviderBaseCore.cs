using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;

namespace DiemChapNhanThe.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="MatHangProviderBase"/> implementation.
	/// It exposes methods to manage the underlying storage of entity objects in a strong typed manner,
	/// as well as the ability to raise proper events when necessary.
	///</summary>	
	public abstract class MatHangProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.MatHang, DiemChapNhanThe.Entities.MatHangKey>
	{
		#region Delete Methods
		
		/// <summary>
		///  This method deletes a row from the <see cref="DiemChapNhanThe.Entities.MatHang"/> object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">Key X of Table X.</param>
		/// <remarks>This method deletes a row using the primary key, if one exists.</remarks>		
		public abstract bool Delete
			(
				TransactionManager transactionManager,
				int _id
			);
		
				
		/// <summary>
		/// This method is a convenience overload of the <see cref="Delete(TransactionManager, DiemChapNhanThe.Entities.MatHangKey key)"/> method;
		/// instead of having to call the Delete method and instantiate a <c>MatHangKey</c> class, this method takes the
		/// various properties and internally instantiate a new <c>MatHangKey</c> for you.
		/// </summary>
		/// <param name="_id">A unique property of a <c>DiemChapNhanThe.Entities.MatHang</c> object.</param>
		///<returns>Returns true if operation successful, otherwise false.</returns>		
		public bool Delete
			(
				int _id
			)
		{
			// A null transaction manager is passed, so the implementation runs the delete outside
			// any caller transaction.
			return this.Delete(null, _id);
		}
		
		/// <summary>
		/// Deletes a row from the datasource by using the primary key object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The <see cref="DiemChapNhanThe.Entities.MatHangKey"/> key object, containing primary key fields.</param>
		///<returns>Returns true if operation successful, otherwise false.</returns>		
		public override bool Delete
			(
				TransactionManager transactionManager,
				DiemChapNhanThe.Entities.MatHangKey key
			)
		{
			// Only key.Id is used. A null key throws NullReferenceException here.
			return this.Delete(transactionManager, key.Id);
		}
		#endregion Delete Methods
	
		#region Get By Index Functions

		#region GetByIdDiaPhuong
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdDiaPhuong index.
		/// </summary>
		/// <param name="_idDiaPhuong"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdDiaPhuong(System.Int32 _idDiaPhuong, int start, int pageLength)
		{
			// The count is only a local throwaway for the out parameter. The caller never sees it.
			int count = -1;
			return GetByIdDiaPhuong(null,_idDiaPhuong, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdDiaPhuong index.
		/// </summary>
		/// <param name="_idDiaPhuong"></param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdDiaPhuong(System.Int32 _idDiaPhuong)
		{
			int count = -1;
			// Passing int.MaxValue as pageLength returns every matching row, and the total count
			// is discarded.
			return GetByIdDiaPhuong(null, _idDiaPhuong, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdDiaPhuong index.
		/// </summary>
		/// <param name="_idDiaPhuong"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdDiaPhuong(TransactionManager transactionManager, System.Int32 _idDiaPhuong)
		{
			int count = -1;
			return GetByIdDiaPhuong(transactionManager, _idDiaPhuong, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdDiaPhuong index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idDiaPhuong"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdDiaPhuong(TransactionManager transactionManager, System.Int32 _idDiaPhuong, int start, int pageLength)
		{
			int count = -1;
			return GetByIdDiaPhuong(transactionManager, _idDiaPhuong, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdDiaPhuong index.
		/// </summary>
		/// <param name="_idDiaPhuong"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdDiaPhuong(System.Int32 _idDiaPhuong, int start, int pageLength, out int count)
		{
			return GetByIdDiaPhuong(null, _idDiaPhuong, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdDiaPhuong index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idDiaPhuong"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public abstract DiemChapNhanThe.Entities.TList<MatHang> GetByIdDiaPhuong(TransactionManager transactionManager, System.Int32 _idDiaPhuong, int start, int pageLength, out int count);
		#endregion

		#region GetByIdLoaiCongTy
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiCongTy index.
		/// </summary>
		/// <param name="_idLoaiCongTy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiCongTy(System.Int32 _idLoaiCongTy, int start, int pageLength)
		{
			int count = -1;
			return GetByIdLoaiCongTy(null,_idLoaiCongTy, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiCongTy index.
		/// </summary>
		/// <param name="_idLoaiCongTy"></param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiCongTy(System.Int32 _idLoaiCongTy)
		{
			int count = -1;
			return GetByIdLoaiCongTy(null, _idLoaiCongTy, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiCongTy index.
		/// </summary>
		/// <param name="_idLoaiCongTy"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiCongTy(TransactionManager transactionManager, System.Int32 _idLoaiCongTy)
		{
			int count = -1;
			return GetByIdLoaiCongTy(transactionManager, _idLoaiCongTy, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiCongTy index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiCongTy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiCongTy(TransactionManager transactionManager, System.Int32 _idLoaiCongTy, int start, int pageLength)
		{
			int count = -1;
			return GetByIdLoaiCongTy(transactionManager, _idLoaiCongTy, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiCongTy index.
		/// </summary>
		/// <param name="_idLoaiCongTy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiCongTy(System.Int32 _idLoaiCongTy, int start, int pageLength, out int count)
		{
			return GetByIdLoaiCongTy(null, _idLoaiCongTy, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiCongTy index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiCongTy"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public abstract DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiCongTy(TransactionManager transactionManager, System.Int32 _idLoaiCongTy, int start, int pageLength, out int count);
		#endregion

		#region GetByIdLoaiMatHang
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="_idLoaiMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiMatHang(System.Int32 _idLoaiMatHang, int start, int pageLength)
		{
			int count = -1;
			return GetByIdLoaiMatHang(null,_idLoaiMatHang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="_idLoaiMatHang"></param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiMatHang(System.Int32 _idLoaiMatHang)
		{
			int count = -1;
			return GetByIdLoaiMatHang(null, _idLoaiMatHang, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="_idLoaiMatHang"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiMatHang(TransactionManager transactionManager, System.Int32 _idLoaiMatHang)
		{
			int count = -1;
			return GetByIdLoaiMatHang(transactionManager, _idLoaiMatHang, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiMatHang(TransactionManager transactionManager, System.Int32 _idLoaiMatHang, int start, int pageLength)
		{
			int count = -1;
			return GetByIdLoaiMatHang(transactionManager, _idLoaiMatHang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="_idLoaiMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiMatHang(System.Int32 _idLoaiMatHang, int start, int pageLength, out int count)
		{
			return GetByIdLoaiMatHang(null, _idLoaiMatHang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public abstract DiemChapNhanThe.Entities.TList<MatHang> GetByIdLoaiMatHang(TransactionManager transactionManager, System.Int32 _idLoaiMatHang, int start, int pageLength, out int count);
		#endregion

		#region GetByIdSubMatHang
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdSubMatHang index.
		/// </summary>
		/// <param name="_idSubMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdSubMatHang(System.Int32 _idSubMatHang, int start, int pageLength)
		{
			int count = -1;
			return GetByIdSubMatHang(null,_idSubMatHang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdSubMatHang index.
		/// </summary>
		/// <param name="_idSubMatHang"></param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdSubMatHang(System.Int32 _idSubMatHang)
		{
			int count = -1;
			return GetByIdSubMatHang(null, _idSubMatHang, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdSubMatHang index.
		/// </summary>
		/// <param name="_idSubMatHang"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdSubMatHang(TransactionManager transactionManager, System.Int32 _idSubMatHang)
		{
			int count = -1;
			return GetByIdSubMatHang(transactionManager, _idSubMatHang, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdSubMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idSubMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdSubMatHang(TransactionManager transactionManager, System.Int32 _idSubMatHang, int start, int pageLength)
		{
			int count = -1;
			return GetByIdSubMatHang(transactionManager, _idSubMatHang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdSubMatHang index.
		/// </summary>
		/// <param name="_idSubMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public DiemChapNhanThe.Entities.TList<MatHang> GetByIdSubMatHang(System.Int32 _idSubMatHang, int start, int pageLength, out int count)
		{
			return GetByIdSubMatHang(null, _idSubMatHang, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_MatHang_IdSubMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idSubMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> class.</returns>
		public abstract DiemChapNhanThe.Entities.TList<MatHang> GetByIdSubMatHang(TransactionManager transactionManager, System.Int32 _idSubMatHang, int start, int pageLength, out int count);
		#endregion

		#endregion Get By Index Functions
	
		#region Get By Primary Key Functions

		#region GetById

		#region GetById - key

		/// <summary>
		///	Gets a <see cref="DiemChapNhanThe.Entities.MatHang"/> object from the datasource, by using the primary Key of the table.
		/// </summary>
		/// <param name="transactionManager">A TransactionManager object.</param>
		/// <param name="key">The <see cref="DiemChapNhanThe.Entities.MatHangKey"/> key object, containing primary key fields.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>An instance of a <see cref="DiemChapNhanThe.Entities.MatHang"/> object, that represent the primary key row.</returns>
		public override DiemChapNhanThe.Entities.MatHang Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.MatHangKey key, int start, int pageLength)
		{
			// Only key.Id is used. Paging on a primary-key lookup still passes start and
			// pageLength through, so a start above 0 can skip the only matching row.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		#endregion

		#region GetById - _id

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values passed as parameters.
		/// </summary>
		/// <param name="_id">Key X of Table X.</param>
		///	<returns>Returns an instance of the <see cref="DiemChapNhanThe.Entities.MatHang"/> class.</returns>
		public DiemChapNhanThe.Entities.MatHang GetById(System.Int32 _id)
		{
			int count = -1;
			// Asks for the whole range and discards the count. At most one row matches the primary
			// key.
			return GetById(null,_id, 0, int.MaxValue , out count);
		}
				


		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values passed as parameters.
		/// </summary>
		/// <param name="_id">Key X of Table X.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<returns>Returns an instance of the <see cref="DiemChapNhanThe.Entities.MatHang"/> class.</returns>
		public DiemChapNhanThe.Entities.MatHang GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values passed as parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">Key X of Table X.</param>
		///	<returns>Returns an instance of the <see cref="DiemChapNhanThe.Entities.MatHang"/> class.</returns>
		public DiemChapNhanThe.Entities.MatHang GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue , out count);
		}
				
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values passed as parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">Key X of Table X.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		///	<returns>Returns an instance of the <see cref="DiemChapNhanThe.Entities.MatHang"/> class.</returns>
		public DiemChapNhanThe.Entities.MatHang GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values passed as parameters.
		/// </summary>
		/// <param name="_id">Key X of Table X.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///	<returns>Returns an instance of the <see cref="DiemChapNhanThe.Entities.MatHang"/> class.</returns>
		public DiemChapNhanThe.Entities.MatHang GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key values passed as parameters.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">Key X of Table X.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		///	<returns>Returns an instance of the <see cref="DiemChapNhanThe.Entities.MatHang"/> class.</returns>
		public abstract DiemChapNhanThe.Entities.MatHang GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);
						
		#endregion GetById - _id

		#endregion		
		#endregion Get By Primary Key Functions
		
		#region Fill Page
		#region Fill

		/// <summary>
		/// Fill the IList with values from the datasource.
		/// </summary>
		/// <param name="reader">The datareader.</param>
		/// <param name="rows">The List to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <remarks>After fetching record(s) in the database this method can be used to populate the entity.</remarks>
		public static TList<MatHang> Fill(IDataReader reader, TList<MatHang> rows, int start, int pageLength)
		{
			// Provider settings are read once, before the loop, so every row in this page is
			// handled under the same factory, tracking and load-policy rules.
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				if ( !reader.Read() )
					return rows; // when paging off the end of a resultset
			}

			// loop through the remaining rows loading only as much as pageLength dictates
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() ) 
				{                
					 // no more rows to read
					break;
				}

				// The key stays null when the entity factory is off, so entities built with new
				// carry a null EntityTrackingKey.
				string key = null;

				MatHang c = null;
				if ( useEntityFactory )
				{
					// The tracking key is the type name, a pipe and the primary key from column 0,
					// so for Id 42 the key is "MatHang|42". Rows with the same Id resolve to the
					// same shared instance through EntityManager.
					key = new System.Text.StringBuilder("MatHang")
					.Append("|").Append((System.Int32)reader[0]).ToString();
					c = EntityManager.LocateOrCreate<MatHang>(
					key.ToString(), // EntityTrackingKey 
					"MatHang",  //Creational Type
					entityCreationFactoryType,
					enableEntityTracking); 
				}
				else
				{
					c = new MatHang();
				}
				
				// Fields are overwritten only when tracking is off, the entity is newly added, or
				// the load policy allows it: PreserveChanges keeps an instance that has local
				// edits, and DiscardChanges overwrites one that has them. A tracked instance left
				// unfilled is still added to the list with whatever values it already held.
				if ( !enableEntityTracking || c.EntityState == EntityState.Added
					|| (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))) )
				{
					// Entity events are suppressed while the columns are copied, so filling the
					// entity does not raise a change event for each property.
					c.SuppressEntityEvents = true;
					// Columns are read by position, so the result set must return them in exactly
					// this order (Id, IdLoaiMatHang, IdLoaiCongTy, IdDiaPhuong, IdSubMatHang,
					// TieuDe, and so on). Direct casts throw InvalidCastException on DBNull, so
					// only columns 8 to 11 may be null.
					c.Id = (System.Int32)reader[0];
					c.IdLoaiMatHang = (System.Int32)reader[1];
					c.IdLoaiCongTy = (System.Int32)reader[2];
					c.IdDiaPhuong = (System.Int32)reader[3];
					c.IdSubMatHang = (System.Int32)reader[4];
					c.TieuDe = (System.String)reader[5];
					c.NgayBatDau = (System.DateTime)reader[6];
					c.NgayKetThuc = (System.DateTime)reader[7];
					c.PhanTram = (reader.IsDBNull(8))?null:(System.Int32?)reader[8];
					c.DiemNoiBat = (reader.IsDBNull(9))?null:(System.String)reader[9];
					c.DieuKienSuDung = (reader.IsDBNull(10))?null:(System.String)reader[10];
					c.AnhDaiDien = (reader.IsDBNull(11))?null:(System.String)reader[11];
					c.TomTat = (System.String)reader[12];
					c.NoiDung = (System.String)reader[13];
					c.NgayCapNhat = (System.DateTime)reader[14];
					c.TrangThai = (System.Boolean)reader[15];
					c.EntityTrackingKey = key;
					// AcceptChanges marks the freshly read values as the unchanged baseline, so a
					// later Save does not treat them as edits.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// The entity is appended even when the condition above skipped filling it, so
				// every row read produces exactly one list entry.
				rows.Add(c);
			} // end for
		
			return rows;
    	}
	
		#endregion Fill
		#endregion Fill Page
		
		#region Refresh
		#region RefreshEntity
		
		/// <summary>
		/// Refreshes the <see cref="DiemChapNhanThe.Entities.MatHang"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The datareader.</param>
		/// <param name="entity">The <see cref="DiemChapNhanThe.Entities.MatHang"/> object to refresh.</param>
		/// <remarks>After fetching a record in the database this method can be used to refresh the entity.</remarks>
		public static void RefreshEntity(IDataReader reader, MatHang entity)
		{
			// If the reader has no row, the entity is left as it was and is not marked accepted.
			if ( !reader.Read() )
				return;
			
			// The same positional column order as Fill is assumed here, but entity events are not
			// suppressed and EntityTrackingKey is not set.
			entity.Id = (System.Int32)reader[0];
			entity.IdLoaiMatHang = (System.Int32)reader[1];
			entity.IdLoaiCongTy = (System.Int32)reader[2];
			entity.IdDiaPhuong = (System.Int32)reader[3];
			entity.IdSubMatHang = (System.Int32)reader[4];
			entity.TieuDe = (System.String)reader[5];
			entity.NgayBatDau = (System.DateTime)reader[6];
			entity.NgayKetThuc = (System.DateTime)reader[7];
			entity.PhanTram = (reader.IsDBNull(8))?null:(System.Int32?)reader[8];
			entity.DiemNoiBat = (reader.IsDBNull(9))?null:(System.String)reader[9];
			entity.DieuKienSuDung = (reader.IsDBNull(10))?null:(System.String)reader[10];
			entity.AnhDaiDien = (reader.IsDBNull(11))?null:(System.String)reader[11];
			entity.TomTat = (System.String)reader[12];
			entity.NoiDung = (System.String)reader[13];
			entity.NgayCapNhat = (System.DateTime)reader[14];
			entity.TrangThai = (System.Boolean)reader[15];
			entity.AcceptChanges();
		}
		
		#endregion
		
		#region RefreshEntity

		/// <summary>
		/// 	Refreshes the <see cref="DiemChapNhanThe.Entities.MatHang"/> object the specified table from the datasource.
		/// </summary>
		/// <param name="dataSet">The dataset to refresh with.</param>
		/// <param name="entity">The <see cref="DiemChapNhanThe.Entities.MatHang"/> object to refresh.</param>
		/// <remarks>After fetching a record in the database this method can be used to refresh the entity.</remarks>
		public static void RefreshEntity(DataSet dataSet, MatHang entity)
		{
			// Only the first row of the first table is used. An empty dataset throws here instead
			// of returning.
			DataRow row = dataSet.Tables[0].Rows[0];
			
			// Columns are read by name, so their order in the dataset does not matter. A missing
			// column throws ArgumentException.
			entity.Id = (System.Int32)row["Id"];
			entity.IdLoaiMatHang = (System.Int32)row["IdLoaiMatHang"];
			entity.IdLoaiCongTy = (System.Int32)row["IdLoaiCongTy"];
			entity.IdDiaPhuong = (System.Int32)row["IdDiaPhuong"];
			entity.IdSubMatHang = (System.Int32)row["IdSubMatHang"];
			entity.TieuDe = (System.String)row["TieuDe"];
			entity.NgayBatDau = (System.DateTime)row["NgayBatDau"];
			entity.NgayKetThuc = (System.DateTime)row["NgayKetThuc"];
			entity.PhanTram = (Convert.IsDBNull(row["PhanTram"]))?null:(System.Int32?)row["PhanTram"];
			entity.DiemNoiBat = (Convert.IsDBNull(row["DiemNoiBat"]))?null:(System.String)row["DiemNoiBat"];
			entity.DieuKienSuDung = (Convert.IsDBNull(row["DieuKienSuDung"]))?null:(System.String)row["DieuKienSuDung"];
			entity.AnhDaiDien = (Convert.IsDBNull(row["AnhDaiDien"]))?null:(System.String)row["AnhDaiDien"];
			entity.TomTat = (System.String)row["TomTat"];
			entity.NoiDung = (System.String)row["NoiDung"];
			entity.NgayCapNhat = (System.DateTime)row["NgayCapNhat"];
			entity.TrangThai = (System.Boolean)row["TrangThai"];
			entity.AcceptChanges();
		}		
		
		#endregion RefreshEntity

		#endregion Refresh

		#region DeepLoad

		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the hierarchy based off the public property collections in the <see cref="DiemChapNhanThe.Entities.MatHang"/> object.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The <see cref="DiemChapNhanThe.Entities.MatHang"/> object to load.</param>
		/// <param name="deep">Boolean flag used to signal loading of the Entire object graph or just the first level.</param>
		/// <param name="deepLoadType">Type used to signal Inclusion or Exclusion of the child type items in the underlying collection.</param>
		/// <param name="childTypes">'Type[]' of property collections to Include or Exclude from deep operation.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.MatHang entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, and no lookup is done.
			if (entity == null)
				return;
		

		#region DiaPhuong
			// A relation is loaded only when CanDeepLoad allows it and nothing is attached yet, so
			// a related object that is already set is never replaced or reloaded.
			if (CanDeepLoad(entity, "DiaPhuong|IdDiaPhuongSource", deepLoadType, innerList) 
				&& entity.IdDiaPhuongSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.IdDiaPhuong;
				// The tracked-entity cache is checked first, and the database is queried by
				// IdDiaPhuong only when nothing is cached. GetById may return null, and in that
				// case no recursion follows.
				DiemChapNhanThe.Entities.DiaPhuong tmpEntity = EntityManager.LocateEntity<DiemChapNhanThe.Entities.DiaPhuong>(EntityLocator.ConstructKeyFromPkItems(typeof(DiemChapNhanThe.Entities.DiaPhuong), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.IdDiaPhuongSource = tmpEntity;
				else
					entity.IdDiaPhuongSource = DataRepository.DiaPhuongProvider.GetById(transactionManager, entity.IdDiaPhuong);
	
				if (deep && entity.IdDiaPhuongSource != null)
				{
					// SkipChildren is set while recursing into the related object so that it does
					// not descend into its own child collections. It is reset afterwards so the
					// other relations below start from a clean state.
					innerList.SkipChildren = true; // don't go any deeper
					DataRepository.DiaPhuongProvider.DeepLoad(transactionManager, entity.IdDiaPhuongSource, deep, deepLoadType, childTypes, innerList);
				
					innerList.SkipChildren = false;
				}
			}
		#endregion DiaPhuong
			
		#region LoaiCongTy
			// Follows the same pattern as DiaPhuong: the cache first, then GetById by
			// IdLoaiCongTy, and recursion only when deep is true.
			if (CanDeepLoad(entity, "LoaiCongTy|IdLoaiCongTySource", deepLoadType, innerList) 
				&& entity.IdLoaiCongTySource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.IdLoaiCongTy;
				DiemChapNhanThe.Entities.LoaiCongTy tmpEntity = EntityManager.LocateEntity<DiemChapNhanThe.Entities.LoaiCongTy>(EntityLocator.ConstructKeyFromPkItems(typeof(DiemChapNhanThe.Entities.LoaiCongTy), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.IdLoaiCongTySource = tmpEntity;
				else
					entity.IdLoaiCongTySource = DataRepository.LoaiCongTyProvider.GetById(transactionManager, entity.IdLoaiCongTy);
	
				if (deep && entity.IdLoaiCongTySource != null)
				{
					innerList.SkipChildren = true; // don't go any deeper
					DataRepository.LoaiCongTyProvider.DeepLoad(transactionManager, entity.IdLoaiCongTySource, deep, deepLoadType, childTypes, innerList);
				
					innerList.SkipChildren = false;
				}
			}
		#endregion LoaiCongTy
			
		#region LoaiMatHang
			// Follows the same pattern, keyed by IdLoaiMatHang.
			if (CanDeepLoad(entity, "LoaiMatHang|IdLoaiMatHangSource", deepLoadType, innerList) 
				&& entity.IdLoaiMatHangSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.IdLoaiMatHang;
				DiemChapNhanThe.Entities.LoaiMatHang tmpEntity = EntityManager.LocateEntity<DiemChapNhanThe.Entities.LoaiMatHang>(EntityLocator.ConstructKeyFromPkItems(typeof(DiemChapNhanThe.Entities.LoaiMatHang), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.IdLoaiMatHangSource = tmpEntity;
				else
					entity.IdLoaiMatHangSource = DataRepository.LoaiMatHangProvider.GetById(transactionManager, entity.IdLoaiMatHang);
	
				if (deep && entity.IdLoaiMatHangSource != null)
				{
					innerList.SkipChildren = true; // don't go any deeper
					DataRepository.LoaiMatHangProvider.DeepLoad(transactionManager, entity.IdLoaiMatHangSource, deep, deepLoadType, childTypes, innerList);
				
					innerList.SkipChildren = false;
				}
			}
		#endregion LoaiMatHang
			
		#region SubMatHang
			// Follows the same pattern, keyed by IdSubMatHang.
			if (CanDeepLoad(entity, "SubMatHang|IdSubMatHangSource", deepLoadType, innerList) 
				&& entity.IdSubMatHangSource == null)
			{
				object[] pkItems = new object[1];
				pkItems[0] = entity.IdSubMatHang;
				DiemChapNhanThe.Entities.SubMatHang tmpEntity = EntityManager.LocateEntity<DiemChapNhanThe.Entities.SubMatHang>(EntityLocator.ConstructKeyFromPkItems(typeof(DiemChapNhanThe.Entities.SubMatHang), pkItems), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.IdSubMatHangSource = tmpEntity;
				else
					entity.IdSubMatHangSource = DataRepository.SubMatHangProvider.GetById(transactionManager, entity.IdSubMatHang);
	
				if (deep && entity.IdSubMatHangSource != null)
				{
					innerList.SkipChildren = true; // don't go any deeper
					DataRepository.SubMatHangProvider.DeepLoad(transactionManager, entity.IdSubMatHangSource, deep, deepLoadType, childTypes, innerList);
				
					innerList.SkipChildren = false;
				}
			}
		#endregion SubMatHang

		
			// This dictionary is never filled, so the loop below runs zero times.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// Execute all the get methods	
			foreach ( KeyValuePair<Delegate, object> pair in deepHandles.Values )
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
			}
		
		/// <summary>
		/// Saves all properties to the underlying datastore.
		/// </summary>
		/// <remarks>
		/// Use this method to Save the hierarchy based off the public properties contained in the <see cref="DiemChapNhanThe.Entities.MatHang"/> object.
		/// Child Properties Marked as Dirty are also Saved During this operation.
		/// </remarks>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entity">The <see cref="DiemChapNhanThe.Entities.MatHang"/> object to save.</param>
		/// <param name="deepSaveType">Type used to signal Inclusion or Exclusion of the child type items that need to be persistent.</param>
		/// <param name="childTypes">'Type[]' of property collections to Include or Exclude from deep save operation.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.MatHang entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity saves nothing and returns false.
			if (entity == null)
				return false;
			
		#region DiaPhuong
			// Each related object is saved before the MatHang itself so that its Id is known by
			// then. The foreign key is copied back from it, which picks up an Id the store assigns
			// on insert.
			if (CanDeepSave(entity, "DiaPhuong|IdDiaPhuongSource", deepSaveType, innerList) 
				&& entity.IdDiaPhuongSource != null)
			{
				DataRepository.DiaPhuongProvider.Save(transactionManager, entity.IdDiaPhuongSource);
				// After this copy, the foreign key reflects the attached object and overrides any
				// value set on IdDiaPhuong directly.
				entity.IdDiaPhuong = entity.IdDiaPhuongSource.Id;
			}
		#endregion 

			
		#region LoaiCongTy
			if (CanDeepSave(entity, "LoaiCongTy|IdLoaiCongTySource", deepSaveType, innerList) 
				&& entity.IdLoaiCongTySource != null)
			{
				DataRepository.LoaiCongTyProvider.Save(transactionManager, entity.IdLoaiCongTySource);
				entity.IdLoaiCongTy = entity.IdLoaiCongTySource.Id;
			}
		#endregion 

			
		#region LoaiMatHang
			if (CanDeepSave(entity, "LoaiMatHang|IdLoaiMatHangSource", deepSaveType, innerList) 
				&& entity.IdLoaiMatHangSource != null)
			{
				DataRepository.LoaiMatHangProvider.Save(transactionManager, entity.IdLoaiMatHangSource);
				entity.IdLoaiMatHang = entity.IdLoaiMatHangSource.Id;
			}
		#endregion 

			
		#region SubMatHang
			if (CanDeepSave(entity, "SubMatHang|IdSubMatHangSource", deepSaveType, innerList) 
				&& entity.IdSubMatHangSource != null)
			{
				DataRepository.SubMatHangProvider.Save(transactionManager, entity.IdSubMatHangSource);
				entity.IdSubMatHang = entity.IdSubMatHangSource.Id;
			}
		#endregion 

			// A live entity is saved after its parents. A deleted one waits until the child step
			// below has run, so the delete is the last write.
			if (!entity.IsDeleted)
				this.Save(transactionManager, entity);

			// This dictionary is also empty, so nothing is invoked between the two Save calls.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			// Execute all the get methods	
			foreach ( KeyValuePair<Delegate, object> pair in deepHandles.Values )
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			// Save on an entity marked deleted removes it, and that happens only after the related
			// objects have been saved above.
			if (entity.IsDeleted)
				this.Save(transactionManager, entity);

			deepHandles = null;
			
			// The method returns true whenever the entity is non-null. It does not report the
			// result of the Save calls, and failures surface only as exceptions.
			return true;
		}

		#endregion	
	}
	
	
	#region MatHangProviderBase
	
	/// <summary>
	/// This class is the base class for any <see cref="MatHangProviderBase"/> implementation.
	/// It exposes methods to manage the underlying storage of entity objects in a strong typed manner,
	/// as well as the ability to raise proper events when necessary.
	/// </summary>	
	public abstract class MatHangProviderBase : MatHangProviderBaseCore
	{	
		#region Constructors
			
		/// <summary>
		/// Initializes a new instance of the <see cref="MatHangProviderBase"/> class.
		/// </summary>
		protected MatHangProviderBase() : base()
		{
		}
		
		#endregion Constructors
	}
	#endregion MatHangProviderBase
}

/*
 * Checks the text that the generated filter, parameter and sort builders produce for a column
 * enum, without the database. It covers how equalities are joined, quoted and case-folded, how
 * parameters are named and typed, and how sort terms are listed.
 */
using System.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class BuilderTests
	{
		[Fact]
		public void FilterBuilderJoinsEqualitiesByItsConstructor()
		{
			// The parameterless builder joins with AND and doubles a single quote, so O'Neil
			// becomes 'O''Neil' inside the literal.
			LoaiHoTroFilterBuilder and = new LoaiHoTroFilterBuilder();
			and.Append(LoaiHoTroColumn.TenLoaiHoTro, "O'Neil");
			and.Append(LoaiHoTroColumn.TrangThai, "1");
			Assert.Equal("TenLoaiHoTro = 'O''Neil' AND TrangThai = '1'", and.ToString());

			// With (true, false) the terms are joined with OR and both sides are wrapped in UPPER.
			LoaiMatHangFilterBuilder or = new LoaiMatHangFilterBuilder(true, false);
			or.Append(LoaiMatHangColumn.TenMatHang, "a");
			or.Append(LoaiMatHangColumn.Id, "2");
			Assert.Equal("UPPER(TenMatHang) = UPPER('a') OR UPPER(Id) = UPPER('2')", or.ToString());
		}

		[Fact]
		public void ParameterBuilderGivesPlaceholdersAndValues()
		{
			// (false, false) gives OR without UPPER. Placeholders are numbered from @Param0 in
			// Append order, and each DbType follows its value: string to String, bool to Boolean.
			LoaiCongTyParameterBuilder builder = new LoaiCongTyParameterBuilder(false, false);
			builder.Append(LoaiCongTyColumn.TenLoaiCongTy, "Co phan");
			builder.Append(LoaiCongTyColumn.TrangThai, true);

			SqlFilterParameterCollection parameters = builder.GetParameters();
			Assert.Equal("TenLoaiCongTy = @Param0 OR TrangThai = @Param1", parameters.FilterExpression);
			Assert.Equal(2, parameters.Count);
			Assert.Equal("@Param1", parameters[1].Name);
			Assert.Equal(DbType.Boolean, parameters[1].DbType);
			Assert.Equal(true, parameters[1].GetValue());
			Assert.Equal(DbType.String, parameters[0].DbType);
		}

		[Fact]
		public void SortBuilderGivesTheOrderByText()
		{
			LoaiHoTroSortBuilder sort = new LoaiHoTroSortBuilder();
			sort.AppendASC(LoaiHoTroColumn.TenLoaiHoTro);
			sort.AppendDESC(LoaiHoTroColumn.Id);
			Assert.Equal("TenLoaiHoTro ASC, Id DESC", sort.ToString());
		}
	}
}

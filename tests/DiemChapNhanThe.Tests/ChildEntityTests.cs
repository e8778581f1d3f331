/*
 * Checks that ChildEntityTypeAttribute.GetType reads the child type set on an enum value and gives
 * null for an unmarked value. It also checks that ChildEntityProperty reports its Name as its
 * ChildEntityType.
 */
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;
using Xunit;

namespace DiemChapNhanThe.Tests
{
	public class ChildEntityTests
	{
		public enum LoaiHoTroChildEntityTypes
		{
			[ChildEntityType(typeof(TList<HoTro>))]
			HoTroCollection,
			Unmarked
		}

		[Fact]
		public void AttributeGivesTheChildTypeOfAnAnnotatedValue()
		{
			Assert.Equal(typeof(TList<HoTro>), ChildEntityTypeAttribute.GetType(LoaiHoTroChildEntityTypes.HoTroCollection));
			Assert.Null(ChildEntityTypeAttribute.GetType(LoaiHoTroChildEntityTypes.Unmarked));

			ChildEntityProperty<LoaiHoTroChildEntityTypes> property = new ChildEntityProperty<LoaiHoTroChildEntityTypes>();
			property.Name = LoaiHoTroChildEntityTypes.HoTroCollection;
			Assert.Equal(LoaiHoTroChildEntityTypes.HoTroCollection, property.ChildEntityType);
		}
	}
}

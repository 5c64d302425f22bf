/*
 * Saves an item stack by name, quantity and enchantment level. Each read of NullItem builds a new
 * empty Item, so no instance is shared.
 */
using ProtoBuf;

namespace SaveData
{
	[ProtoContract]
	public class Item
	{		
		public static Item NullItem { get { return new Item();}}
		
		[ProtoMember(1)]
		public string Name {
			get;
			set;
		}
		
		[ProtoMember(2)]
		public int Quantity {
			get;
			set;
		}
		
		[ProtoMember(3)]
		public string Charm { //Unused
			get;
			set;
		}
		
		[ProtoMember(4)]
		public int EnchantmentLevel {
			get;
			set;
		}
	}
}

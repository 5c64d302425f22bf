/*
 * Stores one party member's saved state: class, race and name, level, energy, health, XP,
 * equipment lists, skill levels, a death flag and a position. The constructor makes all four lists
 * empty, so a new character never starts with them null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SaveData
{
	[ProtoContract]
	public class Character
	{
		public Character()
		{
			Weapons = new List<Item>();
			Armor = new List<Item>();
			Trinkets = new List<Item>();
			SkillLevels = new List<int>();
		}
		
		/// <summary>
		/// The saved bytes identify each field by its tag number, not its name, so each number must
		/// stay with its property for existing saves to load.
		/// </summary>
		[ProtoMember(1)]
		public string ClassName { 
			get;
			set;
		}
		
		[ProtoMember(2)]
		public string CharacterName { 
			get;
			set;
		}
		[ProtoMember(3)]
		public string RaceName {
			get;
			set;
		}
		
		[ProtoMember(4)]
		public int Level {
			get;
			set;
		}
		
		[ProtoMember(5)]
		public int Energy {
			get;
			set;
		}
		
		[ProtoMember(6)]
		public int Health {
			get;
			set;
		}
		
		[ProtoMember(7)]
		public int XP {
			get;
			set;
		}
		
		[ProtoMember(8)]
		public List<Item> Weapons {
			get;
			set;
		}
		
		[ProtoMember(9)]
		public List<Item> Armor {
			get;
			set;
		}
		
		[ProtoMember(10)]
		public List<Item> Trinkets {
			get;
			set;
		}
		
		[ProtoMember(11)]
		public List<int> SkillLevels {
			get;
			set;
		}
		
		[ProtoMember(12)]
		public bool IsDead {
			get;
			set;
		}

		[ProtoMember(13)]
		public int Position {
			get;
			set;
		}
	}
}

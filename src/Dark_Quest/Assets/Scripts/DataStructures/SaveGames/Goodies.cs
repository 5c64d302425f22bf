/*
 * Saves which magazine goodies are unlocked and which goodie is placed at each hotspot of the
 * house scene. Because ActiveGoodies is keyed by GoodieSlot, each slot holds at most one goodie
 * name.
 */
using System.Collections.Generic;
using ProtoBuf;

public enum GoodieSlot // specifies where magazine pages hotspots are at
{
	RightMiddle,
	RightBack,
	RightWallItem,
	RightFront,
	RightForeground,

	CenterBackWallRight,
	CenterTableItemRight,
	CenterAboveDoor,
	CenterDoor,		// TopMiddle
	CenterRug,
	CenterTable,
	
	LeftMiddle,
	LeftBack,
	LeftWallItem,
	LeftFront,
	LeftForeground,

	CenterBackWallLeft,
	CenterTableItemLeft,
	
	Floor,
	Walls,
}


namespace SaveData
{
	[ProtoContract]
	public class Goodies
	{
		public Goodies ()
		{
			UnlockedGoodies = new List<string>();
			ActiveGoodies = new Dictionary<GoodieSlot, string>();
		}

		[ProtoMember(1)]
		public List<string> UnlockedGoodies {
			get;
			set;
		}

		/// <summary>
		/// Enum keys are saved as numbers, so inserting a slot before existing ones changes what
		/// old saves map to.
		/// </summary>
		[ProtoMember(2)]
		public Dictionary<GoodieSlot,string> ActiveGoodies { 
			get;
			set;
		}
	}
}

using System.Collections.Generic;
using ProtoBuf;

namespace SaveData
{	
	/// <summary>
	/// None of the dungeon classes creates its lists in a constructor. Floors, rooms and the other
	/// list members are null on a new instance and after loading one saved empty, so check before
	/// use.
	/// </summary>
	[ProtoContract]
	public class Dungeon
	{
		[ProtoMember(1)]
		public string PlaceName {
			get;
			set;
		}

		[ProtoMember(2)]
		public int RoomIndex {
			get;
			set;
		}

		[ProtoMember(3)]
		public int FloorIndex {
			get;
			set;
		}
		
		[ProtoMember(4)]
		public bool ShowMap { //This determines wether we know the current floor or not.
			get;
			set;
		}
		
		[ProtoMember(5)]
		public bool IsQuestDungeon {
			get;
			set;
		}
		
		[ProtoMember(6)]
		public List<DungeonFloor> Floors {
			get;
			set;
		}

		[ProtoMember(7)]
		public bool TrapRemoved {
			get;
			set;
		}
	}
	
	[ProtoContract]
	public class DungeonFloor
	{
		[ProtoMember(1)]
		public int floorIndex { //What floor you are currently on.
			get;
			set;
		}
		
		[ProtoMember(2)]
		public List<Item> uniqueItems { //Whether a dungeon event has a unique item inside it. If so, it won't spawn again if it was looted.
			get;
			set;
		}
		
		[ProtoMember(3)]
		public List<DungeonRoom> rooms { //Data/information about all generated Dungeon Rooms, even if we haven't visited it yet.
			get;
			set;
		}
		
		[ProtoMember(4)]
		public List<int> visitedRooms { //An index list (FIFO) of the dungeon rooms you have visited.
			get;
			set;
		}
	}
	
	[ProtoContract]
	public class DungeonRoom
	{
		[ProtoMember(1)]
		public int roomId //This id corresponds to a specific Dungeon Room.
		{
			get;set;
		}

		[ProtoMember(2)]
		public int roomSize //0 = small, 1 = medium, 2 = large.
        {
			get;set;
        }

		[ProtoMember(3)]
		public bool isEntrance //Whether this is an entrance or not.
        {
			get;set;
        }

		[ProtoMember(4)]
		public int roomType //What Base Place type does the room belong to? Ex:. Dungeon, Cellar, Crypt. (used to check size requirement, placements, etc).
        {
			get;set;
        }

		[ProtoMember(5)]
		public List<int> nearbyRooms //A list of room indexes that lead to it.
        {
			get;set;
        }
		
		[ProtoMember(6)]
		public List<DungeonEvent> dungeonEvents //All events for this room, any event that we open or interact with gets stored in this array and removed if finished.
        {
			get;set;
        }

		[ProtoMember(7)]
		public List<Cell> ownCells //Which cells does this room own (highlight purposes).
        {
			get;set;
        }

		[ProtoMember(8)]
		public bool rotateIcon //Whether the room icon should be rotated 180 degrees along the Y axis. 
		{
			get;set;
		}

		[ProtoMember(9)]
		public bool showdoor //Whether a door should be shown for the room.
        {
			get;set;
        }

		[ProtoMember(10)]
		public bool rotateDoor //Whether the door icon should be rotated 180 degrees along the Y axis.
        {
			get;set;
        }

		[ProtoMember(11)]
		public float iconPosX //iconPosX/Y is used to determine the icon position in the 2D Map.
        {
			get;set;
        }

		[ProtoMember(12)]
		public float iconPosY
		{
			get;set;
		}

		[ProtoMember(13)]
		public float doorIconX //Same as above but for the door.
        {
			get;set;
        }

		[ProtoMember(14)]
		public float doorIconY
		{
			get;set;
		}
	}

	[ProtoContract]
	public class DungeonEvent
	{
		[ProtoMember(1)]
		public int dungeonEventType { //0 = resting place, 1 = monster, 2 = card, 3 = barrier, 4 = dataslot
			get;set;
		}

		[ProtoMember(2)]
		public int DECID { //Dungeon Event cataloque ID
			get;set;
		}

		[ProtoMember(3)]
		public int source // Was it generated with the room, or was it stacked? used for custom saved data load
			{
			get;set;
			}

		[ProtoMember(4)]
		public string stacked //Data string for wether or not this event was stacked with another (barriers, data slots)
			{
			get;set;
			}
	}

	/// <summary>
	/// Grid coordinate of a map cell. Value equality lets ownCells be searched with Contains or
	/// used as dictionary keys.
	/// </summary>
	[ProtoContract]
	public class Cell
	{
		/// <summary>
		/// The deserializer uses the parameterless constructor, so keep it when adding others.
		/// </summary>
		public Cell () {x = 0; y = 0;}

		public Cell (int xx, int yy) {x = xx; y = yy;}

		int _x;
		
		[ProtoMember(1)]
		public int x {
			get {
				return _x;
			}	
			set {
				_x = value;
			}
		}
		
		int _y;
		
		[ProtoMember(2)]
		public int y {
			get {
				return _y;
			}
			set {
				_y = value;
			}	
		}

		////// UTILITY/////
		public override bool Equals(object o)
		{
			// Any non-Cell argument, null included, compares unequal.
			Cell cell = o as Cell;
			if(cell == null)
			{
				return false;
			}

			if(cell.x == this.x && cell.y == this.y)
			{
				return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Equal cells always give equal hashes. Distinct cells can collide: (1,2) and (2,1)
			// both give 3 and (4,4) gives 0, so Equals still decides.
			return x ^ y;
		}
	}
}

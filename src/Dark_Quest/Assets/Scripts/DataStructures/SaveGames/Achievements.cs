using System;
using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// Values are saved by their number as Progress keys, so add new IDs only at the end and never
/// reorder or remove one. Moving an entry makes older saves report progress under a different
/// achievement.
/// </summary>
public enum AchievementID
{
	Squire,
	Knight,
	Champion,
	SuddenDeath,
	MadScientist,
	Crafting1,
	Crafting2,
	Crafting3,
	DungeonDelver, //Completed a dungeon in less than 10 minutes
	ImJustLooking, //Completed a dungeon without taking any items or hurting the chara
	Collector, //Collected the entire magazine
	BeardedLady, //Cuts the bearded lady's beard while the player has a dwarf in the party
	Specialist, //Has the entire party wearing the same charm at the same time
	ManyTalents, //Unlocked every skill in any class
	FengShuiMaster, //Every vase is in its optimal room and the house is in its most beautiful state
	DressUp, //Gets every levelup unlockable item
	HerosJourney, //Gets every unlockable from each classes' rumourQuest
	BringItOn, //Invite Psykios to your home when he's preparing the magazine level
	TheExplorer, //Conquest every locations in the game
	ClassBarbarian, //Does 1000 damage in a single quest
	ClassNinja, //recieve and move away from a backstabbing attack 10 times in a quest
	ClassWarlock, //killed 30 dwarfs in a quest

	Unlucky, //completes any quest without ever getting coin drops
	Lucky, //Completes any quest without ever a black curse effect

	TheBigSpender, //completes a 30+ day quest without reloading a saved game
	MonstersKilled, //cumulative kills monsters ('round 180)
	ClassMonk, //Have three characters with full enlightenment in a party and finish a quest with varying experience
	ClassKnight, //Killed every monster in the game
	Crafting4, //Crafted 4 items
	Crafting5, //Crafted 5 items

	ClassDruid, //Bounced a projectile back on an enemy in a quest
	ClassPsion, //Have each characters perceive one of each sigils

	VirtualReality, //Beat the high res dlc pack
	King, //Beat the HD content
}

namespace SaveData
{
	/// <summary>
	/// Holds one progress counter per achievement. The constructor creates the map, so a loaded
	/// file without entries still has a usable dictionary.
	/// </summary>
	[ProtoContract]
	public class Achievements
	{
		public Achievements()
		{
			Progress = new Dictionary<AchievementID, int>();
		}
		
		[ProtoMember(1)]
		public Dictionary<AchievementID, int> Progress {
			get;
			set;
		}
	}
}

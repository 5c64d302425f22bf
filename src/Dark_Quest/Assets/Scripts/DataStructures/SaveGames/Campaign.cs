using System;
using System.Collections.Generic;

using ProtoBuf;

namespace SaveData
{
	/// <summary>
	/// Per-slot save, written under include tag 2 of SaveFile. Member tags below must stay fixed: a
	/// renumbered tag reads older saves into the wrong property or drops them.
	/// </summary>
	[ProtoContract]
	public class Campaign : SaveFile
	{
		#region Initialization

		/// <summary>
		/// Every list and dictionary is created here, so a save that stored them empty still loads
		/// them non-null. CurrentQuest, CurrentDungeon and CurrentSecretEncounter get no default
		/// and stay null when absent.
		/// </summary>
		public Campaign ()
		{
			Inventory= new List<Item>(); // Items which you carry.

			Stash = new List<Item>(); // Items in your house.

			TableCharacters = new List<Character>(); // Characters which you already played and that will go to the left side of the screen.

			CompletedQuests = new List<string>(); // A list of completed quests.

			// Non-zero start value, so tag 12 is marked required. Otherwise protobuf-net would not
			// write a stored 0, and it would load back as 1.
			CampaingDuration = 1;

			TavernCharacters = new List<Character>(); // Characters that will wait in the tavern.

			PlacesVisited = new Dictionary<string, int>(); // Contains information about visited places. 

			CluesFound = new Dictionary<string, int>(); // Information about informations about added notes to the List of Notes in the left book.

			SecretsFound = new List<string>(); // Information about expired secretEncounters that won't respawn again.

			UnlockedRecipes = new List<string>(); // Recipes which has been unlocked from Skulduggery or CompletedQuests

			SecretEncountersCompleted = new List<string>(); // Completed secret encounters, won't respawn

			MagazineContentProvisioned = new List<string>(); // Content added through special connected Magazines 

			MonsterManualEntries = new List<MonsterEntry>();

			// Starts true, which is why tag 26 is required: a saved false must be written to
			// survive loading.
			IsMasterEnabled = true;
			// Separate from General.Achievements; each save file carries its own map.
			Achievements = new Achievements();
			PinkTroglodytes = false;
		}
		
		public static Campaign Create(string fileName, int slot)
		{
			return new Campaign(){fileName=fileName, SlotNumber=slot};
		}

		#endregion

		#region Properties.

		[ProtoMember(1)]
		public int SlotNumber {
			get;
			set;
		}

		[ProtoMember(2)]
		public DateTime LastSaved {
			get;
			set;
		}

		[ProtoMember(3)]
		public List<Item> Inventory {
			get;
			set;
		}

		[ProtoMember(4)]
		public List<Item> Stash {
			get;
			set;
		}

		[ProtoMember(5)]
		public List<Character> TableCharacters {
			get;
			set;
		}
		
		[ProtoMember(6)]
		public bool IntroShown {
			get;
			set;
		}
		
		[ProtoMember(7)]
		public bool TutorialShown {
			get;
			set;
		}

		[ProtoMember(8)]
		public string Place {
			get;
			set;
		}

		[ProtoMember(9)]
		public Quest CurrentQuest {
			get;
			set;
		}

		[ProtoMember(10)]
		public List<string> CompletedQuests {
			get;
			set;
		}

		[ProtoMember(11)]
		public string CampaingName {
			get;
			set;
		}

		[ProtoMember(12, IsRequired = true)]
		public int CampaingDuration {
			get;
			set;
		}

		[ProtoMember(13)]
		public Dungeon CurrentDungeon {
			get;
			set;
		}

		[ProtoMember(14)]
		public SecretEncounter CurrentSecretEncounter {
			get;
			set;
		}
		[ProtoMember(15)]
		public List<Character> TavernCharacters {
			get;
			set;
		}
		
		[ProtoMember(16)]
		public bool InitialQuestCompleted {
			get;
			set;
		}
		
		[ProtoMember(17)]
		public Dictionary<string, int> PlacesVisited {
			get;
			set;
		}
		
		[ProtoMember(18)]
		public Dictionary<string, int> CluesFound {
			get;
			set;
		}
		
		[ProtoMember(19)]
		public List<string> SecretsFound {
			get;
			set;
		}
		
		[ProtoMember(20)]
		public List<string> UnlockedRecipes {
			get;
			set;
		}

		[ProtoMember(21)]
		public List<string> SecretEncountersCompleted {
			get;
			set;
		}
		
		[ProtoMember(22)]
		public List<string> MagazineContentProvisioned {
			get;
			set;
		}

		[ProtoMember(23)]
		public bool NewGamePlusAvailable {
			get;
			set;
		}

		[ProtoMember(24)]
		public List<MonsterEntry> MonsterManualEntries {
			get;
			set;
		}
		
		[ProtoMember(25)]
		public int NewGamePlus {
			get;
			set;
		}
		
		[ProtoMember(26, IsRequired = true)]
		public bool IsMasterEnabled {
			get;
			set;
		}

		[ProtoMember(27)] // How many times have the player changed any unique character after the quest started
		public int NumPartyChanges
		{
			get;
			set;
		}

		[ProtoMember(28)]
		public Achievements Achievements {
			get;
			set;
		}

		[ProtoMember(29)]
		public bool PinkTroglodytes {
			get;
			set;
		}
		#endregion
	}
}

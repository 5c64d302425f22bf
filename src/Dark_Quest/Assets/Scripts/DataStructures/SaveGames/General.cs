using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SaveData
{
	/// <summary>
	/// File-wide save written under include tag 1 of SaveFile. Its Achievements map is separate
	/// from the one in each Campaign.
	/// </summary>
	[ProtoContract]
	public class General: SaveFile
	{		
		/// <summary>
		/// Members that start at a non-default value here (both volumes at 1.0, FirstBoot,
		/// ShowHotkeys, ToolTipDelay at 0.5) are tagged IsRequired. That way a saved 0 or false is
		/// written and loads back as saved instead of reverting to these defaults.
		/// </summary>
		public General ()
		{
			SaveGameNames=new Dictionary<int,string>();
			AllTimeCompletedQuests = new List<string>();
			MagazineContentUnlocked = new List<string>();
			ActiveDailyChallenges = new List<DailyChallenge>();
			// Created here so it is non-null after loading even when stored empty.
			UnibillStorage = new Dictionary<string,string>();
			
			Achievements = new Achievements();

			MusicVolume = 1.0f;
			SoundVolume = 1.0f;

			Goodies = new Goodies();
			ParadoxAccount = new ParadoxAccount();
			
			FirstBoot = true;

			Hotkeys = new List<InputKey>();
			ToolTipDelay = 0.5f;
			ShowHotkeys = true;
		}
		
		public static General Create(string fileName)
		{
			return new General(){fileName=fileName};
		}
		
		[ProtoMember(1)]
		public DateTime LastPlayedTime {
			get;
			set;
		}
		
		[ProtoMember(2)]
		public Dictionary<int,string> SaveGameNames {
			get;
			set;
		}

		[ProtoMember(3)]
		public int LastPlayedSaveGameIndex {
			get;
			set;
		}
		
		[ProtoMember(4)]
		public int Gold {
			get;
			set;
		}
		
		[ProtoMember(5)]
		public List<string> AllTimeCompletedQuests {
			get;
			set;
		}
		
		[ProtoMember(6)]
		public string LanguagePreference {
			get;
			set;
		}
		
		[ProtoMember(7)]
		public List<string> MagazineContentUnlocked {
			get;
			set;
		}

		[ProtoMember(8)]
		public List<DailyChallenge> ActiveDailyChallenges {
			get;
			set;
		}

		[ProtoMember(9)]
		public DateTime LastDailyChallengeCheck {
			get;
			set;
		}

		[ProtoMember(10)]
		public DateTime FirstDailyChallengeCheck {
			get;
			set;
		}

		[ProtoMember(11, IsRequired = true)]
		public float MusicVolume {
			get;
			set;
		}

		[ProtoMember(12, IsRequired = true)]
		public float SoundVolume {
			get;
			set;
		}

		[ProtoMember(13)]
		public bool HasShownTutorial {
			get;
			set;
		}
		
		[ProtoMember(14)]
		public Dictionary<string, string> UnibillStorage {
			get;
			set;
		}
		
		[ProtoMember(15)]
		public Achievements Achievements {
			get;
			set;
		}

		[ProtoMember(16)]
		public Goodies Goodies	// Goodies that had the page turn over
		{
			get;
			set;
		}

		[ProtoMember(17)]
		public ParadoxAccount ParadoxAccount
		{
			get;
			set;
		}

		[ProtoMember(18)]
		public string CloudSaveHash
		{
			get;
			set;
		}

		[ProtoMember(19)]
		public int LifeTimePlayed
		{
			get;
			set;
		}

		[ProtoMember(20)]
		public bool SocialPlatformOptIn
		{
			get;
			set;
		}

		[ProtoMember(21, IsRequired = true)]	// Current Boot, set to false after boot ends. True on first Boot, only valid during boot, not game play
		public bool FirstBoot
		{
			get;
			set;
		}
		
		[ProtoMember(22)]
		public bool UseEveryPlay
		{
			get;
			set;
		}

		[ProtoMember(23)]
		public bool UseImmersionMode
		{
			get;
			set;
		}

		[ProtoMember(24)]
		public List<InputKey> Hotkeys
		{
			get;
			set;
		}

		[ProtoMember(25, IsRequired = true)]
		public bool ShowHotkeys
		{
			get;
			set;
		}

		[ProtoMember(26, IsRequired = true)]
		public float ToolTipDelay
		{
			get;
			set;
		}


		/// <summary>
		/// Nested contract, so its tags are its own and do not clash with those of General.
		/// </summary>
		[ProtoContract]
		public class InputKey
		{
			[ProtoMember(1)]
			public int Type
			{
				get;
				set;
			}
			
			[ProtoMember(2)]
			public int Key		// If a key is bound this is the current keycode in the incoming KeyEvent. 
			{					// If this is less than 10 this is interpreted as mouse input.
				get;
				set;
			}
			
			[ProtoMember(3)]
			public int ControllerInput	// This is incoming ControllerInput id, currently this is a byte, so more than 255 possible ControllerInputs is an issue.
			{
				get;
				set;
			}
			
			[ProtoMember(4)]
			public string Event		// Localization Hash of event triggered
			{
				get;
				set;
			}

			[ProtoMember(5)]
			public bool Hold
			{
				get;
				set;
			}

			[ProtoMember(6)]
			public int Category
			{
				get;
				set;
			}
		}
	}
}

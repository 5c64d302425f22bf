/*
 * Round-trips save files with protobuf-net, in memory or through a temporary file, always
 * declaring SaveFile as the type, so restoring the right subtype is tested as well. Two tests fill
 * many members of a Campaign and a General and compare the loaded copy recursively. One loads a
 * hand-made stream to check the values a campaign gets when its fields are absent. Two check that
 * Cell compares by value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using Xunit;

namespace SaveData.Tests
{
	public class SaveGameTests
	{
		static SaveFile SaveAndLoad(SaveFile file)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				Serializer.Serialize<SaveFile>(stream, file);
				// Rewinds after writing; otherwise Deserialize would start at the end of the
				// stream and find nothing.
				stream.Position = 0;
				return Serializer.Deserialize<SaveFile>(stream);
			}
		}

		/// <summary>
		/// Shared builder, so table and tavern characters carry the same nested lists and differ
		/// only in name and IsDead. Item.NullItem goes into Armor to check that such an entry
		/// survives inside a list.
		/// </summary>
		static Character NewCharacter(string name, bool isDead)
		{
			Character character = new Character(){ClassName="Barbarian", CharacterName=name, RaceName="Dwarf", Level=3, Energy=0, Health=12, XP=140, IsDead=isDead, Position=1};
			character.Weapons.Add(new Item(){Name="Axe", Quantity=1, EnchantmentLevel=2});
			character.Armor.Add(Item.NullItem);
			character.Trinkets.Add(new Item(){Name="Lucky Coin", Quantity=1, Charm="Gold"});
			character.SkillLevels.AddRange(new[]{0, 2, 1});
			return character;
		}

		[Fact]
		public void CampaignInPlayComesBackMemberForMember()
		{
			Campaign campaign = Campaign.Create("campaign2.sav", 2);
			campaign.CompabilityVersion = SaveFile.CompabilityVersionConst;
			campaign.LastSaved = new DateTime(2026, 12, 11, 10, 30, 0, DateTimeKind.Utc);
			campaign.Inventory.Add(new Item(){Name="Potion", Quantity=3});
			campaign.Inventory.Add(Item.NullItem);
			campaign.Stash.Add(new Item(){Name="Rope", Quantity=1});
			campaign.TableCharacters.Add(NewCharacter("Ada", false));
			campaign.TavernCharacters.Add(NewCharacter("Bo", true));
			campaign.IntroShown = true;
			campaign.Place = "Town";
			campaign.CurrentQuest = new Quest(){Name="Rats", State=QuestState.Started, Alert=true, CurrentHowMany=0, NumPartyDeaths=1, StartTime=new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc)};
			campaign.CompletedQuests.Add("Intro");
			campaign.CampaingName = "First run";
			// A duration of 0 and IsMasterEnabled false differ from what an empty loaded campaign
			// gets (1 and true, see the test below). The equivalence check therefore passes only
			// if these values are written and read back rather than replaced by constructor
			// values.
			campaign.CampaingDuration = 0;
			// Builds a nested dungeon (floor, room, events, cells) with fractional and negative
			// floats, so nested lists and exact float values are covered.
			DungeonRoom room = new DungeonRoom(){roomId=5, roomSize=2, isEntrance=true, roomType=1, nearbyRooms=new List<int>(){0, 3}, rotateIcon=true, showdoor=true, iconPosX=1.5f, iconPosY=-2f, doorIconY=3.25f};
			room.dungeonEvents = new List<DungeonEvent>(){new DungeonEvent(){dungeonEventType=1, DECID=12, source=0, stacked="barrier"}};
			room.ownCells = new List<Cell>(){new Cell(1, 2), new Cell(0, 0)};
			DungeonFloor floor = new DungeonFloor(){floorIndex=0, uniqueItems=new List<Item>(){new Item(){Name="Crown", Quantity=1}}, rooms=new List<DungeonRoom>(){room}, visitedRooms=new List<int>(){0, 1}};
			campaign.CurrentDungeon = new Dungeon(){PlaceName="Crypt", RoomIndex=1, FloorIndex=0, ShowMap=true, TrapRemoved=true, Floors=new List<DungeonFloor>(){floor}};
			campaign.CurrentSecretEncounter = new SecretEncounter(){Name="Hermit", State=SecretEncounterState.OnGoing, SubEncounterIndex=1, SubEncounterState=SubEncounterState.Success, InitialChatOver=true};
			campaign.InitialQuestCompleted = true;
			campaign.PlacesVisited.Add("Town", 3);
			campaign.PlacesVisited.Add("Crypt", 0);
			campaign.CluesFound.Add("Map", 1);
			campaign.SecretsFound.Add("Well");
			campaign.UnlockedRecipes.Add("Stew");
			campaign.SecretEncountersCompleted.Add("Hermit");
			campaign.MagazineContentProvisioned.Add("Issue1");
			campaign.NewGamePlusAvailable = true;
			campaign.MonsterManualEntries.Add(new MonsterEntry(){Name="Rat", KillCount=4, RumourCount=0, RumourTranslationKey="rat_rumour", Experience=10});
			campaign.NewGamePlus = 1;
			campaign.IsMasterEnabled = false;
			campaign.NumPartyChanges = 2;
			// A dictionary keyed by enum, including a zero count, which must come back as an entry
			// rather than vanish.
			campaign.Achievements.Progress.Add(AchievementID.Squire, 0);
			campaign.Achievements.Progress.Add(AchievementID.MonstersKilled, 12);
			campaign.PinkTroglodytes = true;

			// IsType fails unless the Campaign subtype was restored even though the stream was
			// read as SaveFile, and it returns the typed object for the comparison.
			Campaign loaded = Assert.IsType<Campaign>(SaveAndLoad(campaign));

			// Compares public members recursively, so any member lost, defaulted or altered by the
			// round trip fails the test.
			Assert.Equivalent(campaign, loaded, true);
		}

		[Fact]
		public void GeneralProfileComesBackWithItsSettings()
		{
			General general = General.Create("general.sav");
			general.CompabilityVersion = SaveFile.CompabilityVersionConst;
			general.LastPlayedTime = new DateTime(2026, 12, 11, 9, 0, 0, DateTimeKind.Utc);
			general.SaveGameNames.Add(0, "First run");
			general.SaveGameNames.Add(2, "Second run");
			general.LastPlayedSaveGameIndex = 2;
			general.Gold = 250;
			general.AllTimeCompletedQuests.Add("Rats");
			general.LanguagePreference = "en";
			general.MagazineContentUnlocked.Add("Issue1");
			// Covers enums declared inside a nested class, plus a zero completedSoFar.
			general.ActiveDailyChallenges.Add(new DailyChallenge(){id=4, totalRequired=10, completedSoFar=0, rewardBonus=50, rewardItem="Potion", type=DailyChallenge.ChallengeType.KillMonster, rewardType=DailyChallenge.RewardType.Item});
			general.LastDailyChallengeCheck = new DateTime(2026, 12, 10, 0, 0, 0, DateTimeKind.Utc);
			general.FirstDailyChallengeCheck = new DateTime(2026, 11, 1, 0, 0, 0, DateTimeKind.Utc);
			// Zero volumes and delay and the false flags set here make the comparison cover values
			// that must come back exactly as written.
			general.MusicVolume = 0f;
			general.SoundVolume = 0f;
			general.HasShownTutorial = true;
			general.UnibillStorage.Add("receipt", "abc");
			general.Achievements.Progress.Add(AchievementID.Collector, 3);
			general.Goodies.UnlockedGoodies.Add("Vase");
			general.Goodies.ActiveGoodies.Add(GoodieSlot.RightMiddle, "Vase");
			general.Goodies.ActiveGoodies.Add(GoodieSlot.Walls, "Tapestry");
			general.ParadoxAccount.Id = "42";
			general.ParadoxAccount.Email = "player@example.org";
			general.ParadoxAccount.PasswordHash = "hash";
			general.ParadoxAccount.Token = "token";
			general.ParadoxAccount.OptOut = false;
			general.ParadoxAccount.AccountSet = true;
			general.CloudSaveHash = "cloud";
			general.LifeTimePlayed = 3600;
			general.SocialPlatformOptIn = true;
			general.FirstBoot = false;
			general.UseImmersionMode = true;
			general.Hotkeys.Add(new General.InputKey(){Type=1, Key=0, ControllerInput=7, Event="open_map", Hold=true, Category=2});
			general.ShowHotkeys = false;
			general.ToolTipDelay = 0f;

			General loaded = Assert.IsType<General>(SaveAndLoad(general));

			Assert.Equivalent(general, loaded, true);
		}

		[Fact]
		public void SaveFileFromDiskComesBackAsTheKindWritten()
		{
			// GetTempFileName creates an empty file, and File.Create truncates it on each pass, so
			// the second kind overwrites the first. The finally block deletes the file even when
			// an assert fails.
			string path = Path.GetTempFileName();
			try
			{
				foreach (SaveFile written in new SaveFile[]{General.Create("general.sav"), Campaign.Create("campaign1.sav", 1)})
				{
					written.CompabilityVersion = SaveFile.CompabilityVersionConst;
					using (FileStream file = File.Create(path))
					{
						Serializer.Serialize<SaveFile>(file, written);
					}
					SaveFile loaded;
					using (FileStream file = File.OpenRead(path))
					{
						loaded = Serializer.Deserialize<SaveFile>(file);
					}
					// Compares against the written object's runtime type, so one loop checks both
					// subtypes.
					Assert.IsType(written.GetType(), loaded);
					Assert.Equal(written.fileName, loaded.fileName);
					Assert.Equal(SaveFile.CompabilityVersionConst, loaded.CompabilityVersion);
				}
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void SaveWithoutSettingsLoadsTheConstructorValues()
		{
			// A campaign written before its settings were always saved: only the Campaign include, empty.
			using (MemoryStream stream = new MemoryStream(new byte[]{0x12, 0x00}))
			{
				// With no Campaign fields in the stream, these asserts see the values present on a
				// Campaign built during loading: a duration of 1 and IsMasterEnabled true.
				Campaign loaded = Assert.IsType<Campaign>(Serializer.Deserialize<SaveFile>(stream));
				Assert.Equal(1, loaded.CampaingDuration);
				Assert.True(loaded.IsMasterEnabled);
			}
		}

		[Fact]
		public void CellsCompareByTheirCoordinates()
		{
			DungeonRoom room = new DungeonRoom(){ownCells=new List<Cell>(){new Cell(1, 2)}};
			Campaign campaign = Campaign.Create("campaign1.sav", 1);
			campaign.CurrentDungeon = new Dungeon(){Floors=new List<DungeonFloor>(){new DungeonFloor(){rooms=new List<DungeonRoom>(){room}}}};

			Campaign loaded = (Campaign)SaveAndLoad(campaign);
			// These cells are new instances created by deserialization, not the ones added above.
			List<Cell> ownCells = loaded.CurrentDungeon.Floors[0].rooms[0].ownCells;

			Assert.Equal(new Cell(1, 2), new Cell(1, 2));
			// Equal cells must also hash alike, or hash-based collections would treat them as
			// different keys.
			Assert.Equal(new Cell(1, 2).GetHashCode(), new Cell(1, 2).GetHashCode());
			// Contains uses the default equality comparer, so it finds the loaded cell only by its
			// coordinates, not by reference. The swapped pair (2, 1) must not match, which shows
			// the argument order matters.
			Assert.Contains(new Cell(1, 2), ownCells);
			Assert.DoesNotContain(new Cell(2, 1), ownCells);
			Assert.NotEqual(new Cell(1, 2), new Cell(2, 1));
		}

		[Fact]
		public void CellNeverEqualsNullOrAnotherType()
		{
			Cell cell = new Cell(1, 2);
			// Equals must return false, not throw, for null and for any other type, even a string
			// that reads like the coordinates.
			Assert.False(cell.Equals(null));
			Assert.False(cell.Equals("1,2"));
		}
	}
}

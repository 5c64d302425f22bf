/*
 * Builds one General and one Campaign, writes each to its own file under the folder given as the
 * only argument, then reads it back and prints what was restored. Both objects are serialized and
 * deserialized through the declared base type SaveFile. The concrete kind printed after loading
 * therefore comes from the stream, not from the variable that was written.
 */
using System;
using System.IO;
using ProtoBuf;
using SaveData;

namespace SaveGameExample
{
	// Does a caller's part: creates a general profile and a campaign, writes each as a SaveFile and reads it back.
	public static class Program
	{
		public static int Main(string[] args)
		{
			// Anything other than exactly one argument prints the usage line and exits with code
			// 1.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: SaveGameExample <folder>");
				return 1;
			}
			Directory.CreateDirectory(args[0]);

			General general = General.Create("general.sav");
			general.Gold = 250;
			general.SaveGameNames.Add(1, "First run");

			Campaign campaign = Campaign.Create("campaign1.sav", 1);
			Character character = new Character(){ClassName="Barbarian", CharacterName="Ada", Level=3};
			character.Weapons.Add(new Item(){Name="Axe", Quantity=1});
			campaign.TableCharacters.Add(character);
			campaign.Inventory.Add(new Item(){Name="Potion", Quantity=3});
			campaign.CurrentQuest = new Quest(){Name="Rats", State=QuestState.Started};

			foreach (SaveFile written in new SaveFile[]{general, campaign})
			{
				// The version is stamped just before writing, so each file carries the current
				// constant, which the printout shows next to the loaded value.
				written.CompabilityVersion = SaveFile.CompabilityVersionConst;
				string path = Path.Combine(args[0], written.fileName);
				using (FileStream file = File.Create(path))
				{
					Serializer.Serialize<SaveFile>(file, written);
				}

				SaveFile loaded;
				using (FileStream file = File.OpenRead(path))
				{
					loaded = Serializer.Deserialize<SaveFile>(file);
				}
				Console.WriteLine("{0} {1}, version {2} (current {3})", loaded.GetType().Name, loaded.fileName, loaded.CompabilityVersion, SaveFile.CompabilityVersionConst);

				// The as casts choose the branch by the loaded runtime type. The lookups below
				// (slot key 1, element 0 of each list) rely on the entries added above and would
				// fail without them.
				General loadedGeneral = loaded as General;
				if (loadedGeneral != null)
				{
					Console.WriteLine("  gold {0}, slot 1 named \"{1}\", music volume {2}", loadedGeneral.Gold, loadedGeneral.SaveGameNames[1], loadedGeneral.MusicVolume);
				}
				Campaign loadedCampaign = loaded as Campaign;
				if (loadedCampaign != null)
				{
					Character loadedCharacter = loadedCampaign.TableCharacters[0];
					Console.WriteLine("  slot {0}, {1} the {2} with {3}, {4} x{5} in the inventory, quest {6} {7}", loadedCampaign.SlotNumber, loadedCharacter.CharacterName, loadedCharacter.ClassName, loadedCharacter.Weapons[0].Name, loadedCampaign.Inventory[0].Name, loadedCampaign.Inventory[0].Quantity, loadedCampaign.CurrentQuest.Name, loadedCampaign.CurrentQuest.State);
				}
			}
			return 0;
		}
	}
}

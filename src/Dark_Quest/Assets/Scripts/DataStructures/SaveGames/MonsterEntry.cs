/*
 * Records one monster manual entry by monster name: kill count, rumour count with its translation
 * key, and experience.
 */
using ProtoBuf;

namespace SaveData
{
	[ProtoContract]
	public class MonsterEntry
	{
		[ProtoMember(1)]
		public string Name {
			get;
			set;
		}

		[ProtoMember(2)]
		public int KillCount {
			get;
			set;
		}

		[ProtoMember(3)]
		public int RumourCount {
			get;
			set;
		}
		
		[ProtoMember(4)]
		public string RumourTranslationKey {
			get;
			set;
		}

		[ProtoMember(5)]
		public int Experience
        {
			get;
			set;
        }
	}
}

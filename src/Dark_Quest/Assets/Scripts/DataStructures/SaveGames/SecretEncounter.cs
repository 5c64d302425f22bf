/*
 * Saves the running secret encounter: its name and overall state, the index and state of its
 * current sub-encounter, and whether the opening chat has finished.
 */
using ProtoBuf;

public enum SecretEncounterState
{
	None,
	Started,
	OnGoing,
	Completed,
	Delivered,
	Failed,
}

public enum SubEncounterState
{
	Started,
	Ongoing,
	Success,
	Failed,
	Done
}

namespace SaveData
{
	[ProtoContract]
	public class SecretEncounter
	{
		[ProtoMember(1)]
		public string Name {
			get;
			set;
		}

		[ProtoMember(2)]
		public SecretEncounterState State {
			get;
			set;
		}

		[ProtoMember(3)]
		public int SubEncounterIndex {
			get;
			set;
		}

		[ProtoMember(4)]
		public SubEncounterState SubEncounterState {
			get;
			set;
		}
		
		[ProtoMember(5)]
		public bool InitialChatOver {
			get;
			set;
		}
	}
}

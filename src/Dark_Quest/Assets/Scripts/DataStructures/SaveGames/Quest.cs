/*
 * Saves a quest's name, its QuestState stage, alert and chat flags, a progress counter, the party
 * deaths so far and its start time.
 */
using System;
using ProtoBuf;

/// <summary>
/// States are saved by their numeric value, so new states must go at the end.
/// </summary>
public enum QuestState
{
	None,
	Started,
	Completed,
	Delivered,
	Failed,
	Restart,
	Option
}

namespace SaveData
{
	[ProtoContract]
	public class Quest
	{
		[ProtoMember(1)]
		public string Name {
			get;
			set;
		}
		
		[ProtoMember(2)]
		public QuestState State {
			get;
			set;
		}
		
		[ProtoMember(3)]
		public bool Alert {
			get;
			set;
		}

		[ProtoMember(4)]
		public bool InitialChatOver {
            get;
			set;
        }

		[ProtoMember(5)]
		public int CurrentHowMany {
			get;
			set;
		}

		[ProtoMember(6)] // How many characters died during Quest play
		public int NumPartyDeaths {
			get;
			set;
		}
		
		[ProtoMember(7)]
		public DateTime StartTime {
			get;
			set;
		}
	}
}

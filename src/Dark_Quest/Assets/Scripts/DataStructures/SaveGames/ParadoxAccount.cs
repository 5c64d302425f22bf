/*
 * Holds the linked online account's id, email, password hash, token and opt-out flag.
 */
using ProtoBuf;

namespace SaveData
{
	[ProtoContract]
	public class ParadoxAccount
	{
		public ParadoxAccount ()
		{
			OptOut = true;
		}

		[ProtoMember(1)]
		public string Id
		{
			get;set;
		}
		
		[ProtoMember(2)]
		public string Email
		{
			get;set;
		}
		
		[ProtoMember(3)]
		public string PasswordHash
		{
			get;set;
		}
		
		[ProtoMember(4)]
		public string Token
		{
			get;set;
		}

		/// <summary>
		/// IsRequired makes false get written. Without it, a saved false would be skipped and
		/// reload as the constructor's true.
		/// </summary>
		[ProtoMember(5, IsRequired = true)]
		public bool OptOut
		{
			get;set;
		}

		[ProtoMember(6)]
		public bool AccountSet
		{
			get;set;
		}

	}
}

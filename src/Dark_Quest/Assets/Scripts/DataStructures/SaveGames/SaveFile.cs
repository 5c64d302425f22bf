 
/*
 * Shared base for General and Campaign saves. ProtoInclude tags 1 and 2 let loading rebuild the
 * right subtype.
 */
using ProtoBuf;

namespace SaveData
{	
	[ProtoContract]
	[ProtoInclude(1, typeof(General))]
	[ProtoInclude(2, typeof(Campaign))]
	public abstract class SaveFile
	{
		public const int CompabilityVersionConst = 16;
		
		[ProtoMember(10)]
		public string fileName;
		
		[ProtoMember(11)]
		public int CompabilityVersion {
			get;
			set;
		}
	}
}

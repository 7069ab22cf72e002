/*
 * Builds the type descriptor for IceOfferPacket, naming it and its IceOfferPacketInput counterpart
 * and passing byte 4. It then loads ten property descriptors.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
namespace Veldetro.Core.Types.Objects 
{
	public class IceOfferPacketObjectDescriptor: ZObjectDescriptor
	{
		public IceOfferPacketObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "IceOfferPacket", "IceOfferPacketInput", typeof(Veldetro.Core.Jams.Packets.Video.IceOfferPacket), false, false, (byte)4)
		{
			// Sdp, Width and Height are loaded first. They are followed by the same
			// Sequence-to-Context members that the IceCandidatePacket descriptor loads.
			this.LoadProperty(new IceOfferPacketObjectDescriptor_Sdp_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_Width_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_Height_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_Sequence_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_SendStrategy_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_Uuid_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_EventProperties_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_EventTags_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_Log_Property(typeMap)); 
			this.LoadProperty(new IceOfferPacketObjectDescriptor_Context_Property(typeMap)); 
		}
	}
}

/*
 * Looks up static packet settings and registers outgoing packets in the shared NetworkVVMgr
 * working list. Registration reuses idle slots and keeps the list sorted by issue order.
 */
using System;
using System.Net.Sockets;

using UnityEngine;
using TORTEVIO.Network;

namespace TORTEVIO.Network
{
	public static class F
	{
		public static TORTEVIO.Network.T.PacketProperty GetPacketProperty(TORTEVIO.Network.K.Packet packet)
		{
			// Linear search where the first match wins. An unknown packet gets a property whose
			// Packet is None.
			for (int i = 0; i < C.PacketProperties.Length; ++i)
			{
				var e = C.PacketProperties[i];
				if (e.Packet == packet) return e;
			}
			return new TORTEVIO.Network.T.PacketProperty
			{
				Packet = TORTEVIO.Network.K.Packet.None,
			};
		}
		
		public static void ResetConfigure()
		{
		}
		
		public static TORTEVIO.Network.T.AddPacketResult AddPacket(TORTEVIO.Network.K.Packet packet)
		{
			var vvm = TORTEVIO.UnityShare.IVVBehaviourTemplete<NetworkVVMgr>.Instance;
			TORTEVIO.Network.T.AddPacketResult result = new TORTEVIO.Network.T.AddPacketResult();
			int slotIndex = -1;
			// Scans every slot before deciding. Idle slots are remembered, with the last one seen
			// winning. A busy packet marked NotAllow, or the same packet still busy, returns a
			// failure before anything in the list changes.
			for (int i = 0; i < vvm.WorkingPackets.Count; ++i)
			{
				var workingPacket = vvm.WorkingPackets[i];
				if (workingPacket.PacketWorkingState == TORTEVIO.Network.K.PacketWorkingState.None)
				{
					slotIndex = i;
					continue;
				}
				if (workingPacket.Property.MultySendStrategy == K.MultySendStrategy.NotAllow)
				{
					result.Result = TORTEVIO.Network.K.AddPacketResult.Fail_AlreadyWorkingAnotherMainPacket;
					return result;
				}
				if (workingPacket.Property.Packet == packet)
				{
					result.Result = TORTEVIO.Network.K.AddPacketResult.Fail_AlreadyWorkingSamePacket;
					return result;
				}
			}
			if (slotIndex == -1)
			{
				TORTEVIO.Network.T.WorkingPacket workingPacket = new TORTEVIO.Network.T.WorkingPacket();
				vvm.WorkingPackets.Add(workingPacket);
				slotIndex = vvm.WorkingPackets.Count - 1;
			}
			if (slotIndex == -1)
			{
				result.Result = K.AddPacketResult.Faild_LogicError;
				return result;
			}
			
			var workingPacket2 = vvm.WorkingPackets[slotIndex];
			workingPacket2.PacketWorkingState = TORTEVIO.Network.K.PacketWorkingState.BeforeSending;
			workingPacket2.Property = F.GetPacketProperty(packet);
			workingPacket2.FaildCount = 0;
			// OrderIndex takes the counter and then increments it, so packets given 5 and then 6
			// sort in that order. Sort uses WorkingPacket.CompareTo, so a reused low slot moves
			// behind older packets.
			workingPacket2.OrderIndex = vvm.OrderIndexCreator ++;
			workingPacket2.SendingTime = System.DateTime.UtcNow;
			vvm.WorkingPackets.Sort();
			return result;
		}
		
	}
}

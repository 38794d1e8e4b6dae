/*
 * Moves a shared list of packets through a per-frame state machine. BeforeSending starts a
 * BestHTTP request whose timeout comes from the packet's property, then marks the packet Working.
 * Complete becomes WaitDelete on the next pass, and WaitDelete returns to None once more than two
 * seconds have passed since CompleteTime. This loop never advances a Working packet itself; the
 * request callback on the packet is handed the result. The loop also removes no entries, and it
 * skips None entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TORTEVIO.UnityShare;
using TORTEVIO.Network.K;
using TORTEVIO.Network.T;
using BestHTTP;

namespace TORTEVIO.Network
{
    public sealed class NetworkVVMgr : VVBehaviour_S_U_G<NetworkVVMgr>
    {
        public int OrderIndexCreator = 0;
        /// <summary>
        /// The packets walked by VV_Update on every frame, read by index.
        /// </summary>
        public List<WorkingPacket> WorkingPackets = new List<WorkingPacket>();

        protected override void VV_OnGUI()
        {
        }


        protected override void VV_Start()
        {
        }


        protected override void VV_Update()
        {
            // Count is re-read on each pass, so packets appended during the loop are still reached
            // in the same frame.
            for (int itWorkingPacket = 0; itWorkingPacket < WorkingPackets.Count; ++itWorkingPacket)
            {
                WorkingPacket workingPacket = WorkingPackets[itWorkingPacket];
                if (workingPacket.PacketWorkingState == PacketWorkingState.None)
                    continue;

                if (workingPacket.PacketWorkingState == PacketWorkingState.BeforeSending)
                {
                    // The packet's own OnRequestFinished is the completion callback, so each
                    // response goes back to the packet that sent it.
                    var request = new HTTPRequest(new Uri("https://google.com"), workingPacket.OnRequestFinished);
                    // For the version check, 5000 ms gives a 5-second request timeout.
                    request.Timeout = TimeSpan.FromMilliseconds(workingPacket.Property.ResponseWaitMilliseconds);
                    
                    request.Send();

                    // Set right after Send so the next frame does not send the same packet again.
                    workingPacket.PacketWorkingState = PacketWorkingState.Working;
                    continue;
                }
                else if (workingPacket.PacketWorkingState == PacketWorkingState.Working)
                {
                    // A Working packet waits here until some other code changes its state.
                    continue;
                }

                if (workingPacket.PacketWorkingState == PacketWorkingState.Complete)
                {
                    // A completed packet stays Complete for one pass only.
                    workingPacket.PacketWorkingState = PacketWorkingState.WaitDelete;
                    continue;
                }

                if (workingPacket.PacketWorkingState == PacketWorkingState.WaitDelete)
                {
                    // The difference is taken in UTC, so CompleteTime must also be UTC. The test
                    // is strictly greater than 2 seconds: 2.5 s resets the packet, while exactly
                    // 2.0 s waits another frame.
                    if ((DateTime.UtcNow - workingPacket.CompleteTime).TotalSeconds > 2.0f)
                        workingPacket.PacketWorkingState = PacketWorkingState.None;
                    continue;
                }
            }
        }

        protected override void VV_OnEventRegiste()
        {

        }
    }
}

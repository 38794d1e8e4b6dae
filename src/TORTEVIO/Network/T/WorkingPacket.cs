/*
 * Tracks one HTTP request's working state, property, timing and issue order, and sorts by that
 * order.
 */
using System;

using UnityEngine;

using BestHTTP;

namespace TORTEVIO.Network.T
{
	public sealed class WorkingPacket : IComparable<WorkingPacket>
	{
		public TORTEVIO.Network.K.PacketWorkingState PacketWorkingState;
		public PacketProperty Property;
		public int FaildCount;
		public int OrderIndex;
		public System.DateTime SendingTime;
		public System.DateTime CompleteTime;
		
		public WorkingPacket()
		{
		}
		
		/// <summary>
		/// BestHTTP callback that logs by request state. It then marks the packet Complete and
		/// stamps CompleteTime whatever the outcome, including errors, timeouts and states the
		/// switch does not list. FaildCount is not changed here.
		/// </summary>
		public void OnRequestFinished(HTTPRequest request, HTTPResponse response)
		{
			switch (request.State)
			{
				case HTTPRequestStates.Finished:
					UnityEngine.Debug.Log("Request Finished Successfully!\n" + response.DataAsText);
					break;

				case HTTPRequestStates.Error:
					UnityEngine.Debug.LogError("Request Finished with Error! " + (request.Exception != null ? (request.Exception.Message + "\n" + request.Exception.StackTrace) : "No Exception"));
					break;

				case HTTPRequestStates.Aborted:
					UnityEngine.Debug.LogWarning("Request Aborted!");
					break;

				case HTTPRequestStates.ConnectionTimedOut:
					UnityEngine.Debug.LogError("Connection Timed Out!");
					break;

				case HTTPRequestStates.TimedOut:
					UnityEngine.Debug.LogError("Processing the request Timed Out!");
					break;
			}
			CompleteTime = System.DateTime.UtcNow;
			PacketWorkingState = TORTEVIO.Network.K.PacketWorkingState.Complete;
		}
		
		/// <summary>
		/// Orders by OrderIndex only, ascending, which the List.Sort in F.AddPacket relies on. A
		/// null other throws.
		/// </summary>
		public int CompareTo(WorkingPacket other)
		{
			return (OrderIndex.CompareTo(other.OrderIndex));
		}
	}
}

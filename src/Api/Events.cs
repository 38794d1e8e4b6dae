/*
 * Keeps a per-frame event queue as a scene singleton with two buffers, one for odd frames and one
 * for even frames, each with its own event list and flag accumulator. Producers call AddEvent to
 * queue into the buffer that becomes current after the next flip, or AddEventImmediately to write
 * into the current buffer. Consumers read the current buffer through EventList, Flag,
 * IsExistEvent, GetEvent and the Do overloads, which match on exact runtime type.
 * UpdateAtLastFrame has to run once at the end of each frame: it hands the current events to the
 * pool, empties that buffer, zeroes its flag and flips which buffer is current. Every static
 * member goes through Instance, so Awake must have run first.
 */
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using E;


namespace Api
{
	class Events : UnityEngine.MonoBehaviour
	{
		/// <summary>
		/// Assigned in Awake and read by every static member through Instance; Awake runs its null
		/// check on this field before overwriting it.
		/// </summary>
		static Events gInstance;

		/// <summary>
		/// The getter runs the DevCheck initialized check before returning the field, so a static
		/// call made before Awake reaches that check.
		/// </summary>
		public static Events Instance
		{
			get
			{
				Utl.DevCheck.AssertSingtonInstanceMustBeInitialized<Events>(gInstance);
				return gInstance;
			}
		}

		/// <summary>
		/// The null check runs before the assignment, so it sees any instance registered earlier
		/// before this one replaces it.
		/// </summary>
		void Awake()
		{
			Utl.DevCheck.AssertSingtonInstanceMustBeNull<Events>(gInstance);
			gInstance = this;
		}

		/// <summary>
		/// Flag accumulators for the two buffers. Each starts at 0 and is set back to 0 by
		/// UpdateAtLastFrame when its buffer stops being current.
		/// </summary>
		int _oddFlag;
		int _evenFlag;

		/// <summary>
		/// At any moment one of these lists is current and is read through EventList. The other
		/// collects AddEvent calls for the next frame.
		/// </summary>
		List<Event> _oddFrameEvents = new List<Event>();
		List<Event> _evenFrameEvents = new List<Event>();

		/// <summary>
		/// Starts true, so the odd buffer is current on the first frame and the first AddEvent
		/// calls fill the even buffer.
		/// </summary>
		bool _isOddFrame = true;

		/// <summary>
		/// Returns the live list field, not a copy, so anything a caller adds or removes through it
		/// changes the current buffer directly.
		/// </summary>
		public List<Event> EventList
		{
			get
			{
				List<Event> ret = _isOddFrame ? _oddFrameEvents : _evenFrameEvents;
				return ret;
			}
		}

		/// <summary>
		/// Flags gathered for the current buffer, either from AddEventImmediately this frame or
		/// from AddEvent calls made during the previous frame.
		/// </summary>
		public int Flag
		{
			get
			{
				int ret = _isOddFrame ? _oddFlag : _evenFlag;
				return ret;
			}
		}

		/// <summary>
		/// Builds one log line from the prefix, the header text and every public field read by
		/// reflection. Example: header text H and public fields A = 1 and B = null give prefix + "H
		/// =   A = 1,  B = null".
		/// </summary>
		static void LogEvent(Event newEvent, string prefix = "")
		{
			StringBuilder sb = new StringBuilder(prefix);

			string name = newEvent.Header.ToString();
			// GetFields with no arguments returns only public fields, so private state is left out
			// of the line.
			FieldInfo[] infos = newEvent.GetType().GetFields();

			sb.AppendFormat("{0} = ", name);

			int infosLength = infos.Length;
			for (int j = 0; j < infosLength; j++)
			{
				FieldInfo info = infos[j];
				object obj = info.GetValue(newEvent);
				// A null field prints as the literal text null, so ToString is never called on
				// null.
				string value = (obj == null ? "null" : obj.ToString());

				sb.AppendFormat("  {0} = {1}", info.Name, value);

				// Adds a comma after every field except the last, so the line has no trailing
				// separator.
				if (j != infos.Length - 1)
				{
					sb.Append(",");
				}
			}

			UnityEngine.Debug.Log(sb.ToString());
		}

		/// <summary>
		/// Queues for the next frame by writing to the buffer that is not current. Example: during
		/// an odd frame the event goes into _evenFrameEvents and its EventSubId into _evenFlag.
		/// After UpdateAtLastFrame flips, it shows up in EventList and Flag. Readers in the current
		/// frame never see it.
		/// </summary>
		public static void AddEvent(Event newEvent)
		{
			List<Event> events = Instance._isOddFrame ? Instance._evenFrameEvents : Instance._oddFrameEvents;

			// Tests the same _isOddFrame as the list choice above, so the flag always goes to the
			// same buffer as the event.
			if (Instance._isOddFrame)
			{
				Instance._evenFlag = Utl.Number.AddFlag(Instance._evenFlag, (int)newEvent.EventSubId);
			}
			else
			{
				Instance._oddFlag = Utl.Number.AddFlag(Instance._oddFlag, (int)newEvent.EventSubId);
			}

			events.Add(newEvent);
		}

		/// <summary>
		/// Writes into the current buffer, so the event can be read later in the same frame. A Do
		/// loop that is already running has cached its count, so an event added from inside a
		/// callback is not visited in that pass.
		/// </summary>
		public static void AddEventImmediately(Event newEvent)
		{
			Instance.EventList.Add(newEvent);

			// Picks the current buffer's flag, the mirror of AddEvent, so Flag includes this event
			// right away.
			if (Instance._isOddFrame)
			{
				Instance._oddFlag = Utl.Number.AddFlag(Instance._oddFlag, (int)newEvent.EventSubId);
			}
			else
			{
				Instance._evenFlag = Utl.Number.AddFlag(Instance._evenFlag, (int)newEvent.EventSubId);
			}
		}

		/// <summary>
		/// Must run once after all readers are done for the frame. The order matters: pool, clear,
		/// zero the flag, then flip. Flipping first would instead discard the events queued for the
		/// next frame.
		/// </summary>
		public static void UpdateAtLastFrame()
		{
			// Count is read once. Nothing in this loop adds to the list, so it matches the list
			// length for the whole loop.
			int count = Instance.EventList.Count;

			for (int i = 0; i < count; i++)
			{
				Event old = Instance.EventList[i];

				// After this, any reference a caller kept from GetEvent or Do points at an object
				// that now belongs to the pool.
				Inside.Events.Pool.ReturnToPool(old);
			}

			// Clearing leaves this buffer empty before it becomes the AddEvent target for the next
			// frame.
			Instance.EventList.Clear();

			// Zeroes only the retiring buffer's flag. The other flag already holds what AddEvent
			// gathered this frame.
			if (Instance._isOddFrame)
			{
				Instance._oddFlag = 0;
			}
			else
			{
				Instance._evenFlag = 0;
			}

			// After the flip, EventList and Flag expose what AddEvent queued during the frame that
			// just ended.
			Instance._isOddFrame = !Instance._isOddFrame;
		}

		/// <summary>
		/// Compares exact runtime types, so subclasses of T1 do not count. Stops at the first
		/// match.
		/// </summary>
		public static bool IsExistEvent<T1>()
			where T1 : Event
		{
			System.Type t1 = typeof(T1);

			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t2 = e.GetType();

				if (t1 == t2)
				{
					// 이벤트가 이거다. 
					// 1. 반환 시킨다
					return true;
				}
				else
				{
					// 이벤트가 아니에요. 
					// 머 하지마세요
				}
			}

			// Reached on an empty list or when no event has exactly type T1.
			return false;
		}

		/// <summary>
		/// Returns the first event of exactly type T1 in insertion order. Later events of the same
		/// type are skipped, and the result is null when there is none.
		/// </summary>
		public static T1 GetEvent<T1>()
			where T1 : Event
		{
			System.Type t1 = typeof(T1);
			
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t2 = e.GetType();

				// An exact type match makes the cast below always succeed.
				if (t1 == t2)
				{
					// 이벤트가 이거다. 
					// 1. 반환 시킨다
					return (T1)e;
				}
				else
				{
					// 이벤트가 아니에요. 
					// 머 하지마세요
				}
			}

			// Null covers both an empty list and a list with no exact match, so callers must check
			// for it.
			return null;
		}

		/// <summary>
		/// Calls a1 for every event of exactly type T1, in list order, not just the first one.
		/// </summary>
		public static void Do<T1>(System.Action<T1> a1)
			where T1 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);

			// The cached count means events appended by a1 through AddEventImmediately are not
			// visited in this call.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t2 = e.GetType();

				if (t1 == t2)
				{
					// 이벤트가 이거다. 
					a1((T1)e);
				}
				else
				{
					// 이벤트가 아니에요. 
					// 머 하지마세요
				}
			}
		}

		/// <summary>
		/// Each event reaches at most one callback through the else-if chain. Example: list [A, B,
		/// A] with Do&lt;A, B&gt; runs a1(A), a2(B), a1(A).
		/// </summary>
		public static void Do<T1, T2>(System.Action<T1> a1, System.Action<T2> a2)
			where T1 : Event
			where T2 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);

			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				// If T1 and T2 are the same type, only a1 ever runs, because the first test that
				// matches ends the chain.
				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
			}
		}

		/// <summary>
		/// One pass over the current list for three types, instead of three separate Do&lt;T1&gt;
		/// passes.
		/// </summary>
		public static void Do<T1, T2, T3>(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3)
			where T1 : Event
			where T2 : Event
			where T3 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);

			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				// Tests run in parameter order, so an earlier parameter takes priority when types
				// repeat.
				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
			}
		}

		/// <summary>
		/// Same single-pass dispatch for four types. Events whose type is not listed are skipped.
		/// </summary>
		public static void Do<T1, T2, T3, T4>(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);

			// As in every overload, the count is cached before the loop.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
			}
		}

		/// <summary>
		/// Five-type version of the same chain. Example: list [C, E] with T3 = C and T5 = E calls
		/// a3 and then a5.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);

			// An empty list means no callback runs at all.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
			}
		}

		/// <summary>
		/// Six-type version. Each event checks up to six types before it is skipped.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);

			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				// Only the first matching callback in parameter order runs for a given event.
				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
			}
		}

		/// <summary>
		/// Seven-type version. Callbacks run in list order, not parameter order.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);

			// The count is cached, so the pass ends at the length seen on entry.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
			}
		}

		/// <summary>
		/// Eight-type version of the same exact-type chain. Subclasses of a parameter type are not
		/// matched.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);

			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				// Checks stop at the first equal type, so repeated types go to the lower-numbered
				// callback.
				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
			}
		}

		/// <summary>
		/// Nine-type version. Callbacks see events from the current buffer only, never ones queued
		/// by AddEvent this frame.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8, T9>
			(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8, System.Action<T9> a9)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
			where T9 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);
			System.Type t9 = typeof(T9);

			// Events appended during callbacks are outside this cached bound.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
				else if (t9 == t)
				{
					a9((T9)e);
				}
			}
		}

		/// <summary>
		/// Ten-type version. A callback that adds with AddEvent targets the next frame and does not
		/// affect this loop.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>
			(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8, System.Action<T9> a9, System.Action<T10> a10)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
			where T9 : Event
			where T10 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);
			System.Type t9 = typeof(T9);
			System.Type t10 = typeof(T10);

			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				// An event matching none of the ten types passes through every test and is
				// skipped.
				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
				else if (t9 == t)
				{
					a9((T9)e);
				}
				else if (t10 == t)
				{
					a10((T10)e);
				}
			}
		}
		
		/// <summary>
		/// Eleven-type version. It has the same priority and cached-count rules as the smaller
		/// overloads.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8, System.Action<T9> a9, System.Action<T10> a10, System.Action<T11> a11)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
			where T9 : Event
			where T10 : Event
			where T11 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);
			System.Type t9 = typeof(T9);
			System.Type t10 = typeof(T10);
			System.Type t11 = typeof(T11);

			// The length is read once before dispatch starts.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
				else if (t9 == t)
				{
					a9((T9)e);
				}
				else if (t10 == t)
				{
					a10((T10)e);
				}
				else if (t11 == t)
				{
					a11((T11)e);
				}
			}
		}

		/// <summary>
		/// Twelve-type version. Each event runs at most one of the twelve callbacks.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8, System.Action<T9> a9, System.Action<T10> a10, System.Action<T11> a11, System.Action<T12> a12)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
			where T9 : Event
			where T10 : Event
			where T11 : Event
			where T12 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);
			System.Type t9 = typeof(T9);
			System.Type t10 = typeof(T10);
			System.Type t11 = typeof(T11);
			System.Type t12 = typeof(T12);

			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				// An earlier parameter wins when two parameters name the same type.
				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
				else if (t9 == t)
				{
					a9((T9)e);
				}
				else if (t10 == t)
				{
					a10((T10)e);
				}
				else if (t11 == t)
				{
					a11((T11)e);
				}
				else if (t12 == t)
				{
					a12((T12)e);
				}
			}
		}

		/// <summary>
		/// Thirteen-type version. The pass keeps list order across all the types.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8, System.Action<T9> a9, System.Action<T10> a10, System.Action<T11> a11, System.Action<T12> a12, System.Action<T13> a13)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
			where T9 : Event
			where T10 : Event
			where T11 : Event
			where T12 : Event
			where T13 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);
			System.Type t9 = typeof(T9);
			System.Type t10 = typeof(T10);
			System.Type t11 = typeof(T11);
			System.Type t12 = typeof(T12);
			System.Type t13 = typeof(T13);

			// The bound is fixed when the loop starts.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
				else if (t9 == t)
				{
					a9((T9)e);
				}
				else if (t10 == t)
				{
					a10((T10)e);
				}
				else if (t11 == t)
				{
					a11((T11)e);
				}
				else if (t12 == t)
				{
					a12((T12)e);
				}
				else if (t13 == t)
				{
					a13((T13)e);
				}
			}
		}

		/// <summary>
		/// Fourteen-type version of the single-pass dispatch.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8, System.Action<T9> a9, System.Action<T10> a10, System.Action<T11> a11, System.Action<T12> a12, System.Action<T13> a13, System.Action<T14> a14)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
			where T9 : Event
			where T10 : Event
			where T11 : Event
			where T12 : Event
			where T13 : Event
			where T14 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);
			System.Type t9 = typeof(T9);
			System.Type t10 = typeof(T10);
			System.Type t11 = typeof(T11);
			System.Type t12 = typeof(T12);
			System.Type t13 = typeof(T13);
			System.Type t14 = typeof(T14);

			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				// The first match ends the checks for this event.
				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
				else if (t9 == t)
				{
					a9((T9)e);
				}
				else if (t10 == t)
				{
					a10((T10)e);
				}
				else if (t11 == t)
				{
					a11((T11)e);
				}
				else if (t12 == t)
				{
					a12((T12)e);
				}
				else if (t13 == t)
				{
					a13((T13)e);
				}
				else if (t14 == t)
				{
					a14((T14)e);
				}
			}
		}

		/// <summary>
		/// Fifteen-type version, the largest overload here. More types than this need two separate
		/// Do calls, and each call walks the list again.
		/// </summary>
		public static void Do<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>
		(System.Action<T1> a1, System.Action<T2> a2, System.Action<T3> a3, System.Action<T4> a4, System.Action<T5> a5, System.Action<T6> a6, System.Action<T7> a7, System.Action<T8> a8, System.Action<T9> a9, System.Action<T10> a10, System.Action<T11> a11, System.Action<T12> a12, System.Action<T13> a13, System.Action<T14> a14, System.Action<T15> a15)
			where T1 : Event
			where T2 : Event
			where T3 : Event
			where T4 : Event
			where T5 : Event
			where T6 : Event
			where T7 : Event
			where T8 : Event
			where T9 : Event
			where T10 : Event
			where T11 : Event
			where T12 : Event
			where T13 : Event
			where T14 : Event
			where T15 : Event
		{
			// 이제 이벤트 리스트에서 해당 타입의 이벤트가 있나 찾아볼까나!
			List<Event> events = Instance.EventList;
			// 캐시를해보쟝

			System.Type t1 = typeof(T1);
			System.Type t2 = typeof(T2);
			System.Type t3 = typeof(T3);
			System.Type t4 = typeof(T4);
			System.Type t5 = typeof(T5);
			System.Type t6 = typeof(T6);
			System.Type t7 = typeof(T7);
			System.Type t8 = typeof(T8);
			System.Type t9 = typeof(T9);
			System.Type t10 = typeof(T10);
			System.Type t11 = typeof(T11);
			System.Type t12 = typeof(T12);
			System.Type t13 = typeof(T13);
			System.Type t14 = typeof(T14);
			System.Type t15 = typeof(T15);

			// The count is cached, so events appended by callbacks are left for later readers in
			// the same frame.
			int count = events.Count;
			for (int i = 0; i < count; i++)
			{
				Event e = events[i];
				System.Type t = e.GetType();

				if (t1 == t)
				{
					a1((T1)e);
				}
				else if (t2 == t)
				{
					a2((T2)e);
				}
				else if (t3 == t)
				{
					a3((T3)e);
				}
				else if (t4 == t)
				{
					a4((T4)e);
				}
				else if (t5 == t)
				{
					a5((T5)e);
				}
				else if (t6 == t)
				{
					a6((T6)e);
				}
				else if (t7 == t)
				{
					a7((T7)e);
				}
				else if (t8 == t)
				{
					a8((T8)e);
				}
				else if (t9 == t)
				{
					a9((T9)e);
				}
				else if (t10 == t)
				{
					a10((T10)e);
				}
				else if (t11 == t)
				{
					a11((T11)e);
				}
				else if (t12 == t)
				{
					a12((T12)e);
				}
				else if (t13 == t)
				{
					a13((T13)e);
				}
				else if (t14 == t)
				{
					a14((T14)e);
				}
				else if (t15 == t)
				{
					a15((T15)e);
				}
			}
		}
	}
}

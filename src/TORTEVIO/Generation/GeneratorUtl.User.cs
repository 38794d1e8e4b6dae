/*
 * Holds the names and per-argument lists from which update and member events are generated. Event
 * names are derived through EventGenerateBuffer each time they are read.
 */
using System.Collections.Generic;
using TORTEVIO.Generation.Utl;
using TORTEVIO.Generation.T;
using TORTEVIO.Text;
using TORTEVIO.Types;
using TORTEVIO;

namespace TORTEVIO.Generation
{
	public class UpdateData
	{
        public string PresentName;
        public string ClassName;
        /// <summary>
        /// Types, IsEnums and Names are separate lists, and nothing here keeps them the same
        /// length. Code that pairs them by index must add to each one in step.
        /// </summary>
        public List<string> Types = new List<string>();
        public List<bool> IsEnums = new List<bool>();
        public List<string> Names = new List<string>();

        public UpdateData(string presentName, string className)
        {
            PresentName = presentName;
            ClassName = className;
        }

        /// <summary>
        /// Not cached: each read asks EventGenerateBuffer again, using PresentName and ClassName.
        /// The variant below uses ClassName alone.
        /// </summary>
        public string UpdateEventName 
        {
            get 
            {
                return EventGenerateBuffer.UpdateEventName(PresentName, ClassName);
            }
        }

        public string UpdateEventNameWithoutPresent
        {
            get
            {
                return EventGenerateBuffer.UpdateEventNameWithoutPresent(ClassName);
            }
        }
    }

    public class CommonData
    {
        public string PresentName;
        public string MemberName;
        public List<string> Types = new List<string>();
        public List<string> Names = new List<string>();
        /// <summary>
        /// Comments sits alongside Types, Names and IsEnums, and carries the same index-pairing
        /// caveat as UpdateData's lists.
        /// </summary>
        public List<string> Comments = new List<string>();
        public List<bool> IsEnums = new List<bool>();

        public CommonData(string presentName, string memberName)
        {
            PresentName = presentName;
            MemberName = memberName;
        }

        public string EventName
        {
            get
            {
                return EventGenerateBuffer.EventName(PresentName, MemberName);
            }
        }
    }
}

using System.Collections.Generic;
using TORTEVIO.Generation.T;

namespace TORTEVIO.Generation
{
    /// <summary>
    /// Collects the events met while generating: one CommonData per event entry (CollectEvent) and
    /// one UpdateData per class whose members raise an update event (IsSetEvent). The names match
    /// the hand-kept events: present "UI" and class "ControlAnimation" give the class
    /// UpdateControlAnimation and the header UI_UpdateControlAnimation.
    /// </summary>
    public class EventGenerateBuffer
    {
        public List<CommonData> CommonDatas = new List<CommonData>();
        public List<UpdateData> UpdateDatas = new List<UpdateData>();

        public static string UpdateEventName(string presentName, string className)
        {
            return EventName(presentName, UpdateEventNameWithoutPresent(className));
        }

        public static string UpdateEventNameWithoutPresent(string className)
        {
            return "Update" + className;
        }

        public static string EventName(string presentName, string memberName)
        {
            return presentName + "_" + memberName;
        }

        /// <summary>
        /// One event with the parameters of the filled slots of its settings, in slot order.
        /// </summary>
        public void Add(string presentName, string className, EventConfigs eventConfigs, string srcPath)
        {
            var data = new CommonData(presentName, className);
            for (int i = EventConfigs.BeginIndex; i < EventConfigs.EndIndex; i++)
            {
                var type = eventConfigs.GetParamTypeByIndex(i);
                if (string.IsNullOrEmpty(type))
                {
                    continue;
                }

                data.Types.Add(type);
                data.Names.Add(eventConfigs.GetParamNameByIndex(i));
                data.Comments.Add(eventConfigs.GetParamCommentByIndex(i));
                data.IsEnums.Add(eventConfigs.GetIsParamTypeIsEnumByIndex(i));
            }

            CommonDatas.Add(data);
        }

        /// <summary>
        /// Adds a member to the update event of its class; the event is made on the first member.
        /// </summary>
        public void AddUpdate(string presentName, string baseClassName, string memberName, string typePrefixName, MemberValueConfigs memberValueConfigs)
        {
            var data = UpdateDatas.Find(v => v.PresentName == presentName && v.ClassName == baseClassName);
            if (data == null)
            {
                data = new UpdateData(presentName, baseClassName);
                UpdateDatas.Add(data);
            }

            var type = memberValueConfigs.IsFlag ? "System.UInt32" : Types.F.GetCodeGenerateType(memberValueConfigs.Type);
            data.Types.Add(type);
            data.IsEnums.Add(memberValueConfigs.IsEnum);
            data.Names.Add(memberName);
        }
    }
}

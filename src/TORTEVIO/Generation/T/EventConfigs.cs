/*
 * Describes an event's comment and up to eight parameters, each slot numbered 0 to 7 with a type,
 * a name, a comment and an enum flag. Index-based getters use reflection to map a slot number onto
 * the matching numbered property, so callers can loop from BeginIndex up to EndIndex instead of
 * naming each property. The property name prefixes and EndIndex are derived once from the slot-0
 * property names and cached in static fields shared by all instances.
 */
using TORTEVIO.Reflection;
using TORTEVIO.Reflection.T;
using TORTEVIO.Text;
using ReflectionF = TORTEVIO.Reflection.F;

namespace TORTEVIO.Generation.T
{
    public sealed class EventConfigs
    {
        public EventConfigs()
        {
        }

        public string Comment { get; set; }

        public string ParamType_0 { get; set; }
        public string ParamName_0 { get; set; }
        public string ParamComment_0 { get; set; }
        public bool IsParamTypeIsEnum_0 { get; set; }
        public string ParamType_1 { get; set; }
        public string ParamName_1 { get; set; }
        public string ParamComment_1 { get; set; }
        public bool IsParamTypeIsEnum_1 { get; set; }
        public string ParamType_2 { get; set; }
        public string ParamName_2 { get; set; }
        public string ParamComment_2 { get; set; }
        public bool IsParamTypeIsEnum_2 { get; set; }
        public string ParamType_3 { get; set; }
        public string ParamName_3 { get; set; }
        public string ParamComment_3 { get; set; }
        public bool IsParamTypeIsEnum_3 { get; set; }
        public string ParamType_4 { get; set; }
        public string ParamName_4 { get; set; }
        public string ParamComment_4 { get; set; }
        public bool IsParamTypeIsEnum_4 { get; set; }
        public string ParamType_5 { get; set; }
        public string ParamName_5 { get; set; }
        public string ParamComment_5 { get; set; }
        public bool IsParamTypeIsEnum_5 { get; set; }
        public string ParamType_6 { get; set; }
        public string ParamName_6 { get; set; }
        public string ParamComment_6 { get; set; }
        public bool IsParamTypeIsEnum_6 { get; set; }
        public string ParamType_7 { get; set; }
        public string ParamName_7 { get; set; }
        public string ParamComment_7 { get; set; }
        public bool IsParamTypeIsEnum_7 { get; set; }

        /// <summary>
        /// Always 0, the lowest suffix used by the numbered properties.
        /// </summary>
        public static int BeginIndex
        {
            get { return 0; }
        }

        /// <summary>
        /// -1 marks EndIndex as not yet computed.
        /// </summary>
        private static int _endIndex = -1;

        public static int EndIndex
        {
            get
            {
                // Computed once as ReflectionF.MaxNumber for the slot-0 type property name plus
                // one, which makes it an exclusive bound: if MaxNumber reports 7 for slots 0 to 7,
                // EndIndex is 8.
                if (_endIndex == -1)
                {
                    var instatnce = new EventConfigs();
                    // The name comes from a lambda over ParamType_0 rather than a literal, so
                    // renaming the property keeps this lookup in step.
                    var propName = ReflectionF.GetPropertyName(() => instatnce.ParamType_0);
                    _endIndex = ReflectionF.MaxNumber(instatnce.GetType(), propName) + 1;
                }

                return _endIndex;
            }
        }

        /// <summary>
        /// string.Empty marks the prefix as not yet computed.
        /// </summary>
        private static string _onlyParamType = string.Empty;

        private static string OnlyParamType
        {
            get
            {
                // Strips the trailing number from ParamType_0's name, leaving the shared prefix
                // that GetValueByIndex combines with an index.
                if (_onlyParamType == string.Empty)
                {
                    var instatnce = new EventConfigs();
                    var propName = ReflectionF.GetPropertyName(() => instatnce.ParamType_0);
                    _onlyParamType = Text.Act.RemoveLastNumber(propName);
                }

                return _onlyParamType;
            }
        }

        /// <summary>
        /// Reads the ParamType property whose number equals index, using the cached prefix; index
        /// should lie between BeginIndex and EndIndex - 1.
        /// </summary>
        public string GetParamTypeByIndex(int index)
        {
            var ret = ReflectionF.GetValueByIndex<string>(this, OnlyParamType, index);
            return ret;
        }

        private static string _onlyParamName = string.Empty;

        private static string OnlyParamName
        {
            get
            {
                // Same one-time derivation as OnlyParamType, here from ParamName_0.
                if (_onlyParamName == string.Empty)
                {
                    var instatnce = new EventConfigs();
                    var propName = ReflectionF.GetPropertyName(() => instatnce.ParamName_0);
                    _onlyParamName = Text.Act.RemoveLastNumber(propName);
                }

                return _onlyParamName;
            }
        }

        public string GetParamNameByIndex(int index)
        {
            var ret = ReflectionF.GetValueByIndex<string>(this, OnlyParamName, index);
            return ret;
        }

        private static string _onlyParamComment = string.Empty;

        private static string OnlyParamComment
        {
            get
            {
                if (_onlyParamComment == string.Empty)
                {
                    var instatnce = new EventConfigs();
                    var propName = ReflectionF.GetPropertyName(() => instatnce.ParamComment_0);
                    _onlyParamComment = Text.Act.RemoveLastNumber(propName);
                }

                return _onlyParamComment;
            }
        }

        public string GetParamCommentByIndex(int index)
        {
            var ret = ReflectionF.GetValueByIndex<string>(this, OnlyParamComment, index);
            return ret;
        }

        private static string _onlyIsParamTypeIsEnum = string.Empty;

        private static string OnlyIsParamTypeIsEnum
        {
            get
            {
                if (_onlyIsParamTypeIsEnum == string.Empty)
                {
                    var instatnce = new EventConfigs();
                    var propName = ReflectionF.GetPropertyName(() => instatnce.IsParamTypeIsEnum_0);
                    _onlyIsParamTypeIsEnum = Text.Act.RemoveLastNumber(propName);
                }

                return _onlyIsParamTypeIsEnum;
            }
        }

        /// <summary>
        /// Uses GetValueByIndex&lt;bool&gt;, unlike the string getters, because these slot
        /// properties are bool.
        /// </summary>
        public bool GetIsParamTypeIsEnumByIndex(int index)
        {
            var ret = ReflectionF.GetValueByIndex<bool>(this, OnlyIsParamTypeIsEnum, index);
            return ret;
        }
    }
}

/*
 * Holds the serialized settings of one UI group and exposes them in two ways. One is a typed
 * getter and SetX method per field. The other is a set of generic Get and Set methods keyed by the
 * nested Access enum. Each keyed method switches on the key and forwards to the matching typed
 * accessor. When the key has no field of that type, a getter returns a default (false, 0 or null)
 * and a setter does nothing. AccessBegin, AccessEnd and AccessNames let a caller walk every field
 * by integer index and label it, while GetObjectByIndex and SetObjectByIndex do the reads and
 * writes.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TORTEVIO.RData;

namespace TORTEVIO.RData.T
{
    [Serializable]
    public class UIGroupProperty : TORTEVIO.Interface.EnumAccess<TORTEVIO.RData.T.UIGroupProperty.Access>
    {
        /// <summary>
        /// Filled on the first AccessNames call and then shared by every instance, because it is
        /// static.
        /// </summary>
        static string[] s_AccessNames = null; 
        
        /// <summary>
        /// Values are positional: None is 0, the nine field keys run from 1 to 9 in the order
        /// listed, and End is 10. The index methods cast plain ints to this enum, so inserting or
        /// reordering members changes which field an index reaches. AccessEnd must also be raised
        /// to match End.
        /// </summary>
        public enum Access
        {
            None,
            
            GroupAttached,
            GroupDestoryStrategy,
            GroupShowStrategy,
            GroupUnshowStrategy,
            IsCloneWhenShow,
            LeagueProperty,
            Name,
            SortingOrder,
            VisiblesAsSoonAsGameStartAtEditor,
            
            End,
        }
        
        /// <summary>
        /// Unity serializes these private fields because each has SerializeField and the class is
        /// Serializable. Outside this class they are reached only through the getters and SetX
        /// methods below.
        /// </summary>
        [VVAttr.MemberValue(true, "자신의 소속", "ex, 어셋 번들, UI 씬")]
        [SerializeField] TORTEVIO.UI.K.GroupAttached _groupAttached;
            
        [VVAttr.MemberValue(true, "How Destory", "그룹이 화면에 안보일 때 어떠한 상태로 둘 것인가")]
        [SerializeField] TORTEVIO.UI.K.GroupDestoryStrategy _groupDestoryStrategy;
    
        [VVAttr.MemberValue(true, "How Show", "어떻게 화면에 보일까에 대한 전략")]
        [SerializeField] TORTEVIO.UI.K.GroupShowStrategy _groupShowStrategy;
            
        [VVAttr.MemberValue(true, "How Unshow", "어떻게 화면에 안보일까에 대한 전략")]
        [SerializeField] TORTEVIO.UI.K.GroupUnshowStrategy _groupUnshowStrategy;
        
        [VVAttr.MemberValue(true, "Clone When Show", "게임 화면에 보일 때 원본을 복재해서 보여줄 것인가? 아님 원본 리소스를 그대로 보여 줄 것인가?")]
        [SerializeField] bool _isCloneWhenShow;
        
        [VVAttr.MemberValue(true, "UI 리그", "자신이 속한 리그")]
        [SerializeField] TORTEVIO.UI.K.League _leagueProperty;
        
        [VVAttr.MemberValue(false, "그룹 이름", "그룹 이름1")]
        [SerializeField] string _name;
        
        [VVAttr.MemberValue(true, "Sorting Order", "UI 깊이")]
        [SerializeField] int _sortingOrder;
        
        [VVAttr.MemberValue(true, "Show at Editor", "게임 시작 시 그룹이 화면에 보이는가?(에디터 모드 에서면 동작)")]
        [SerializeField] bool _visiblesAsSoonAsGameStartAtEditor;
        
        public UIGroupProperty() {}
        
        
        public void SetByJson(JObject jObject)
        {
            foreach(var elem  in jObject)
            {
                JToken jToken = elem.Value;
            }
        }
        public string FindTextByKey(string key)
        {
            return string.Empty;
        }   

        /// <summary>
        /// Each field pairs a read-only property with a separate SetX method, and the setters store
        /// the value as given with no range or null check.
        /// </summary>
        public TORTEVIO.UI.K.GroupAttached GroupAttached      { get { return _groupAttached; } }
        public void SetGroupAttached(TORTEVIO.UI.K.GroupAttached rhs){ _groupAttached = rhs; }

        public TORTEVIO.UI.K.GroupDestoryStrategy GroupDestoryStrategy      { get { return _groupDestoryStrategy; } }
        public void SetGroupDestoryStrategy(TORTEVIO.UI.K.GroupDestoryStrategy rhs){ _groupDestoryStrategy = rhs; }

        public TORTEVIO.UI.K.GroupShowStrategy GroupShowStrategy      { get { return _groupShowStrategy; } }
        public void SetGroupShowStrategy(TORTEVIO.UI.K.GroupShowStrategy rhs){ _groupShowStrategy = rhs; }

        public TORTEVIO.UI.K.GroupUnshowStrategy GroupUnshowStrategy      { get { return _groupUnshowStrategy; } }
        public void SetGroupUnshowStrategy(TORTEVIO.UI.K.GroupUnshowStrategy rhs){ _groupUnshowStrategy = rhs; }

        public bool IsCloneWhenShow      { get { return _isCloneWhenShow; } }
        public void SetIsCloneWhenShow(bool rhs){ _isCloneWhenShow = rhs; }

        public TORTEVIO.UI.K.League LeagueProperty      { get { return _leagueProperty; } }
        public void SetLeagueProperty(TORTEVIO.UI.K.League rhs){ _leagueProperty = rhs; }

        public string Name      { get { return _name; } }
        public void SetName(string rhs){ _name = rhs; }

        public int SortingOrder      { get { return _sortingOrder; } }
        public void SetSortingOrder(int rhs){ _sortingOrder = rhs; }

        public bool VisiblesAsSoonAsGameStartAtEditor      { get { return _visiblesAsSoonAsGameStartAtEditor; } }
        public void SetVisiblesAsSoonAsGameStartAtEditor(bool rhs){ _visiblesAsSoonAsGameStartAtEditor = rhs; }

        /// <summary>
        /// Only the two bool fields answer here; any other key, including None and End, returns
        /// false.
        /// </summary>
        public bool GetBool(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.IsCloneWhenShow: return IsCloneWhenShow;
                case Access.VisiblesAsSoonAsGameStartAtEditor: return VisiblesAsSoonAsGameStartAtEditor;

            }
            return false;
        }
        /// <summary>
        /// Keys that name no bool field are ignored without error.
        /// </summary>
        public void SetBool(Access accessKind, bool rhs)
        {
            switch(accessKind)
            {
                case Access.IsCloneWhenShow: SetIsCloneWhenShow(rhs); break;
                case Access.VisiblesAsSoonAsGameStartAtEditor: SetVisiblesAsSoonAsGameStartAtEditor(rhs); break;
        
            }
        }

        /// <summary>
        /// Returns the field boxed as System.Enum for the five enum-typed keys. For any other key
        /// it returns Access.None, which is of type Access rather than of a field's enum type.
        /// </summary>
        public System.Enum GetEnum(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.GroupAttached: return GroupAttached;
                case Access.GroupDestoryStrategy: return GroupDestoryStrategy;
                case Access.GroupShowStrategy: return GroupShowStrategy;
                case Access.GroupUnshowStrategy: return GroupUnshowStrategy;
                case Access.LeagueProperty: return LeagueProperty;

            }
            return Access.None;
        }
        /// <summary>
        /// A null rhs throws NullReferenceException when it is unboxed, and keys with no enum field
        /// ignore rhs.
        /// </summary>
        public void SetEnum(Access accessKind, System.Enum rhs)
        {
            switch(accessKind)
            {
                case Access.GroupAttached: SetGroupAttached((TORTEVIO.UI.K.GroupAttached)rhs); break;
                case Access.GroupDestoryStrategy: SetGroupDestoryStrategy((TORTEVIO.UI.K.GroupDestoryStrategy)rhs); break;
                case Access.GroupShowStrategy: SetGroupShowStrategy((TORTEVIO.UI.K.GroupShowStrategy)rhs); break;
                case Access.GroupUnshowStrategy: SetGroupUnshowStrategy((TORTEVIO.UI.K.GroupUnshowStrategy)rhs); break;
                case Access.LeagueProperty: SetLeagueProperty((TORTEVIO.UI.K.League)rhs); break;
        
            }
        }
        /// <summary>
        /// No float field exists, so every key returns 0 and SetFloat ignores its input; the long
        /// and uint pairs below behave the same way.
        /// </summary>
        public float GetFloat(Access accessKind)
        {
            switch(accessKind)
            {

            }
            return 0;
        }
        public void SetFloat(Access accessKind, float rhs)
        {
            switch(accessKind)
            {
        
            }
        }
        
        /// <summary>
        /// Enum fields are read as their underlying int, so GetInt(Access.GroupShowStrategy) yields
        /// the numeric value of the stored member, while SortingOrder is returned directly.
        /// </summary>
        public int GetInt(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.GroupAttached: return (int)GroupAttached;
                case Access.GroupDestoryStrategy: return (int)GroupDestoryStrategy;
                case Access.GroupShowStrategy: return (int)GroupShowStrategy;
                case Access.GroupUnshowStrategy: return (int)GroupUnshowStrategy;
                case Access.LeagueProperty: return (int)LeagueProperty;
                case Access.SortingOrder: return SortingOrder;

            }
            return 0;
        }
        /// <summary>
        /// The int is cast to the enum type without checking that it names a defined member, so
        /// SetInt(Access.LeagueProperty, 99) stores 99 whatever League declares.
        /// </summary>
        public void SetInt(Access accessKind, int rhs)
        {
            switch(accessKind)
            {
                case Access.GroupAttached: SetGroupAttached((TORTEVIO.UI.K.GroupAttached)rhs); break;
                case Access.GroupDestoryStrategy: SetGroupDestoryStrategy((TORTEVIO.UI.K.GroupDestoryStrategy)rhs); break;
                case Access.GroupShowStrategy: SetGroupShowStrategy((TORTEVIO.UI.K.GroupShowStrategy)rhs); break;
                case Access.GroupUnshowStrategy: SetGroupUnshowStrategy((TORTEVIO.UI.K.GroupUnshowStrategy)rhs); break;
                case Access.LeagueProperty: SetLeagueProperty((TORTEVIO.UI.K.League)rhs); break;
                case Access.SortingOrder: SetSortingOrder(rhs); break;
        
            }
        }
        public long GetLong(Access accessKind)
        {
            switch(accessKind)
            {

            }
            return 0;
        }
        public void SetLong(Access accessKind, long rhs)
        {
            switch(accessKind)
            {
        
            }
        }
        
        public uint GetUInt(Access accessKind)
        {
            switch(accessKind)
            {

            }
            return 0;
        }
        public void SetUInt(Access accessKind, uint rhs)
        {
            switch(accessKind)
            {
        
            }
        }
        
        
        
        /// <summary>
        /// Covers all nine field keys and boxes the value-type fields; None, End and any
        /// out-of-range key return null.
        /// </summary>
        public object GetObject(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.GroupAttached: return GroupAttached;
                case Access.GroupDestoryStrategy: return GroupDestoryStrategy;
                case Access.GroupShowStrategy: return GroupShowStrategy;
                case Access.GroupUnshowStrategy: return GroupUnshowStrategy;
                case Access.IsCloneWhenShow: return IsCloneWhenShow;
                case Access.LeagueProperty: return LeagueProperty;
                case Access.Name: return Name;
                case Access.SortingOrder: return SortingOrder;
                case Access.VisiblesAsSoonAsGameStartAtEditor: return VisiblesAsSoonAsGameStartAtEditor;

            }
            return null;
        }
        /// <summary>
        /// rhs is unboxed to the field's exact type, so SortingOrder needs a boxed int (a boxed
        /// long throws InvalidCastException). The two bool keys throw NullReferenceException on
        /// null, while Name accepts null.
        /// </summary>
        public void SetObject(Access accessKind, object rhs)
        {
            switch(accessKind)
            {
                case Access.GroupAttached: SetGroupAttached((TORTEVIO.UI.K.GroupAttached)rhs); break;
                case Access.GroupDestoryStrategy: SetGroupDestoryStrategy((TORTEVIO.UI.K.GroupDestoryStrategy)rhs); break;
                case Access.GroupShowStrategy: SetGroupShowStrategy((TORTEVIO.UI.K.GroupShowStrategy)rhs); break;
                case Access.GroupUnshowStrategy: SetGroupUnshowStrategy((TORTEVIO.UI.K.GroupUnshowStrategy)rhs); break;
                case Access.IsCloneWhenShow: SetIsCloneWhenShow((bool)rhs); break;
                case Access.LeagueProperty: SetLeagueProperty((TORTEVIO.UI.K.League)rhs); break;
                case Access.Name: SetName((string)rhs); break;
                case Access.SortingOrder: SetSortingOrder((int)rhs); break;
                case Access.VisiblesAsSoonAsGameStartAtEditor: SetVisiblesAsSoonAsGameStartAtEditor((bool)rhs); break;
        
            }
        }

        /// <summary>
        /// Trace: GetObjectByIndex(8) casts 8 to Access.SortingOrder and returns the boxed sorting
        /// order, while 0 or 10 reaches None or End and returns null.
        /// </summary>
        public object GetObjectByIndex(int accessIndex)
        {
            return GetObject((Access)accessIndex);
        }
        public void SetObjectByIndex(int accessIndex, object rhs)
        {
            SetObject((Access)accessIndex, rhs);
        }
        /// <summary>
        /// The two values bound the field keys as the half-open range [1, 10), so indices 1 to 9
        /// each reach a field. Both are literals and do not follow edits to Access.
        /// </summary>
        public int AccessBegin() { return 1; }
        public int AccessEnd() { return 10; }
        /// <summary>
        /// Enum.GetNames lists names by underlying value, so None sits at 0, End sits at 10, and
        /// name i matches index i. The same cached array goes to every caller.
        /// </summary>
        public string[] AccessNames() 
        {
            if(s_AccessNames == null) s_AccessNames = System.Enum.GetNames(typeof(Access));
            return s_AccessNames;
        }
    }
}

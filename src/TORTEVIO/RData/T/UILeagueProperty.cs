/*
 * Holds the serialized settings of one UI league behind typed accessors and the same Access-keyed
 * Get and Set methods used for group properties. The two uint fields PPP and PPP2 also act as flag
 * sets. Their Has, Add and Remove helpers pass the flag to TORTEVIO.Math.Act, and the Add and
 * Remove helpers write the returned value back through the matching SetX method. Keyed methods
 * fall back to a default, or do nothing, when the key has no field of that type.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TORTEVIO.RData;

namespace TORTEVIO.RData.T
{
    [Serializable]
    public class UILeagueProperty : TORTEVIO.Interface.EnumAccess<TORTEVIO.RData.T.UILeagueProperty.Access>
    {
        static string[] s_AccessNames = null; 
        
        /// <summary>
        /// None is 0, Kind through ResourceStrategy are 1 to 5, and End is 6. AccessEnd returns 6
        /// as a literal, so it must change along with this list.
        /// </summary>
        public enum Access
        {
            None,
            
            Kind,
            MaxShow,
            PPP,
            PPP2,
            ResourceStrategy,
            
            End,
        }
        
        [VVAttr.MemberValue(true, "미구현", "미구현")]
        [SerializeField] TORTEVIO.UI.K.League _kind;
            
        [VVAttr.MemberValue(true, "미구현", "미구현")]
        [SerializeField] int _maxShow;
        
        [VVAttr.MemberValue(true, "미구현", "미구현")]
        [SerializeField] uint _pPP;
        
    
        /// <summary>
        /// Has no SerializeField and no Access key, so the keyed and index-based methods never read
        /// or write it, and only this class can assign it.
        /// </summary>
        public string PPPDisplay { get; private set; }
       
        [VVAttr.MemberValue(true, "미구현", "미구현")]
        [SerializeField] uint _pPP2;
        
    
        public string PPP2Display { get; private set; }
        
        [VVAttr.MemberValue(true, "미구현", "미구현")]
        [SerializeField] TORTEVIO.UI.K.LeagueResourceStrategy _resourceStrategy;
        
        public UILeagueProperty() {}
        
        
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

        public TORTEVIO.UI.K.League Kind      { get { return _kind; } }
        public void SetKind(TORTEVIO.UI.K.League rhs){ _kind = rhs; }

        public int MaxShow      { get { return _maxShow; } }
        public void SetMaxShow(int rhs){ _maxShow = rhs; }

        public uint PPP      { get { return _pPP; } }
        public void SetPPP(uint rhs){ _pPP = rhs; }        
        /// <summary>
        /// The uint flag is cast to int before the call, so in the default unchecked context a
        /// value above int.MaxValue arrives as a negative number.
        /// </summary>
        public bool HasPPPFlag(uint flag)
        {
            bool has = TORTEVIO.Math.Act.IsFlagTrue(PPP, (int)flag);
            return has;
        }
        /// <summary>
        /// Reads the current PPP, lets TORTEVIO.Math.Act compute the new value, and stores the
        /// result through SetPPP; RemovePPPFlag follows the same steps.
        /// </summary>
        public void AddPPPFlag(uint flag)
        {
            SetPPP(TORTEVIO.Math.Act.AddFlag(PPP, (int)flag));
        }
        public void RemovePPPFlag(uint flag)
        {
            SetPPP(TORTEVIO.Math.Act.RemoveFlag(PPP, (int)flag));
        }




        public uint PPP2      { get { return _pPP2; } }
        public void SetPPP2(uint rhs){ _pPP2 = rhs; }        
        /// <summary>
        /// Same pattern as the PPP helpers, applied to PPP2.
        /// </summary>
        public bool HasPPP2Flag(uint flag)
        {
            bool has = TORTEVIO.Math.Act.IsFlagTrue(PPP2, (int)flag);
            return has;
        }
        public void AddPPP2Flag(uint flag)
        {
            SetPPP2(TORTEVIO.Math.Act.AddFlag(PPP2, (int)flag));
        }
        public void RemovePPP2Flag(uint flag)
        {
            SetPPP2(TORTEVIO.Math.Act.RemoveFlag(PPP2, (int)flag));
        }




        public TORTEVIO.UI.K.LeagueResourceStrategy ResourceStrategy      { get { return _resourceStrategy; } }
        public void SetResourceStrategy(TORTEVIO.UI.K.LeagueResourceStrategy rhs){ _resourceStrategy = rhs; }

        public bool GetBool(Access accessKind)
        {
            switch(accessKind)
            {

            }
            return false;
        }
        public void SetBool(Access accessKind, bool rhs)
        {
            switch(accessKind)
            {
        
            }
        }

        /// <summary>
        /// Only Kind and ResourceStrategy are enum fields; every other key returns Access.None.
        /// </summary>
        public System.Enum GetEnum(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.Kind: return Kind;
                case Access.ResourceStrategy: return ResourceStrategy;

            }
            return Access.None;
        }
        public void SetEnum(Access accessKind, System.Enum rhs)
        {
            switch(accessKind)
            {
                case Access.Kind: SetKind((TORTEVIO.UI.K.League)rhs); break;
                case Access.ResourceStrategy: SetResourceStrategy((TORTEVIO.UI.K.LeagueResourceStrategy)rhs); break;
        
            }
        }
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
        /// PPP and PPP2 are uint, so GetInt(Access.PPP) returns 0. They are read through GetUInt,
        /// GetObject or their properties instead.
        /// </summary>
        public int GetInt(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.Kind: return (int)Kind;
                case Access.MaxShow: return MaxShow;
                case Access.ResourceStrategy: return (int)ResourceStrategy;

            }
            return 0;
        }
        /// <summary>
        /// SetInt(Access.PPP, 5) does nothing, because the uint fields are written only by SetUInt,
        /// SetObject or their own setters.
        /// </summary>
        public void SetInt(Access accessKind, int rhs)
        {
            switch(accessKind)
            {
                case Access.Kind: SetKind((TORTEVIO.UI.K.League)rhs); break;
                case Access.MaxShow: SetMaxShow(rhs); break;
                case Access.ResourceStrategy: SetResourceStrategy((TORTEVIO.UI.K.LeagueResourceStrategy)rhs); break;
        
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
        
        /// <summary>
        /// The only keyed getter for PPP and PPP2; any other key returns 0.
        /// </summary>
        public uint GetUInt(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.PPP: return PPP;
                case Access.PPP2: return PPP2;

            }
            return 0;
        }
        public void SetUInt(Access accessKind, uint rhs)
        {
            switch(accessKind)
            {
                case Access.PPP: SetPPP(rhs); break;
                case Access.PPP2: SetPPP2(rhs); break;
        
            }
        }
        
        
        
        /// <summary>
        /// Value-type fields come back boxed, and PPP is a boxed uint, not an int.
        /// </summary>
        public object GetObject(Access accessKind)
        {
            switch(accessKind)
            {
                case Access.Kind: return Kind;
                case Access.MaxShow: return MaxShow;
                case Access.PPP: return PPP;
                case Access.PPP2: return PPP2;
                case Access.ResourceStrategy: return ResourceStrategy;

            }
            return null;
        }
        /// <summary>
        /// Unboxing needs the exact type. SetObject(Access.PPP, 5) passes a boxed int and throws
        /// InvalidCastException, while SetObject(Access.PPP, 5u) stores 5.
        /// </summary>
        public void SetObject(Access accessKind, object rhs)
        {
            switch(accessKind)
            {
                case Access.Kind: SetKind((TORTEVIO.UI.K.League)rhs); break;
                case Access.MaxShow: SetMaxShow((int)rhs); break;
                case Access.PPP: SetPPP((uint)rhs); break;
                case Access.PPP2: SetPPP2((uint)rhs); break;
                case Access.ResourceStrategy: SetResourceStrategy((TORTEVIO.UI.K.LeagueResourceStrategy)rhs); break;
        
            }
        }

        /// <summary>
        /// GetObjectByIndex(3) casts 3 to Access.PPP and returns the boxed PPP value.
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
        /// Indices 1 to 5 reach a field, and 6 is End.
        /// </summary>
        public int AccessBegin() { return 1; }
        public int AccessEnd() { return 6; }
        /// <summary>
        /// The cached names run None, Kind, MaxShow, PPP, PPP2, ResourceStrategy, End, so name i
        /// matches index i.
        /// </summary>
        public string[] AccessNames() 
        {
            if(s_AccessNames == null) s_AccessNames = System.Enum.GetNames(typeof(Access));
            return s_AccessNames;
        }
    }
}

/*
 * Holds one player's account data, scores and timestamps, and converts it to and from JSON. Every
 * property has a private setter, so Clone, DeepCopy and FromJson all write through the public Set
 * methods. ToJson and FromJson use the same fourteen key names. FromJson only overwrites a field
 * when its token has the expected JSON type; otherwise the current value stays. Adding a property
 * means updating Clone, DeepCopy, ToJson and FromJson together.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using UnityEngine;

using TORTEVIO.Utl;
using TORTEVIO.Server;
using TORTEVIO.Option;
using TORTEVIO.UnityShare;

namespace TORTEVIO.User.T
{
    public class PlayerData
    {
        public PlayerData()
        {
        }

        /// <summary>
        /// Builds a new instance and copies each property through its setter; string references are
        /// shared, and DateTime, int and enum values are copied.
        /// </summary>
        public PlayerData Clone()
        {
            PlayerData res = new PlayerData();
            
            res.SetAccessToken( AccessToken);
            res.SetCountry( Country);
            res.SetCreateTime( CreateTime);
            res.SetDayTime( DayTime);
            res.SetHeartTime( HeartTime);
            res.SetLoginTime( LoginTime);
            res.SetMiniGameKey( MiniGameKey);
            res.SetMiniGameScore1( MiniGameScore1);
            res.SetMiniGameScore2( MiniGameScore2);
            res.SetMiniGameScore3( MiniGameScore3);
            res.SetMiniGameScore4( MiniGameScore4);
            res.SetNickname( Nickname);
            res.SetUserId( UserId);
            res.SetUserState( UserState);
            return res;
        }

        /// <summary>
        /// Overwrites this instance with rhs's values, the in-place counterpart of Clone; a null
        /// rhs throws NullReferenceException on the first read.
        /// </summary>
        public void DeepCopy(PlayerData rhs)
        {
            SetAccessToken( rhs.AccessToken);
            SetCountry( rhs.Country);
            SetCreateTime( rhs.CreateTime);
            SetDayTime( rhs.DayTime);
            SetHeartTime( rhs.HeartTime);
            SetLoginTime( rhs.LoginTime);
            SetMiniGameKey( rhs.MiniGameKey);
            SetMiniGameScore1( rhs.MiniGameScore1);
            SetMiniGameScore2( rhs.MiniGameScore2);
            SetMiniGameScore3( rhs.MiniGameScore3);
            SetMiniGameScore4( rhs.MiniGameScore4);
            SetNickname( rhs.Nickname);
            SetUserId( rhs.UserId);
            SetUserState( rhs.UserState);
        }
         /// <summary>
         /// Writes a flat object with one property per field, using the same key order as FromJson
         /// reads them. Null strings are written as JSON null. DateTime values follow
         /// JsonTextWriter's default date handling and come out as ISO 8601 text.
         /// </summary>
         public string ToJson()
        {
            StringWriter sw = new StringWriter();
            using(JsonTextWriter writer = new JsonTextWriter (sw ))
            {
                writer.WriteStartObject();

                writer.WritePropertyName("AccessToken");
                writer.WriteValue(AccessToken); 
                writer.WritePropertyName("Country");
                writer.WriteValue(Country); 
                writer.WritePropertyName("CreateTime");
                writer.WriteValue(CreateTime); 
                writer.WritePropertyName("DayTime");
                writer.WriteValue(DayTime); 
                writer.WritePropertyName("HeartTime");
                writer.WriteValue(HeartTime); 
                writer.WritePropertyName("LoginTime");
                writer.WriteValue(LoginTime); 
                writer.WritePropertyName("MiniGameKey");
                writer.WriteValue(MiniGameKey); 
                writer.WritePropertyName("MiniGameScore1");
                writer.WriteValue(MiniGameScore1); 
                writer.WritePropertyName("MiniGameScore2");
                writer.WriteValue(MiniGameScore2); 
                writer.WritePropertyName("MiniGameScore3");
                writer.WriteValue(MiniGameScore3); 
                writer.WritePropertyName("MiniGameScore4");
                writer.WriteValue(MiniGameScore4); 
                writer.WritePropertyName("Nickname");
                writer.WriteValue(Nickname); 
                writer.WritePropertyName("UserId");
                writer.WriteValue(UserId); 
                writer.WritePropertyName("UserState");
                writer.WriteValue(UserState); 
                writer.WriteEndObject();
            }
            // Read after the using block has disposed the writer, so all output has been flushed
            // into sw.
            return sw.ToString();
        }

        public PlayerData FromJson(string json)
        {
            // Parses first, so malformed input or JSON that is not an object throws before any
            // property changes. The method updates this instance in place and returns it, and
            // missing keys keep their current values, so {"Nickname":"a"} changes only Nickname.
            JObject dex = JObject.Parse(json);
            {
                // A missing key gives null from the indexer; swapping in a JSON null token lets
                // the Type check below fall through to the current value.
                JToken jo = dex[ "AccessToken"] ?? JValue.CreateNull();
                // Only a JSON string replaces AccessToken. Null, numbers and other types keep the
                // old value, so the null that ToJson writes for an unset token does not clear an
                // existing one.
                SetAccessToken( jo.Type == JTokenType.String ? (string)( jo) : AccessToken);
            }
            {
                JToken jo = dex[ "Country"] ?? JValue.CreateNull();
                // Country is read as a number and cast to the enum. C# enum casts are unchecked,
                // so an integer with no named Country member is stored as is. A float token is
                // converted to int rather than rejected.
                SetCountry( (Country)( jo.Type == JTokenType.Integer ||  jo.Type == JTokenType.Float ? (int)( jo) : (int)Country));
            }
            {
                JToken jo = dex[ "CreateTime"] ?? JValue.CreateNull();
                // String tokens are accepted besides Date tokens because JObject.Parse leaves text
                // it does not read as a date as a String. A string that is not a date makes the
                // cast throw.
                SetCreateTime( jo.Type == JTokenType.String || jo.Type == JTokenType.Date ? (DateTime)( jo) : CreateTime);
            }
            {
                JToken jo = dex[ "DayTime"] ?? JValue.CreateNull();
                SetDayTime( jo.Type == JTokenType.String || jo.Type == JTokenType.Date ? (DateTime)( jo) : DayTime);
            }
            {
                JToken jo = dex[ "HeartTime"] ?? JValue.CreateNull();
                SetHeartTime( jo.Type == JTokenType.String || jo.Type == JTokenType.Date ? (DateTime)( jo) : HeartTime);
            }
            {
                JToken jo = dex[ "LoginTime"] ?? JValue.CreateNull();
                SetLoginTime( jo.Type == JTokenType.String || jo.Type == JTokenType.Date ? (DateTime)( jo) : LoginTime);
            }
            {
                JToken jo = dex[ "MiniGameKey"] ?? JValue.CreateNull();
                // Integer fields accept Integer and Float tokens. A value outside the int range
                // makes the (int) cast throw, and fields set earlier in this method stay changed.
                SetMiniGameKey( jo.Type == JTokenType.Integer ||  jo.Type == JTokenType.Float ? (int)( jo) : MiniGameKey);
            }
            {
                JToken jo = dex[ "MiniGameScore1"] ?? JValue.CreateNull();
                SetMiniGameScore1( jo.Type == JTokenType.Integer ||  jo.Type == JTokenType.Float ? (int)( jo) : MiniGameScore1);
            }
            {
                JToken jo = dex[ "MiniGameScore2"] ?? JValue.CreateNull();
                SetMiniGameScore2( jo.Type == JTokenType.Integer ||  jo.Type == JTokenType.Float ? (int)( jo) : MiniGameScore2);
            }
            {
                JToken jo = dex[ "MiniGameScore3"] ?? JValue.CreateNull();
                SetMiniGameScore3( jo.Type == JTokenType.Integer ||  jo.Type == JTokenType.Float ? (int)( jo) : MiniGameScore3);
            }
            {
                JToken jo = dex[ "MiniGameScore4"] ?? JValue.CreateNull();
                SetMiniGameScore4( jo.Type == JTokenType.Integer ||  jo.Type == JTokenType.Float ? (int)( jo) : MiniGameScore4);
            }
            {
                JToken jo = dex[ "Nickname"] ?? JValue.CreateNull();
                SetNickname( jo.Type == JTokenType.String ? (string)( jo) : Nickname);
            }
            {
                JToken jo = dex[ "UserId"] ?? JValue.CreateNull();
                SetUserId( jo.Type == JTokenType.String ? (string)( jo) : UserId);
            }
            {
                JToken jo = dex[ "UserState"] ?? JValue.CreateNull();
                // Same numeric-only rule as Country. The key lookup is case-sensitive, so
                // "userState" is ignored.
                SetUserState( (UserState)( jo.Type == JTokenType.Integer ||  jo.Type == JTokenType.Float ? (int)( jo) : (int)UserState));
            }
            return  this;
        }

        /// <summary>
        /// This is the public way to write AccessToken, because every property's setter is private.
        /// The Set methods store values without checks, so null strings and any enum value are
        /// accepted.
        /// </summary>
        public void SetAccessToken(string rhs)
        {
            AccessToken = rhs;
        }

        public void SetCountry(Country rhs)
        {
            Country = rhs;
        }

        public void SetCreateTime(DateTime rhs)
        {
            CreateTime = rhs;
        }

        public void SetDayTime(DateTime rhs)
        {
            DayTime = rhs;
        }

        public void SetHeartTime(DateTime rhs)
        {
            HeartTime = rhs;
        }

        public void SetLoginTime(DateTime rhs)
        {
            LoginTime = rhs;
        }

        public void SetMiniGameKey(int rhs)
        {
            MiniGameKey = rhs;
        }

        public void SetMiniGameScore1(int rhs)
        {
            MiniGameScore1 = rhs;
        }

        public void SetMiniGameScore2(int rhs)
        {
            MiniGameScore2 = rhs;
        }

        public void SetMiniGameScore3(int rhs)
        {
            MiniGameScore3 = rhs;
        }

        public void SetMiniGameScore4(int rhs)
        {
            MiniGameScore4 = rhs;
        }

        public void SetNickname(string rhs)
        {
            Nickname = rhs;
        }

        public void SetUserId(string rhs)
        {
            UserId = rhs;
        }

        public void SetUserState(UserState rhs)
        {
            UserState = rhs;
        }

        /// <summary>
        /// AccessToken, Nickname and UserId are null until set; the DateTime properties default to
        /// DateTime.MinValue, and the numbers and enums default to zero.
        /// </summary>
        public string AccessToken
        {
            get;
            private set;
        }
        public Country Country
        {
            get;
            private set;
        }
        public DateTime CreateTime
        {
            get;
            private set;
        }
        public DateTime DayTime
        {
            get;
            private set;
        }
        public DateTime HeartTime
        {
            get;
            private set;
        }
        public DateTime LoginTime
        {
            get;
            private set;
        }
        public int MiniGameKey
        {
            get;
            private set;
        }
        public int MiniGameScore1
        {
            get;
            private set;
        }
        public int MiniGameScore2
        {
            get;
            private set;
        }
        public int MiniGameScore3
        {
            get;
            private set;
        }
        public int MiniGameScore4
        {
            get;
            private set;
        }
        public string Nickname
        {
            get;
            private set;
        }
        public string UserId
        {
            get;
            private set;
        }
        public UserState UserState
        {
            get;
            private set;
        }
    }

    
}

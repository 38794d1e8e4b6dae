/*
 * Builds and reads sprite names made of a key followed by one "_Name_Value" segment per parameter,
 * such as Icon_Level_03. ParamInfo describes one parameter and its value range. SpriteRuntimeInfo
 * holds a key and group in a RuntimeCore, plus up to six ParamInfo slots with their value formats,
 * filled in order by AddInfo. SpriteRuntimeData keeps up to six int values for one sprite and
 * fetches its SpriteRuntimeInfo lazily from SpriteName and Group. It either writes the values into
 * a name to find a Sprite or parses them back out of a name in Reset, and a value of -1 marks a
 * slot as unset.
 */
using System.Collections.Generic;
using UnityEngine;
using TORTEVIO.Hash;

namespace TORTEVIO.R.TSample
{
    /// <summary>
    ///  이펙트 이미지를 이르는 파일 명의 파라메터명 네이밍 규칙.
    /// </summary>
    public class ParamInfo
    {
        /// <summary>
        ///  이미지 파일이름의 파라메터명. _Level_2. 의 Level 부분.
        ///  Hash 멤버벼수 할당용. 넣었어요.
        /// </summary>
        public int _hash;
        /// <summary>
        ///  파라메터 초기값. -1은 유효하지 않은 값으로 설정.
        /// </summary>
        public int InitValue;
        /// <summary>
        ///  이미지 파일이름의 파라메터명. _Level_2. 의 Level 부분.
        /// </summary>
        public string Name;
        /// <summary>
        ///  파라메터명의 실제값의 유형. _Level_2. 의 값은 2부분의 유형.
        /// </summary>
        public System.Type ParamType;
        /// <summary>
        ///  셈플링 할때 사용하는 범위. 시작값. 
        /// </summary>
        public int Begin;
        /// <summary>
        ///  셈플링 할때 사용하는 범위. 끝값 + 1. 
        /// </summary>
        public int End;
        /// <summary>
        ///  특수유형인지 아닌지. SpriteRuntimeData서 샘플링할때 쓰이는 특수값. Default = true.
        ///  신규 추가.
        /// </summary>
        public bool IsSpecialType = true;

        /// <param name="name">이미지 파일이름의 파라메터명. _Level_2. 의 Level 부분.</param>
        /// <param name="begin">셈플링 할때 사용하는 범위. 시작값. </param>
        /// <param name="end">셈플링 할때 사용하는 범위. 끝값 + 1. </param>
        /// <param name="paramType">파라메터명의 실제값의 유형. _Level_2. 의 값은 2부분의 유형.</param>
        /// <param name="initValue">파라메터 초기값. -1은 유효하지 않은 값으로 설정.</param>
        public ParamInfo(string name, System.Type paramType ,int begin, int end, int initValue = -1)
        {
            // Used when values can be enum names: ParamType is the enum type that ParamString and
            // name parsing use for format 0.
            this.ParamType = paramType;
            this.Name = name;
            this.InitValue = initValue;
            this.Begin = begin;
            this.End = end;
        }

        /// <summary>
        ///  이미지 파일이름의 파라메터명. _Level_2. 의 Level 부분.
        /// </summary>
        /// <param name="name">이미지 파일이름의 파라메터명. _Level_2. 의 Level 부분.</param>
        /// <param name="begin">셈플링 할때 사용하는 범위. 시작값. </param>
        /// <param name="end">셈플링 할때 사용하는 범위. 끝값 + 1. </param>
        /// <param name="initValue">파라메터 초기값. -1은 유효하지 않은 값으로 설정.</param>
        public ParamInfo(string name, int begin, int end, int initValue = -1)
        {
            // ParamType stays null here, so this ParamInfo suits numeric value formats only;
            // ParamString with format 0 and parsing a non-numeric value both pass the type to
            // System.Enum, which throws on null.
            this.Name = name;
            this.InitValue = initValue;
            this.Begin = begin;
            this.End = end;
        }

        /// <summary>
        ///  이미지 파일이름의 파라메터명. _Level_2. 의 Level 부분. 4바이트 해쉬
        /// </summary>
        public int Hash
        {
            get
            {
                // The hash is computed once from Name and cached in _hash; since 0 means not yet
                // computed, a hash that comes out as 0 is recomputed on each read.
                if (_hash == 0)
                {
                    _hash = TORTEVIO.Hash.Act.Compute32(0, Name, 0, 0);
                }

                return _hash;
            }
        }

        public string ParamString(int index, int valueFormat)
        {
            // special type.
            if (valueFormat == 0)
            {
                // Format 0 writes the enum member name for index, so Name "State" with a ParamType
                // whose value 1 is named On gives "_State_On". An index with no named member gets
                // null from GetName, which Format prints as empty.
                return string.Format("_{0}_{1}", Name, System.Enum.GetName(ParamType, index));
            }

            // number type.
            string type = string.Empty;
            // Formats 1 to 6 become the zero-padding specifiers D1 to D6, so Name "Level", format
            // 2 and index 5 give "_Level_05"; any other format leaves an empty specifier and
            // prints the plain number, "_Level_5".
            switch (valueFormat)
            {
                case 1: { type = "D1"; break; }
                case 2: { type = "D2"; break; }
                case 3: { type = "D3"; break; }
                case 4: { type = "D4"; break; }
                case 5: { type = "D5"; break; }
                case 6: { type = "D6"; break; }
            }

            return string.Format("_{0}_{1}", Name, index.ToString(type));
        }
    }

    /// <summary>
    /// Key and sprite group strings kept together with their Hash32 values, which are built once in
    /// the constructor; the comparisons in this file use the hashes, not the strings.
    /// </summary>
    public struct RuntimeCore
    {
        private TORTEVIO.Hash.Hash32  _spriteGroupHash;
        private TORTEVIO.Hash.Hash32  _keyHash;
        private string _spriteGroup;
        private string _key;

        public RuntimeCore(string key,  string spriteGroup)
        {
            _spriteGroup = spriteGroup;
            _spriteGroupHash = new Hash32(spriteGroup);
            _key = key;
            _keyHash = new Hash32(key);
        }

        public TORTEVIO.Hash.Hash32  SpriteGroupHash
        {
            get {return _spriteGroupHash; }
        }

        public TORTEVIO.Hash.Hash32  KeyHash
        {
            get { return _keyHash; }
        }
        
        public string SpriteGroup
        {
            get { return _spriteGroup; }
        }

        public string Key
        {
            get { return _key; }
        }
    }

    /// <summary>
    ///  스프라이트 런타임때 사용하는 정보.
    /// </summary>
    public class SpriteRuntimeInfo : System.IEquatable<SpriteRuntimeInfo>, System.IComparable<SpriteRuntimeInfo>
    {
        /// <summary>
        ///  이미지 그룹 + key
        /// </summary>
        public RuntimeCore RuntimeCore;

        /// <summary>
        ///  커스터 마이징 파라메터 정보의 개수.
        /// </summary>
        public int _endParamType;
        /// <summary>
        /// -1 means the special-parameter count has not been computed yet; only ClearInfo sets it
        /// back, so the count should be read after all AddInfo calls.
        /// </summary>
        private int _specialParamTypeCount = -1;
        /// <summary>
        /// Fixed parameter slots filled in order by AddInfo, slot n by the (n+1)th call.
        /// </summary>
        public ParamInfo ParamInfo0;
        public ParamInfo ParamInfo1;
        public ParamInfo ParamInfo2;
        public ParamInfo ParamInfo3;
        public ParamInfo ParamInfo4;
        public ParamInfo ParamInfo5;

        /// <summary>
        ///  <para>ValueFormat의 값에 따라 enum으로 표시되는지 숫자로 표시되는지 결정.</para>
        /// <para>0 : enum, 1~6 숫자</para>
        /// </summary>
        public int ValueFormat0;
        /// <summary>
        /// Each ValueFormatN pairs with ParamInfoN and is written by the same AddInfo call.
        /// </summary>
        public int ValueFormat1;
        public int ValueFormat2;
        public int ValueFormat3;
        public int ValueFormat4;
        public int ValueFormat5;

        /// <summary>
        ///  파라메터 정보의 개수.
        /// </summary>
        public int EndParamType
        {
            get { return _endParamType; }
        }

        public int SpecialParamTypeCount
        {
            get
            {
                // Counts once the parameters among the first EndParamType whose IsSpecialType is
                // set; three parameters of which the first two are special give 2.
                if (_specialParamTypeCount == -1)
                {
                    _specialParamTypeCount = 0;

                    for (int i = 0; i < this.EndParamType; ++i)
                    {
                        ParamInfo paramInfo = this.GetParamInfo(i);

                        if (paramInfo.IsSpecialType)
                        {
                            _specialParamTypeCount++;
                        }
                    }
                }

                return _specialParamTypeCount;
            }
        }

        /// <summary>
        ///  paramInfo 반환.
        /// </summary>
        /// <returns></returns>
        public ParamInfo GetParamInfo(int index)
        {
            // Indexes outside 0 to 5 return null, as do slots not yet filled by AddInfo.
            switch (index)
            {
                case 0: { return ParamInfo0; }
                case 1: { return ParamInfo1; }
                case 2: { return ParamInfo2; }
                case 3: { return ParamInfo3; }
                case 4: { return ParamInfo4; }
                case 5: { return ParamInfo5; }
            }

            return null;
        }

        /// <summary>
        ///  valueFormat 반환.
        /// </summary>
        /// <returns></returns>
        public int GetValueFormat(int index)
        {
            // Out-of-range indexes return 0, which is the enum-name format.
            switch (index)
            {
                case 0: { return ValueFormat0; }
                case 1: { return ValueFormat1; }
                case 2: { return ValueFormat2; }
                case 3: { return ValueFormat3; }
                case 4: { return ValueFormat4; }
                case 5: { return ValueFormat5; }
            }

            return 0;
        }

        /// <summary>
        ///  이 SpriteRuntimeData가 가지고 있는 모든 데이터 이름을 반환.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<string> AllDatasName()
        {
            List<string> result = new List<string>();

            // With no special parameters the only name is the bare key.
            if (SpecialParamTypeCount == 0)
            {
                result.Add(this.RuntimeCore.Key);
            }
            else
            {
                // Only the first SpecialParamTypeCount slots are listed, so special parameters are
                // expected in the leading slots. Each parameter adds its own range of names to the
                // key, not combinations with the others: key "Btn", Name "State", format 1, Begin
                // 0 and End 2 give "Btn_State_0" and "Btn_State_1".
                for (int i = 0; i < SpecialParamTypeCount; ++i)
                {
                    var paramInfo = GetParamInfo(i);
                    int format = GetValueFormat(i);

                    for (int t = paramInfo.Begin; t < paramInfo.End; ++t)
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(this.RuntimeCore.Key);
                        sb.Append(paramInfo.ParamString(t, format));
                        result.Add(sb.ToString());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Empties all slots and the count so AddInfo starts again at slot 0, and makes
        /// SpecialParamTypeCount be recounted on its next read.
        /// </summary>
        public void ClearInfo()
        {
            _specialParamTypeCount = -1;
            this.RuntimeCore = new RuntimeCore(string.Empty,  string.Empty);
            _endParamType = 0;

            ParamInfo0 = null;
            ParamInfo1 = null;
            ParamInfo2 = null;
            ParamInfo3 = null;
            ParamInfo4 = null;
            ParamInfo5 = null;

            ValueFormat0 = 0;
            ValueFormat1 = 0;
            ValueFormat2 = 0;
            ValueFormat3 = 0;
            ValueFormat4 = 0;
            ValueFormat5 = 0;
        }

        /// <summary>
        ///  데이터 복사.
        /// </summary>
        /// <param name="other"></param>
        public void Assign(SpriteRuntimeInfo other)
        {
            // The ParamInfo objects are shared with other, not cloned, while RuntimeCore is
            // rebuilt from other's key and group, which recomputes both hashes.
            this._endParamType = other.EndParamType;
            this.RuntimeCore = new RuntimeCore(other.RuntimeCore.Key, other.RuntimeCore.SpriteGroup);
            this.ParamInfo0 = other.ParamInfo0;
            this.ParamInfo1 = other.ParamInfo1;
            this.ParamInfo2 = other.ParamInfo2;
            this.ParamInfo3 = other.ParamInfo3;
            this.ParamInfo4 = other.ParamInfo4;
            this.ParamInfo5 = other.ParamInfo5;

            this.ValueFormat0 = other.ValueFormat0;
            this.ValueFormat1 = other.ValueFormat1;
            this.ValueFormat2 = other.ValueFormat2;
            this.ValueFormat3 = other.ValueFormat3;
            this.ValueFormat4 = other.ValueFormat4;
            this.ValueFormat5 = other.ValueFormat5;
        }

        /// <summary>
        ///  파라메터 정보 붙이기.
        /// </summary>
        /// <param name="paramInfo"></param>
        /// <param name="valueFormat">0 = enum, 1~6 = easy number </param>
        public void AddInfo(ParamInfo paramInfo, int valueFormat)
        {
            // Each line writes only the slot whose index equals the current count, so the first
            // call fills slot 0 and the sixth fills slot 5. At most six parameters fit: a later
            // call changes no slot but still raises the count.
            ParamInfo0 = (_endParamType == 0) ? paramInfo : ParamInfo0;
            ParamInfo1 = (_endParamType == 1) ? paramInfo : ParamInfo1;
            ParamInfo2 = (_endParamType == 2) ? paramInfo : ParamInfo2;
            ParamInfo3 = (_endParamType == 3) ? paramInfo : ParamInfo3;
            ParamInfo4 = (_endParamType == 4) ? paramInfo : ParamInfo4;
            ParamInfo5 = (_endParamType == 5) ? paramInfo : ParamInfo5;

            this.ValueFormat0 = (_endParamType == 0) ? valueFormat : ValueFormat0;
            this.ValueFormat1 = (_endParamType == 1) ? valueFormat : ValueFormat1;
            this.ValueFormat2 = (_endParamType == 2) ? valueFormat : ValueFormat2;
            this.ValueFormat3 = (_endParamType == 3) ? valueFormat : ValueFormat3;
            this.ValueFormat4 = (_endParamType == 4) ? valueFormat : ValueFormat4;
            this.ValueFormat5 = (_endParamType == 5) ? valueFormat : ValueFormat5;

            _endParamType++;
        }

        /// <summary>
        /// Stricter than Equals: besides the key and group hashes it needs the same parameter count
        /// and the very same ParamInfo objects, compared by reference, in each used slot; value
        /// formats are not compared.
        /// </summary>
        public bool IsPerpectEqual(SpriteRuntimeInfo other)
        {
            if (this.RuntimeCore.SpriteGroupHash.Hash != other.RuntimeCore.SpriteGroupHash.Hash ||
                this.RuntimeCore.KeyHash.Hash != other.RuntimeCore.KeyHash.Hash ||
                this.EndParamType != other.EndParamType)
            {
                return false;
            }

            if (this.EndParamType >= 1)
            {
                if (this.ParamInfo0 != other.ParamInfo0)
                {
                    return false;
                }
            }

            if (this.EndParamType >= 2)
            {
                if (this.ParamInfo1 != other.ParamInfo1)
                {
                    return false;
                }
            }

            if (this.EndParamType >= 3)
            {
                if (this.ParamInfo2 != other.ParamInfo2)
                {
                    return false;
                }
            }

            if (this.EndParamType >= 4)
            {
                if (this.ParamInfo3 != other.ParamInfo3)
                {
                    return false;
                }
            }

            if (this.EndParamType >= 5)
            {
                if (this.ParamInfo4 != other.ParamInfo4)
                {
                    return false;
                }
            }

            if (this.EndParamType >= 6)
            {
                if (this.ParamInfo5 != other.ParamInfo5)
                {
                    return false;
                }
            }

            return true;
        }

        public bool Equals(SpriteRuntimeInfo other)
        {
            // Equality uses only the key and group hashes, so two infos with different parameters
            // still count as equal.
            return this.RuntimeCore.KeyHash.Hash == other.RuntimeCore.KeyHash.Hash && this.RuntimeCore.SpriteGroupHash.Hash == other.RuntimeCore.SpriteGroupHash.Hash;
        }

        public int CompareTo(SpriteRuntimeInfo other)
        {
            // Orders by key hash first and group hash second, which agrees with Equals: the result
            // is 0 exactly when both hashes match.
            int result = this.RuntimeCore.KeyHash.Hash.CompareTo(other.RuntimeCore.KeyHash.Hash);

            if (result == 0)
            {
                return this.RuntimeCore.SpriteGroupHash.Hash.CompareTo(other.RuntimeCore.SpriteGroupHash.Hash);
            }

            return result;
        }
    }


    /// <summary>
    ///  스프라이트 샘플링용 class. 모든 파라메터를 가지고 있다.
    /// </summary>
    public class SpriteRuntimeData : System.IEquatable<SpriteRuntimeData>
    {
        /// <summary>
        /// Filled lazily by the SpriteRuntimeInfo property or directly by SetData, and cleared by
        /// Reset.
        /// </summary>
        private SpriteRuntimeInfo _spriteRuntimeInfo;
        /// <summary>
        /// Parameter values by slot; -1 means unset, and ValidValueCount counts only the set values
        /// that come before the first unset one.
        /// </summary>
        private int _value0 = -1;
        private int _value1 = -1;
        private int _value2 = -1;
        private int _value3 = -1;
        private int _value4 = -1;
        private int _value5 = -1;

        /// <summary>
        ///  이 클래스가 사용해서 만들어내는 이미지파일 이름. 이 이름과 같은 이름 파일을 잦아냄.
        /// </summary>
        public string SpriteName = string.Empty;

        /// <summary>
        /// Group name used with SpriteName to look up the runtime info.
        /// </summary>
        public string Group = string.Empty;

        public SpriteRuntimeInfo SpriteRuntimeInfo
        {
            get
            {
                // Only a successful lookup is cached; after a failure the field stays null and the
                // lookup runs again on the next read.
                if (_spriteRuntimeInfo == null)
                {
                    TORTEVIO.R.T.FindResult findResult = Act.FindSpriteRuntimeInfo(this.SpriteName, this.Group);

                    if (findResult.Result == K.FindResult.Success)
                    {
                        _spriteRuntimeInfo = findResult.Data;
                    }
                }

                return _spriteRuntimeInfo;
            }
        }

        /// <summary>
        ///  SpriteRuntimeData의 Param 갯수와 정보 정보의 param갯수가 같은지 확인.
        /// </summary>
        /// <returns></returns>
        public bool HaveValidData()
        {
            if (this.SpriteRuntimeInfo == null)
            {
                return false;
            }

            // Valid only when every parameter slot the info declares has a value, counted as a
            // leading run: with two parameters, values 4 and -1 give a count of 1 and fail.
            if (this.SpriteRuntimeInfo.EndParamType != this.ValidValueCount())
            {
                return false;
            }

            return true;
        }

        public string SpriteNameByRuntimeData()
        {
            // An empty result doubles as the failure signal, which GetSprite relies on.
            if (HaveValidData() == false)
            {
                return string.Empty;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(this.SpriteRuntimeInfo.RuntimeCore.Key);

            // Appends one "_Name_Value" segment per parameter in slot order, the layout
            // GetValueFromSpriteName parses back. Key "Icon", Name "Level", format 2 and value 3
            // give "Icon_Level_03".
            for (int i = 0; i < this.SpriteRuntimeInfo.EndParamType; ++i)
            {

                ParamInfo info = this.SpriteRuntimeInfo.GetParamInfo(i);
                int valueFormat = this.SpriteRuntimeInfo.GetValueFormat(i);
                int gap = this.GetValue(i);

                string name = info.Name;
                string num = string.Empty;

                // Format 0 uses the enum member name from ParamType, and
                // Enum.ToObject(...).ToString() prints the number instead when the value has no
                // named member. Formats outside 1 to 6 leave num empty, which prints the plain
                // number.
                if (valueFormat != 0)
                {
                    switch (valueFormat)
                    {
                        case 1: { num = "D1"; break; }
                        case 2: { num = "D2"; break; }
                        case 3: { num = "D3"; break; }
                        case 4: { num = "D4"; break; }
                        case 5: { num = "D5"; break; }
                        case 6: { num = "D6"; break; }
                    }
                }

                // 스페셜 타입은 enum에 있는 이름을 사용해야한다.
                sb.AppendFormat("_{0}_{1}", name, (valueFormat == 0) ? System.Enum.ToObject(info.ParamType, gap).ToString() : gap.ToString(num));
            }

            return sb.ToString();
        }

        /// <summary>
        ///  spriteName의 스프라이트를 가져온다.
        /// </summary>
        /// <param name="sprites"></param>
        /// <returns></returns>
        public UnityEngine.Sprite GetSprite(UnityEngine.Sprite[] sprites)
        {
            string targetName = SpriteNameByRuntimeData();

            if (string.IsNullOrEmpty(targetName))
            {
                return null;
            }

            // Linear scan returning the first sprite whose name equals the built name exactly;
            // null when none matches.
            for (int i = 0; i < sprites.Length; ++i)
            {
                if (sprites[i].name == targetName)
                {
                    return sprites[i];
                }
            }

            return null;
        }

        /// <summary>
        ///  param 값 갖고오기.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public int GetValue(int index)
        {
            // Indexes outside 0 to 5 give -1, the same as an unset slot.
            switch (index)
            {
                case 0: { return this._value0; }
                case 1: { return this._value1; }
                case 2: { return this._value2; }
                case 3: { return this._value3; }
                case 4: { return this._value4; }
                case 5: { return this._value5; }
            }

            return -1;
        }

        /// <summary>
        ///  param 값 설정하기.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="rhs"></param>
        /// <returns></returns>
        public int SetValue(int index, int rhs)
        {
            // Out-of-range indexes are ignored; the return value is -1 in every case and carries
            // no result.
            switch (index)
            {
                case 0: { _value0 = rhs; break; }
                case 1: { _value1 = rhs; break; }
                case 2: { _value2 = rhs; break; }
                case 3: { _value3 = rhs; break; }
                case 4: { _value4 = rhs; break; }
                case 5: { _value5 = rhs; break; }
            }

            return -1;
        }

        /// <summary>
        ///  유효한 값들 중에서 몇개가 유효한지 체크
        /// </summary>
        /// <returns></returns>
        public int ValidValueCount()
        {
            // Stops at the first -1, so values 2, -1, 5 give 1 even though a later slot is set.
            if (this._value0 == -1)
            {
                return 0;
            }
            else if (this._value1 == -1)
            {
                return 1;
            }
            else if (this._value2 == -1)
            {
                return 2;
            }
            else if (this._value3 == -1)
            {
                return 3;
            }
            else if (this._value4 == -1)
            {
                return 4;
            }
            else if (this._value5 == -1)
            {
                return 5;
            }

            return 6;
        }

        /// <summary>
        ///  전부 디폴트 값으로 리셋.
        /// </summary>
        public void ResetValues()
        {
            // All slots go back to -1 first. Then each slot with a ParamInfo takes its InitValue,
            // which itself defaults to -1 and so leaves the slot unset unless a start value was
            // given.
            _value0 = -1;
            _value1 = -1;
            _value2 = -1;
            _value3 = -1;
            _value4 = -1;
            _value5 = -1;

            // Reading SpriteRuntimeInfo here may trigger the lookup by SpriteName and Group.
            if (this.SpriteRuntimeInfo != null)
            {
                _value0 = (this.SpriteRuntimeInfo.GetParamInfo(0) == null) ? -1 : this.SpriteRuntimeInfo.GetParamInfo(0).InitValue;
                _value1 = (this.SpriteRuntimeInfo.GetParamInfo(1) == null) ? -1 : this.SpriteRuntimeInfo.GetParamInfo(1).InitValue;
                _value2 = (this.SpriteRuntimeInfo.GetParamInfo(2) == null) ? -1 : this.SpriteRuntimeInfo.GetParamInfo(2).InitValue;
                _value3 = (this.SpriteRuntimeInfo.GetParamInfo(3) == null) ? -1 : this.SpriteRuntimeInfo.GetParamInfo(3).InitValue;
                _value4 = (this.SpriteRuntimeInfo.GetParamInfo(4) == null) ? -1 : this.SpriteRuntimeInfo.GetParamInfo(4).InitValue;
                _value5 = (this.SpriteRuntimeInfo.GetParamInfo(5) == null) ? -1 : this.SpriteRuntimeInfo.GetParamInfo(5).InitValue;
            }
        }

        private static int GetValueFromSpriteName(string spriteName, System.Type paramType, int index)
        {
            int beginPos = 0;
            int endPos = 0;
            // Each parameter takes two underscores, one before its name and one before its value,
            // so the value of parameter index follows underscore number (index+1)*2. In
            // "Icon_Level_03_State_On", index 0 reads after the 2nd underscore, giving "03", and
            // index 1 after the 4th, giving "On". This holds only when the key itself has no
            // underscore.
            int serachIndex = (index + 1) * 2;
            int serachCount = 0;

            // At most 100 underscores are scanned; if the wanted one is not reached, endPos stays
            // 0 and the method returns 0.
            for (int i = 0; i < 100; ++i)
            {
                int ifind = spriteName.IndexOf('_', beginPos);

                if (ifind == -1)
                {
                    break;
                }

                beginPos = (ifind + 1);
                serachCount++;
                if (serachCount == serachIndex)
                {
                    int first = spriteName.IndexOf('_', beginPos);
                    // The value runs to the next underscore or to the end of the name.
                    endPos = (first == -1 ? spriteName.Length : first);
                    break;
                }
            }

            // endPos > beginPos means the value text is non-empty, so findString has at least one
            // character for the digit test below.
            if (endPos > beginPos)
            {
                string findString = spriteName.Substring(beginPos, (endPos - beginPos));

                // 숫자로 시작하면 숫자임.
                if (findString[0] >= '0' && findString[0] <= '9')
                {
                    // Text starting with a digit is parsed as an int, so "03" gives 3; text that
                    // fails to parse, like "3a", gives 0.
                    int result;
                    bool _try = int.TryParse(findString, out result);
                    if (_try == false)
                    {
                        return 0;
                    }

                    return result;
                }
                else
                {
                    // Other text is taken as an enum member name of paramType; Enum.Parse throws
                    // for a name that is not defined, and the boxed enum is then converted to its
                    // int value.
                    System.Object enumVal = System.Enum.Parse(paramType, findString);
                    return (int)System.Convert.ChangeType(enumVal, typeof(int));          // 정수로 변환 가능함.
                }
            }

            // A missing value gives 0, not -1, so that slot still counts as set in
            // ValidValueCount.
            return 0;
        }

        private void SetValueByParamInfoData(System.Type type, int value)
        {
            // Finds the first parameter slot whose ParamType is exactly the given enum type and
            // stores the value there; if no slot has that type, nothing changes.
            int paramIndex = -1;

            for (int i = 0; i < this.SpriteRuntimeInfo.EndParamType; ++i)
            {
                ParamInfo paramInfo = this.SpriteRuntimeInfo.GetParamInfo(i);

                if (paramInfo.ParamType == type)
                {
                    paramIndex = i;
                    break;
                }
            }

            // find param.
            if (paramIndex != -1)
            {
                this.SetValue(paramIndex, value);
            }
        }

        public void SetValueByBtnSwap(TORTEVIO.R.K.BtnSwap rhs)
        {
            // Stores the BtnSwap value in whichever slot is typed BtnSwap, so callers need not
            // know the slot order.
            this.SetValueByParamInfoData(typeof(TORTEVIO.R.K.BtnSwap), (int)rhs);
        }

        public void SetValueByBtnSwapActiveState(TORTEVIO.R.K.BtnSwapActiveState rhs)
        {
            // Same lookup by type, for BtnSwapActiveState.
            this.SetValueByParamInfoData(typeof(TORTEVIO.R.K.BtnSwapActiveState), (int)rhs);
        }

        public void SetValueByActiveState(TORTEVIO.R.K.ActiveState rhs)
        {
            this.SetValueByParamInfoData(typeof(TORTEVIO.R.K.ActiveState), (int)rhs);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="spriteNameKeyHash"></param>
        /// <param name="group"></param>
        public void SetData(int spriteNameKeyHash, string group)
        {
            // Looks the info up directly by key hash and group hash instead of by name; SpriteName
            // is cleared, and the values start from each parameter's InitValue.
            this.SpriteName = string.Empty;
            this.Group = group;
            this._spriteRuntimeInfo = TORTEVIO.R.Act.FindSpriteRuntimeInfoByKey(spriteNameKeyHash, new Hash32(group).Hash);
            this.ResetValues();
        }

        /// <param name="spriteName"></param>
        /// <param name="group"></param>
        public void Reset(string spriteName, string group)
        {
            this.SpriteName = spriteName;
            this.Group = group;
            // The cache is cleared first, so the values are reset from the info for the new name.
            this._spriteRuntimeInfo = null;

            this.ResetValues();

            // After the reset, each parameter's value is parsed from the name at its slot
            // position, overwriting the InitValue; for a name like "Icon_Level_03", slot 0 becomes
            // 3.
            if (this.SpriteRuntimeInfo != null)
            {
                for (int i = 0; i < this.SpriteRuntimeInfo.EndParamType; ++i)
                {
                    ParamInfo paramInfo = this.SpriteRuntimeInfo.GetParamInfo(i);

                    int value = GetValueFromSpriteName(spriteName, paramInfo.ParamType, i);
                    this.SetValue(i, value);
                }
            }
        }

        public bool Equals(SpriteRuntimeData other)
        {
            // Two objects without runtime info are equal; one with and one without are not.
            if (this.SpriteRuntimeInfo == null)
            {
                return other.SpriteRuntimeInfo == null;
            }

            // Needs strictly equal infos, then the same number of leading set values and equal
            // values in each of those slots; values after the first -1 are not compared.
            if (other.SpriteRuntimeInfo != null && this.SpriteRuntimeInfo.IsPerpectEqual(other.SpriteRuntimeInfo))
            {
                int validCount = this.ValidValueCount();

                if (validCount != other.ValidValueCount())
                {
                    return false;
                }

                for (int i = 0; i < validCount; ++i)
                {
                    if (this.GetValue(i) != other.GetValue(i))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }
    }
}

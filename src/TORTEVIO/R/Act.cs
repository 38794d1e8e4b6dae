/*
 * Keeps a registry of parameter types and a static, sorted list of SpriteRuntimeInfo entries built
 * by parsing sprite names of the form key_type_value_type_value. ParseSpriteRuntimeInfo splits a
 * name and looks each type segment up through the singleton Instance, so Instance must be
 * resolvable before any parsing. RegisteOrUpdateSpriteRuntimeInfos parses a batch of sprites into
 * a reusable scratch pool and merges it into s_SpriteRuntimeInfos. It then re-sorts the list, and
 * the BinarySearch lookups depend on that sort. Groups are matched by hash and can be read back,
 * listed by name or removed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TORTEVIO.R.TSample;

namespace TORTEVIO.R {
    public sealed class Act : Act_AutoGen {
        public static Act _instance;

        /// <summary>
        /// Span of s_SpriteRuntimeInfos: start index and number of consecutive entries.
        /// </summary>
        public struct Range {
            public int Begin;
            public int Length;

            public Range(int begin, int length) {
                this.Begin = begin;
                this.Length = length;
            }
        }
        
        /**
         * @brief s_SpriteRuntimeInfos(AtlasToTableGenerator가 등록해준제).
         */
        private static List<SpriteRuntimeInfo> s_SpriteRuntimeInfos = new List<SpriteRuntimeInfo>();

        public static Act Instance {
            get {
                // Looked up only while the cache is null; if the lookup yields null, the next
                // access tries again.
                if (_instance == null) {
                    _instance = TORTEVIO.App.SIAct.FindSIImpl<Act>() as Act;
                }
                return _instance;
            }
        }
        public static List<SpriteRuntimeInfo> SpriteRuntimeInfos {
            get {
                return s_SpriteRuntimeInfos;
            }
        }

        /// <summary>
        /// Registers six parameter types; RegisteRType keeps the first of any duplicate name.
        /// </summary>
        public Act() {
            RegisteRType(new ParamInfo("ActiveState", typeof(K.ActiveState), Enum.ActiveState.Begin, Enum.ActiveState.End, 0));
            RegisteRType(new ParamInfo("BtnSwap", typeof(K.BtnSwap), Enum.BtnSwap.Begin, Enum.BtnSwap.End, 0));
            RegisteRType(new ParamInfo("BtnSwapActiveState", typeof(K.BtnSwapActiveState), Enum.BtnSwapActiveState.Begin, Enum.BtnSwapActiveState.End, 0));
            RegisteRType(new ParamInfo("Food", typeof(K.Food), Enum.Food.Begin, Enum.Food.End, 1));
            RegisteRType(new ParamInfo("MiniGame", typeof(K.MiniGame), Enum.MiniGame.Begin, Enum.MiniGame.End, 1));
            RegisteRType(new ParamInfo("Item", typeof(K.Item), Enum.Item.Begin, Enum.Item.End, 1));
        }

        /// <summary>
        /// Instance list despite its prefix; searched linearly by name, type or hash.
        /// </summary>
        public List<ParamInfo> s_List = new List<ParamInfo>();
        public void RegisteRType(ParamInfo info) {
            bool isExist = false;
            for (int i = 0; i < s_List.Count; ++i) {
                if (s_List[i].Name == info.Name) {
                    isExist = true;
                    break;
                }
            }
            if (isExist == false) {
                this.s_List.Add(info);
            }
        }
        /// <summary>
        /// Returns the name of the first entry with exactly this Type, or an empty string.
        /// </summary>
        private string ParamInfoTypeToTextInner(Type type) {
            for (int i = 0; i < this.s_List.Count; ++i) {
                if (this.s_List[i].ParamType == type) {
                    return this.s_List[i].Name;
                }
            }
            return string.Empty;
        }

        private ParamInfo FindParamInfoInner(string text, int begin, int count) {
            // Hashes only the [begin, begin+count) slice of text, so a segment inside a sprite
            // name is looked up in place; entries are compared by hash alone.
            TORTEVIO.Hash.Hash32 param = new Hash.Hash32(0, text, begin, count);
            for (int i = 0; i < this.s_List.Count; ++i) {
                if (param.Hash == this.s_List[i].Hash) {
                    return this.s_List[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the run of entries whose key hash equals detail.Hash; Range(0, 0) when the list is
        /// empty or nothing matches.
        /// </summary>
        public static Range FindeSpriteRuntimeInfosByKey(Hash.Hash32 detail) {
            if (s_SpriteRuntimeInfos.Count == 0) {
                return new Range(0, 0);
            }
            int right = s_SpriteRuntimeInfos.Count - 1;
            int left = 0;
            int mid;
            int targetIndex = -1;
            // Both ends are tested before the bisection starts.
            if (s_SpriteRuntimeInfos[0].RuntimeCore.KeyHash.Hash == detail.Hash) {
                targetIndex = 0;
            } else if (s_SpriteRuntimeInfos[right].RuntimeCore.KeyHash.Hash == detail.Hash) {
                targetIndex = right;
            } else {
                while (left <= right) {
                    mid = (right + left) / 2;
                    if (detail.Hash.CompareTo(s_SpriteRuntimeInfos[mid].RuntimeCore.KeyHash.Hash) == 0) {
                        targetIndex = mid;
                        break;
                    } else if (detail.Hash.CompareTo(s_SpriteRuntimeInfos[mid].RuntimeCore.KeyHash.Hash) > 0) {
                        right = mid - 1;
                    } else if (detail.Hash.CompareTo(s_SpriteRuntimeInfos[mid].RuntimeCore.KeyHash.Hash) < 0) {
                        left = mid + 1;
                    }
                }
            }

            if (targetIndex == -1) {
                return new Range(0, 0);
            }
            //left쪽 확인.
            for (int i = targetIndex - 1; i >= 0; --i) {
                // Walks left to the first entry of the equal run.
                if (s_SpriteRuntimeInfos[i].RuntimeCore.KeyHash.Hash == detail.Hash) {
                    targetIndex = i;
                } else {
                    break;
                }
            }
            //right쪽 확인.
            int rightIndex = targetIndex + 1;
            // Example: matches at indices 3, 4 and 5 with the search landing on 4: the left scan
            // moves targetIndex to 3, and the right scan adds 4 and 5 to the initial 1, giving
            // Range(3, 3).
            int rightCount = s_SpriteRuntimeInfos.Count;
            int result = 1;
            for (int i = rightIndex; i < rightCount; ++i) {
                //같으면
                if (s_SpriteRuntimeInfos[i].RuntimeCore.KeyHash.Hash == detail.Hash) {
                    ++result;
                } else {
                    break;
                }
            }
            return new Range(targetIndex, result);
        }

        /**
         * @brief 스프라이트 이름에 대한 형식.
         *        type_value(정수(1, 2, 3 ... )) 또는 type_string으로 해석한다. type에 대한 정보는 paraminfo에 등록되고 value는 runtimeinfos에 저장된다.
         *        1. type은 정수, 문자열로 해석한다.
                          정수(type="type", value=6에 해대나 값) : "type_6"
                          문자열(type="type", value="value"에 대한 내용) : "type_value"
         */
        public static bool ParseSpriteRuntimeInfo(string spriteName, string spriteGroup, ref TORTEVIO.R.TSample.SpriteRuntimeInfo info) {
            //resource name은 확실히 있다.
            int first = spriteName.IndexOf('_');
            // Without any '_' the whole name is the key.
            first = first == -1 ? spriteName.Length : first;
            // The key segment and the group together form RuntimeCore.
            info.RuntimeCore = new RuntimeCore(spriteName.Substring(0, first), spriteGroup);
            // A bare key is valid and carries no type/value pairs.
            if (first == spriteName.Length) {
                return true;
            }
            // Caps the number of type/value pairs read from one name at 100.
            const int MaxLoopCount = 100;
            //처리할 데이터가 있다면...
            for (int i = 0; i < MaxLoopCount; ++i) {
                int start = first + 1;
                // Each pair needs an underscore after its type, so a name ending in a type with no
                // value fails here.
                var second = spriteName.IndexOf('_', start);
                if (second == -1) {
                    Debug.LogErrorFormat("{0}은 잘못된 형식의 스프라이트 이름이다.", spriteName);
                    return false;
                }
                int end = second + 1;
                var third = spriteName.IndexOf('_', end);
                // The value runs to the next '_' or the end of the name.
                third = third == -1 ? spriteName.Length : third;
                // Example: for "icon_Food_12" the key is "icon", the type slice starts at 5 with
                // length 4 ("Food"), and the value spans 10 to 12.
                ParamInfo paramInfo = FindParamInfo(spriteName, start, second - start);
                if (paramInfo == null) {
                    Debug.LogErrorFormat("{0}의 타입 {1}은 ParamInfos에 등록되지 않았다", spriteName, spriteName.Substring(start, second - start));
                    return false;
                }
                short valueFormat = 0;
                // A value starting with a digit records its length as valueFormat, e.g. 2 for
                // "12"; a non-numeric value gives 0 and is rejected only when the registered
                // ParamType is null.
                if (spriteName[end] >= '0' && spriteName[end] <= '9') {
                    valueFormat = (short)(third - end);
                } else if (paramInfo.ParamType == null) {
                    Debug.LogErrorFormat("{0}의 타입 {1}은 IntParamInfo이므로 value format은 숫자여야 한다.", spriteName, paramInfo.Name);
                    return false;
                }
                info.AddInfo(paramInfo, valueFormat);
                // Stops at the end of the name; otherwise the next pair starts after this value's
                // underscore.
                if (third == spriteName.Length) {
                    break;
                }
                first = third;
            }
            return true;
        }

        public static ParamInfo FindParamInfo(string text) {
            return FindParamInfo(text, 0, text.Length);
        }
        public static ParamInfo FindParamInfo(string text, int begin, int count) {
            // Goes through Instance, so static parsing finds or creates the singleton.
            return Instance.FindParamInfoInner(text, begin, count);
        }

        public static string ParamInfoTypeToText(Type type) {
            return Instance.ParamInfoTypeToTextInner(type);
        }

        /// <summary>
        /// Count of valid entries at the front of the pool; entries past it are stale and get
        /// reused.
        /// </summary>
        private static int s_TempUseCount = 0;
        private static List<SpriteRuntimeInfo> s_TempSpriteRuntimeInfosForCompute = new List<SpriteRuntimeInfo>();
        /// <summary>
        /// Shared scratch object, overwritten by both AddTempSpriteRuntimeInfo and
        /// FindSpriteRuntimeInfo.
        /// </summary>
        private static SpriteRuntimeInfo s_TempSpriteRuntimeInfo = new SpriteRuntimeInfo();
        private static void AddTempSpriteRuntimeInfo(UnityEngine.Sprite sprite, string spriteGroup) {
            s_TempSpriteRuntimeInfo.ClearInfo();
            bool success = ParseSpriteRuntimeInfo(sprite.name, spriteGroup, ref s_TempSpriteRuntimeInfo);
            if (success == false) {
                return;
            }
            // Within one batch the first sprite with a given key wins; later ones are dropped,
            // with an error if their parsed format differs.
            for (int i = 0; i < s_TempUseCount; ++i) {
                if (s_TempSpriteRuntimeInfosForCompute[i].RuntimeCore.KeyHash.Hash == s_TempSpriteRuntimeInfo.RuntimeCore.KeyHash.Hash) {
                    if (s_TempSpriteRuntimeInfosForCompute[i].IsPerpectEqual(s_TempSpriteRuntimeInfo) == false) {
                        Debug.LogErrorFormat("{0}은 기존 포멧의 Sprite runtime info 형식과 다른다.", sprite.name);
                    }
                    return;
                }
            }
            // Grows the pool only when every slot is in use.
            if (s_TempSpriteRuntimeInfosForCompute.Count <= s_TempUseCount) {
                s_TempSpriteRuntimeInfosForCompute.Add(new SpriteRuntimeInfo());
            }
            // Slots can be null because the merge step nulls entries it has consumed.
            if (s_TempSpriteRuntimeInfosForCompute[s_TempUseCount] == null) {
                s_TempSpriteRuntimeInfosForCompute[s_TempUseCount] = new SpriteRuntimeInfo();
            }
            // Copies into the pool slot, so the scratch object can be reused for the next sprite.
            s_TempSpriteRuntimeInfosForCompute[s_TempUseCount].Assign(s_TempSpriteRuntimeInfo);
            ++s_TempUseCount;
        }

        public static List<string> AllSpriteNameAtGroup(Hash.Hash32 spriteGroup) {
            List<string> output = new List<string>();
            List<SpriteRuntimeInfo> group = new List<SpriteRuntimeInfo>();
            for (int i = 0; i < s_SpriteRuntimeInfos.Count; ++i) {
                var info = s_SpriteRuntimeInfos[i];
                if (info.RuntimeCore.SpriteGroupHash.Hash == spriteGroup.Hash) {
                    // Keeps only the first entry per key hash, so each key contributes its names
                    // once.
                    var findItem = group.Find(v => {
                        return v.RuntimeCore.KeyHash.Hash == info.RuntimeCore.KeyHash.Hash;
                    });
                    if (findItem == null) {
                        group.Add(info);
                    }
                }
            }

            for (int i = 0; i < group.Count; ++i) {
                var item = group[i];
                output.AddRange(item.AllDatasName());
            }
            return output;
        }

        public static List<SpriteRuntimeInfo> GetGroupRuntionInfos(Hash.Hash32 spriteGroup) {
            List<SpriteRuntimeInfo> gropuInfos = new List<SpriteRuntimeInfo>();
            for (int i = 0; i < s_SpriteRuntimeInfos.Count; ++i) {
                var info = s_SpriteRuntimeInfos[i];
                if (info.RuntimeCore.SpriteGroupHash.Hash == spriteGroup.Hash) {
                    gropuInfos.Add(info);
                }
            }
            //sort.
            gropuInfos.Sort((x, y) => {
                // Orders by Key string with nulls first, independent of the main list's order.
                if (x == null && y == null) { return 0; }
                if (x == null) { return -1; }
                if (y == null) { return 1; }
                return x.RuntimeCore.Key.CompareTo(y.RuntimeCore.Key);
            });
            return gropuInfos;
        }

        /// <summary>
        /// grop에 해당하는 정보를 모두 삭제한다.
        /// </summary>
        /// <param name="spriteGroup"></param>
        public static void RemoveGroupRuntimeInfo(Hash.Hash32 spriteGroup) {
            // Matches are nulled and then removed in one RemoveAll pass, and the list is re-sorted
            // with the default comparer that BinarySearch relies on.
            for (int i = 0; i < s_SpriteRuntimeInfos.Count; ++i) {
                var info = s_SpriteRuntimeInfos[i];
                if (info.RuntimeCore.SpriteGroupHash.Hash == spriteGroup.Hash) {
                    s_SpriteRuntimeInfos[i] = null;
                }
            }
            s_SpriteRuntimeInfos.RemoveAll((v) => { return v == null; });
            s_SpriteRuntimeInfos.Sort();
        }

        public static void RegisteOrUpdateSpriteRuntimeInfos(UnityEngine.Sprite[] sprites, string spriteGroup) {
            // Resets the pool so only this batch counts.
            s_TempUseCount = 0;
            //compute
            for (int i = 0; i < sprites.Length; ++i) {
                AddTempSpriteRuntimeInfo(sprites[i], spriteGroup);
            }
            //if exit in current, update to new one.
            for (int i = 0; i < s_TempUseCount; ++i) {
                var info = s_TempSpriteRuntimeInfosForCompute[i];
                // Uses SpriteRuntimeInfo's default comparison, which needs the list sorted as the
                // final Sort leaves it.
                int findIndex = s_SpriteRuntimeInfos.BinarySearch(info);
                if (findIndex >= 0 && findIndex <= s_SpriteRuntimeInfos.Count) {
                    s_SpriteRuntimeInfos[findIndex].Assign(info);
                    // Marks the entry as merged so the next loop does not add it again.
                    s_TempSpriteRuntimeInfosForCompute[i] = null;
                }
            }
            //if not exit in new , add to current.
            for (int i = 0; i < s_TempUseCount; ++i) {
                if (s_TempSpriteRuntimeInfosForCompute[i] != null) {
                    // Adds a fresh copy rather than the pooled object, which the next batch
                    // reuses.
                    s_SpriteRuntimeInfos.Add(new SpriteRuntimeInfo());
                    s_SpriteRuntimeInfos[s_SpriteRuntimeInfos.Count - 1].Assign(s_TempSpriteRuntimeInfosForCompute[i]);
                }
            }
            //remove null
            s_SpriteRuntimeInfos.RemoveAll((v) => { return v == null; });
            //sort it by key
            s_SpriteRuntimeInfos.Sort();
        }

        /// <summary>
        /// Linear scan that needs both key hash and group hash to match; null when none do.
        /// </summary>
        public static SpriteRuntimeInfo FindSpriteRuntimeInfoByKey(int spriteNameKeyHash, int spriteGroupHash) {
            for (int i = 0; i < s_SpriteRuntimeInfos.Count; ++i) {
                var spriteRuntimeInfo = s_SpriteRuntimeInfos[i];
                if (spriteRuntimeInfo.RuntimeCore.KeyHash.Hash == spriteNameKeyHash) {
                    if (spriteRuntimeInfo.RuntimeCore.SpriteGroupHash.Hash == spriteGroupHash) {
                        return spriteRuntimeInfo;
                    }
                }
            }
            return null;
        }

        public static TORTEVIO.R.T.FindResult FindSpriteRuntimeInfo(string spriteName, string spriteGroup) {
            TORTEVIO.R.T.FindResult result = new TORTEVIO.R.T.FindResult();
            // Starts as Success with no data; only failures change the status.
            result.SetData(null);
            result.SetResult(K.FindResult.Success);
            s_TempSpriteRuntimeInfo.ClearInfo();
            bool success = ParseSpriteRuntimeInfo(spriteName, spriteGroup, ref s_TempSpriteRuntimeInfo);
            if (success) {
                // Matched by the default comparison on the parsed info, the same one the merge in
                // RegisteOrUpdateSpriteRuntimeInfos uses.
                int index = s_SpriteRuntimeInfos.BinarySearch(s_TempSpriteRuntimeInfo);
                if (index >= 0 && index < s_SpriteRuntimeInfos.Count) {
                    result.SetData(s_SpriteRuntimeInfos[index]);
                } else {
                    result.SetResult(K.FindResult.Faild_CanTFindRuntimInfo);
                }
            } else {
                // Unparsable names report a format failure rather than a missing entry.
                result.SetResult(K.FindResult.Faild_InvalieSpriteFormat);
            }
            return result;
        }
    }
}

/*
 * Loads one language's strings from a JSON resource into gData's string arrays, using reflection
 * so each field name is a JSON key. Reset also builds a table indexed by main type and sub-enum
 * position. StaticInit picks the language and forces a load. The Text overloads map an enum value
 * to an index and return the string, or a fixed Korean diagnostic message when the data or index
 * is out of reach.
 */
using UnityEngine;

namespace R
{
    public sealed class Lang
    {
        /// <summary>
        /// Must be non-null before Reset runs, since Reset reads its type; StaticInit creates it.
        /// </summary>
        public static Data gData = null;

        /// <summary>
        /// First index is a T.Id.MainType value, second the position of a name in the sub-type
        /// enum, third the string index; entries for skipped main types stay null.
        /// </summary>
        public static string[][][] SubTypeWithIndexToLangData;
        
        public static TORTEVIO.Option.SupportLanguge _supportLanguge;
        public static bool Reset(TORTEVIO.Option.SupportLanguge supportLang, bool    forceReset = false)
        {
            // Returns false without touching the data when the language is unchanged and no reload
            // is forced.
            if (forceReset == false && _supportLanguge == supportLang)
            { return false; }

            _supportLanguge = supportLang;

            string path = "Language/" + supportLang + "/Lang";
            TextAsset fileData = Resources.Load(path) as TextAsset;

            // The parsed root is read as a map from gData field names to objects, each mapping
            // array field names to JSON arrays.
            var jsonRoot = LutieClickerCodeGenerator.SJSON.Load(fileData.bytes);

            System.Type dataType = gData.GetType();
            System.Reflection.FieldInfo[] childrenType = dataType.GetFields();
            int childrenTypeCount = childrenType.Length;
            for(int i = 0; i < childrenTypeCount; ++i)
            {
                System.Type enumSubType = childrenType[i].FieldType;
                
                var jsonChildRoot = jsonRoot[childrenType[i].Name] as System.Collections.Hashtable;

                // A fresh instance replaces the previous one, so arrays from the last language are
                // discarded rather than merged.
                childrenType[i].SetValue(gData, System.Activator.CreateInstance(enumSubType));
                var childrenTypeValue = childrenType[i].GetValue(gData);
                System.Reflection.FieldInfo[] childrenSubType = enumSubType.GetFields();
                int childrenSubTypeCount = childrenSubType.Length;
                for (int j = 0; j < childrenSubTypeCount; ++j)
                {
                    System.Collections.ArrayList jsonData = jsonChildRoot[childrenSubType[j].Name] as System.Collections.ArrayList;
                    // ToArray(typeof(string)) keeps JSON order, so the n-th string answers index
                    // n; a non-string element makes it throw InvalidCastException.
                    System.Array orderedChildrenArray = jsonData.ToArray(typeof(string));
                    childrenSubType[j].SetValue(childrenTypeValue, orderedChildrenArray);
                }
            }

            // Sized by MaxSize_NotIndex so any MainType value can index it directly; only
            // qualifying types are filled below.
            SubTypeWithIndexToLangData = new string[(int)T.Id.MainType.MaxSize_NotIndex][][];
            var exceptTopCategoryRange = Utl.Common.EnumRange<T.Id.MainType>();
            for (int i = exceptTopCategoryRange.Begin; i < exceptTopCategoryRange.End; ++i)
            {
                var standType = (T.Id.MainType)i;

                T.Id.Property langProperty = Api.Id.GetProperty(standType);
                if (langProperty == null)
                { continue; }
                // Only main types whose property category is Lang or LangDetail get a table.
                if (langProperty.Category != T.Id.Category.Lang && langProperty.Category != T.Id.Category.LangDetail)
                { continue; }
             
                System.Type subType = Api.Id.MainTypeToSubType(standType);
                System.Array subIndexKeys = System.Enum.GetValues(subType);
                // GetValues and GetNames list members in the same order, sorted by underlying
                // value, so position j pairs a key with its name.
                string[] subIndexNames = System.Enum.GetNames(subType);

                // The gData field must carry the exact name of the main type, e.g. the
                // LangMiniGame field for MainType.LangMiniGame.
                System.Reflection.FieldInfo standTypeField = gData.GetType().GetField(standType.ToString(), System.Reflection.BindingFlags.Instance 
                                                                                                          | System.Reflection.BindingFlags.Public);
                if (standTypeField == null)
                { continue; }

                object standTypeValue = standTypeField.GetValue(gData);

                SubTypeWithIndexToLangData[(int)standType] = new string[subIndexKeys.Length][];
                for (int j = 0; j < subIndexKeys.Length; ++j)
                {
                    string subIndexName = subIndexNames[j];
                    System.Reflection.FieldInfo rootTypeField = standTypeValue.GetType().GetField(subIndexName, System.Reflection.BindingFlags.Instance
                                                                                                              | System.Reflection.BindingFlags.Public);

                    if (rootTypeField == null)
                    { continue; }

                    // Stores the same array object Data holds, so both views share it; an enum
                    // name with no matching field leaves slot j null.
                    SubTypeWithIndexToLangData[(int)standType][j] = rootTypeField.GetValue(standTypeValue) as string[];
                }
            }
            return true;
        }

        public static void StaticInit()
        {
            gData = new Data();
            // Reads the disk key LocalDisk saves its options under, since SceneStarter calls this
            // before LocalDisk is created.
            string diskKey = Casting.TypeToDiskKey(typeof(S.LocalDisk));
            string jsonFormat = Api.Disk.GetString(diskKey, string.Empty);
            TORTEVIO.Option.SupportLanguge lang;
            if (string.IsNullOrEmpty(jsonFormat))
            {
                lang = S.LocalDisk.DefaultSystemLanguage();
            }
            else
            {
                T.Ld.Option option = new T.Ld.Option();
                option = TORTEVIO.Json.F.ToObject<T.Ld.Option>(jsonFormat);
                lang = option.SupportLanguge;
            }
            // Forced because _supportLanguge starts at its enum default, which may equal lang and
            // would otherwise make Reset skip the load.
            Reset(lang, true);
        }

        /// <summary>
        /// Returns a fixed Korean message instead of throwing, so callers always receive a string.
        /// </summary>
        private static string Text(string[] container, int index)
        {
            if (container == null)
            { return "Lang 초기화 안됨"; }

            if (index < 0 || index >= container.Length)
            { return "Lang의 index가 경계 범위를 넘었다."; }

            return container[index];
        }

        private static int TextLength(string[] container)
        {
            if (container == null)
            { return 0; }

            return container.Length;
        }

        private static string Text(string[][] containerRoot, int containerIndex, int index)
        {
            if (containerRoot == null)
            { return "containerRoot가 없다"; }

            if (containerIndex < 0 || containerIndex >= containerRoot.Length)
            { return "containerIndex가 경계 범위를 없다"; }

            return Text(containerRoot[containerIndex], index);
        }
        /// <summary>
        /// Returns 0 for a null root or an out-of-range outer index, the same as for a null inner
        /// array.
        /// </summary>
        private static int TextLength(string[][] containerRoot, int containerIndex)
        {
            if (containerRoot == null)
            { return 0; }

            if (containerIndex < 0 || containerIndex >= containerRoot.Length)
            { return 0; }

            return TextLength(containerRoot[containerIndex]);
        }

        public static string Text(T.Lang.UI.Common value)
        {
            // Only the remainder by 1000 is the index: a value of 1003 reads Common[3]. Like the
            // other UI overloads it dereferences gData.LangUI, so it needs a completed Reset.
            return Text(gData.LangUI.Common, ((int)value) % 1000);
        }

        public static string Text(T.Lang.UI.CheckNickName value)
        {
            return Text(gData.LangUI.CheckNickName, ((int)value));
        }

        public static string Text(T.Lang.UI.AlertMessage value)
        {
            return Text(gData.LangUI.AlertMessage, ((int)value));
        }

        public static string Text(T.Lang.UI.LoadingPanel value)
        {
            return Text(gData.LangUI.LoadingPanel, ((int)value));
        }

        public static string Text(T.Lang.UI.NicknameWindow value)
        {
            return Text(gData.LangUI.NicknameWindow, ((int)value));
        }

        public static string Text(T.Lang.UI.SelectCountryWindow value)
        {
            return Text(gData.LangUI.SelectCountryWindow, ((int)value));
        }

        public static string Text(T.Lang.UI.MainPage value)
        {
            return Text(gData.LangUI.MainPage, ((int)value));
        }
        public static string Text(T.Lang.UI.SelectGame value)
        {
            return Text(gData.LangUI.SelectGame, ((int)value));
        }

        public static string Text(T.Lang.UI.PauseWindow value)
        {
            return Text(gData.LangUI.PauseWindow, ((int)value));
        }

        public static string Text(T.Lang.UI.OptionWindow value)
        {
            return Text(gData.LangUI.OptionWindow, ((int)value));
        }

        public static string Text(T.Lang.UI.ResultGame value)
        {
            return Text(gData.LangUI.ResultGame, ((int)value));
        }
        public static string Text(T.Lang.UI.RankingPage value)
        {
            return Text(gData.LangUI.RankingPage, ((int)value));
        }
        public static string Text(T.Lang.UI.PopupWindow value)
        {
            return Text(gData.LangUI.PopupWindow, ((int)value));
        }
        public static string Text(T.Lang.UI.GameView value)
        {
            return Text(gData.LangUI.GameView, ((int)value));
        }

        public static string Text(T.Lang.UI.SelectLogin value)
        {
            return Text(gData.LangUI.SelectLogin, ((int)value));
        }

        public static string Text(T.Lang.UI.ExplainGame value)
        {
            return Text(gData.LangUI.ExplainGame, ((int)value));
        }


        // subEnum 사용
        public static string Text(T.SubId.LangMiniGame value, int index)
        {
            // Indexes by (int)value, which matches the GetNames position Reset used only while the
            // enum values run 0, 1, 2 without gaps; index then picks the string inside that array.
            return Text(SubTypeWithIndexToLangData[(int)T.Id.MainType.LangMiniGame], (int)value, index);
        }

        /// <summary>
        /// Field names are the lookup keys for both the JSON and SubTypeWithIndexToLangData, so
        /// renaming a field needs the matching JSON key or enum name renamed too.
        /// </summary>
        public sealed class Data
        {
            public sealed class UIData
            {
                public string[] Common = null;
                public string[] CheckNickName = null;
                public string[] AlertMessage = null;
                public string[] LoadingPanel = null;
                public string[] NicknameWindow = null;
                public string[] SelectCountryWindow = null;
                public string[] MainPage = null;
                public string[] SelectGame = null;
                public string[] PauseWindow = null;
                public string[] OptionWindow = null;
                public string[] ResultGame = null;
                public string[] RankingPage = null;
                public string[] PopupWindow = null;
                public string[] GameView = null;
                public string[] SelectLogin = null;
                public string[] ExplainGame = null;
                
            }
            /// <summary>
            /// Null until Reset assigns a new UIData, so the UI Text overloads throw
            /// NullReferenceException before the first load.
            /// </summary>
            public UIData LangUI;


            public sealed class MiniGameData
            {
                public string[] Name = null;
                public string[] Explain = null;
                public string[] HowToPlay = null;
            }
            public MiniGameData LangMiniGame;
        }
    }
}

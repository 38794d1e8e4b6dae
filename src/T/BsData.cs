/*
 * Static registry for the user data blocks: it holds one instance per Ud kind in an array indexed
 * by IBsData.Kind, exposes the same objects as public fields, and maps each concrete type to
 * delegates for JSON loading and validation. Data comes in from disk through SetUserDataFromDisk
 * into the registered instances and goes out through SaveAtDisk, each block under a key derived
 * from its runtime type. Slots outside the six Ud kinds stay null until Set fills them.
 */
using T.Data;
using UnityEngine;

namespace T
{
    public sealed class BsData
    {
        //===================================================================
        // 데이터 정의
        //===================================================================
        public static PlayerData PlayerValue = new PlayerData();
        public static LocalMineList MineValue = new LocalMineList();
        public static LocalCatchList CatchValue = new LocalCatchList();
        public static LocalRunnerList RunnerValue = new LocalRunnerList();
        public static LocalStarList StarValue = new LocalStarList();
        public static LocalHouseList HouseValue = new LocalHouseList();


        //===================================================================
        // 공용
        //===================================================================
        private static IBsData[] _bsDatas = new IBsData[(int)IBsData.Kind.End];
        /// <summary>
        /// Lookup table searched by GetInfo; a type missing here has no loader or validator, so
        /// SetUserDataFromDisk and VaildCheck cannot handle it.
        /// </summary>
        private static TypeToBsDataInfo[] _typeToBsDataInfos = new TypeToBsDataInfo[]
        {
            TypeToBsDataInfo.MakeData<PlayerData>(),
            TypeToBsDataInfo.MakeData<LocalMineList>(),
            TypeToBsDataInfo.MakeData<LocalCatchList>(),
            TypeToBsDataInfo.MakeData<LocalRunnerList>(),
            TypeToBsDataInfo.MakeData<LocalStarList>(),
            TypeToBsDataInfo.MakeData<LocalHouseList>(),
        };


        static BsData()
        {
            // The field initializers run first, but this call replaces every field with a fresh
            // instance, and only then are the slots filled, so at this point slots and fields
            // refer to the same objects.
            CreateDefaultBsUdData();

            _bsDatas[(int)IBsData.Kind.Ud_PlayerData] = PlayerValue;
            _bsDatas[(int)IBsData.Kind.Ud_LocalMine] = MineValue;
            _bsDatas[(int)IBsData.Kind.Ud_LocalCatch] = CatchValue;
            _bsDatas[(int)IBsData.Kind.Ud_LocalRunner] = RunnerValue;
            _bsDatas[(int)IBsData.Kind.Ud_LocalStar] = StarValue;
            _bsDatas[(int)IBsData.Kind.Ud_LocalHouse] = HouseValue;
        }


        //===================================================================
        // 정적 :: 생성
        //===================================================================
        public static void CreateDefaultBsUdData(string userId, ref PlayerData playerData, ref LocalMineList mineList, ref LocalCatchList catchList, ref LocalRunnerList runnerList, ref LocalStarList starList, ref LocalHouseList houseList)
        {
            playerData = new PlayerData();
            playerData.UserId = userId;

            mineList = new LocalMineList();
            catchList = new LocalCatchList();
            runnerList = new LocalRunnerList();
            starList = new LocalStarList();
            houseList = new LocalHouseList();
        }

        public static void CreateDefaultBsUdData()
        {
            // Rebinds the six public fields through ref to new empty instances with an empty
            // UserId; the _bsDatas slots are not touched by this call.
            CreateDefaultBsUdData(string.Empty, ref PlayerValue, ref MineValue, ref CatchValue, ref RunnerValue, ref StarValue, ref HouseValue);
        }


        //===================================================================
        // 정보 획득
        //===================================================================
        public static TypeToBsDataInfo GetInfo(IBsData instance)
        {
            // Matches by exact runtime type, so a subclass of a listed type, an unlisted type or
            // null all yield null.
            if (instance == null)
            {
                return null;
            }

            var instanceType = instance.GetType();
            for (int i = 0; i < _typeToBsDataInfos.Length; ++i)
            {
                var info = _typeToBsDataInfos[i];
                if (info == null)
                {
                    continue;
                }

                if (info.Type == instanceType)
                {
                    return info;
                }
            }

            return null;
        }


        //===================================================================
        // 공용 데이터 다루기
        //===================================================================
        public static IBsData Get(IBsData.Kind kind)
        {
            // There is no range check: kind must be below End, and kinds other than the six Ud
            // ones return null unless Set has filled them.
            return _bsDatas[(int)kind];
        }

        public static void SaveAtDisk(IBsData.Kind kind)
        {
            var data = Get(kind);
            // The slot must be filled; the JSON text is stored under a key built from the
            // instance's runtime type.
            var jsonText = TORTEVIO.Json.F.ToJson(data);
            Api.Disk.SetString(Casting.TypeToDiskKey(data.GetType()), jsonText);
        }

        /// <summary>
        /// Loads every user data kind (Ud_Min to Ud_End exclusive) that was saved on disk into its
        /// slot's instance. Returns false when one or more kinds had nothing saved.
        /// </summary>
        public static bool SetUserDataFromDisk()
        {
            bool isAllLoaded = true;
            for (int i = (int)IBsData.Kind.Ud_Min + 1; i < (int)IBsData.Kind.Ud_End; ++i)
            {
                var data = Get((IBsData.Kind)i);
                // A missing key reads back as the empty default and counts as not loaded; the loop
                // still goes on to the remaining kinds.
                var jsonText = Api.Disk.GetString(Casting.TypeToDiskKey(data.GetType()), string.Empty);
                if (string.IsNullOrEmpty(jsonText))
                {
                    isAllLoaded = false;
                    continue;
                }

                // Loading goes through Assign on the existing instance instead of replacing the
                // slot, so the public fields keep referring to the loaded object.
                GetInfo(data).SetByJsonText(data, jsonText);
            }
            return isAllLoaded;
        }

        public static void DeleteAtDisk(IBsData.Kind kind)
        {
            var data = Get(kind);
            if (data == null)
            {
                return;
            }

            Api.Disk.DeleteKey(Casting.TypeToDiskKey(data.GetType()));
        }

        public static void Set(IBsData.Kind kind, IBsData rhs)
        {
            // Only the slot changes; the matching public field keeps its earlier instance.
            _bsDatas[(int)kind] = rhs;
        }

        public static ValidTypes.Result VaildCheck(IBsData bsData)
        {
            if (bsData == null)
            {
                // Each failure is reported as a Result built from a message string rather than as
                // an exception.
                return new ValidTypes.Result("bs data == null");
            }

            var info = GetInfo(bsData);
            if (info == null)
            {
                return new ValidTypes.Result("bs data == null(데이터 변환 시)");
            }

            return info.VaildCheckHelper(bsData);
        }
    }


    /// <summary>
    /// Per-type bundle of delegates built by MakeData; each delegate closes over its info and the
    /// type argument.
    /// </summary>
    public sealed class TypeToBsDataInfo
    {
        public System.Type Type;
        public string FileName;
        public JsonDataSet SetByJsonText;
        public VaildCheckHelper VaildCheckHelper;
        public MakeJsonDataByJson MakeJsonDataByJson;


        private TypeToBsDataInfo()
        { }

        public static TypeToBsDataInfo MakeData<Ty>() where Ty : IBsData
        {
            var info = new TypeToBsDataInfo();
            info.Type = typeof(Ty);
            // Turns JSON text into a new Ty through TORTEVIO.Json.F.
            info.MakeJsonDataByJson = (string jsonFormat) =>
            {
                return TORTEVIO.Json.F.ToObject<Ty>(jsonFormat);
            };
            info.SetByJsonText = (IBsData udRaw, string jsonFormat) =>
            {
                // The target must be a Ty: the text is parsed into a temporary Ty whose values are
                // copied in with Assign, leaving the target object itself in place.
                var ud = udRaw as Ty;
                var js = info.MakeJsonDataByJson(jsonFormat);
                ud.Assign(js);
            };
            info.VaildCheckHelper = (IBsData checkInstanceRaw) =>
            {
                // Validation is handed to ValidChecker with the type's short name as the label.
                var checkInstance = checkInstanceRaw as Ty;
                return ValidChecker.Check<Ty>(checkInstance, info.Type.Name);
            };
            return info;
        }
    }
}

/*
 * Records a sequence of typed values per group index into reusable lists that this class only
 * grows and never clears. Each AddExternCall overload writes its value into the list for its type
 * and appends a FromGroupDataInfo naming that type and the value's position there, so the data
 * infos keep the call order across all types. AddFromGroupHeader appends to one group's header
 * list a kind code plus the position the next data info will take. Each list is tracked by its own
 * counter rather than its Count, and Reset zeroes the counters so the next round overwrites the
 * old slots.
 */
using System;
using System.Collections.Generic;

namespace TORTEVIO.UI
{
    public class FromGroup
    {
        /// <summary>
        /// Per-group count of headers in use. The header lists can be longer because of padding.
        /// </summary>
        public int[] AddFromGroupHeaderIndexes;
        /// <summary>
        /// Number of data infos in use, which is also the index the next one takes.
        /// </summary>
        public int AddFromGroupDataInfoIndex;
        public int AddBoolExternCallIndex;
        public int AdduIntExternCallIndex;
        public int AddIntExternCallIndex;
        public int AddFloatExternCallIndex;
        public int AddDoubleExternCallIndex;
        public int AddStringExternCallIndex;

        /// <summary>
        /// Indexed by group index. Only the entries from GroupBegin up to GroupEnd are created, and
        /// lower indexes stay null.
        /// </summary>
        public List<FromGroupHeader>[] FromGroupHeaders;
        public List<FromGroupDataInfo> FromGroupDataInfos = new List<FromGroupDataInfo>();
        public List<bool> BoolExternCall = new List<bool>();
        public List<uint> UIntExternCall = new List<uint>();
        public List<int> IntExternCall = new List<int>();
        public List<float> FloatExternCall = new List<float>();
        public List<double> DoubleExternCall = new List<double>();
        public List<string> StringExternCall = new List<string>();

        private IUIVVMgr _uiMgr;

        public struct FromGroupHeader
        {

            /// <summary>
            /// Kind code passed to AddFromGroupHeader, which keeps only its low byte.
            /// </summary>
            public readonly ushort FromGroupCallKind;
            /// <summary>
            /// Position in FromGroupDataInfos that the first value added after this header takes.
            /// </summary>
            public readonly ushort FromGroupDataInfoIndex;

            public FromGroupHeader(ushort fromGroupCallKind, ushort fromGroupDataInfoIndex)
            {
                this.FromGroupCallKind = fromGroupCallKind;
                this.FromGroupDataInfoIndex = fromGroupDataInfoIndex;
            }
        }

        /// <summary>
        /// Stored as TypeKind in FromGroupDataInfo to name which typed list Index refers to.
        /// </summary>
        private enum FromGroupKind
        {
            Bool = 0,
            UInt = 1,
            Int = 2,
            Float = 3,
            Double = 4,
            String = 5,
        }

        public struct FromGroupDataInfo
        {
            public readonly short TypeKind;
            public readonly short Index;
            public FromGroupDataInfo(short typeKind, short index)
            {
                this.TypeKind = typeKind;
                this.Index = index;
            }
        }

        public FromGroup(IUIVVMgr uiMgr)
        {
            _uiMgr = uiMgr;

            int begin = _uiMgr.GroupBegin();
            int end = _uiMgr.GroupEnd();
            // Both arrays are sized to end, so group indexes serve directly as array indexes.
            FromGroupHeaders = new List<FromGroupHeader>[end];
            AddFromGroupHeaderIndexes = new int[end];
            for (int i = begin; i < end; ++i)
            {
                FromGroupHeaders[i] = new List<FromGroupHeader>();
                AddFromGroupHeaderIndexes[i] = 0;
            }
        }

        public void AddFromGroupHeader(int groupIndex, int fromGroupCallKind)
        {
            List<FromGroupHeader> headers = FromGroupHeaders[groupIndex];
            int size = AddFromGroupHeaderIndexes[groupIndex];
            if (size >= headers.Count)
            {
                // Pads to about 1.5 times the needed size. An empty list with size 0 gets 2
                // defaults, since 0 and 1 are below 1.5; a full list of 2 with size 2 gets 3 more,
                // since the limit is 4.5 - 2 = 2.5, and reaches 5.
                double remainCount = (size + 1) * 1.5d - headers.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    headers.Add(new FromGroupHeader());
                }
            }
            // Casting through byte keeps only the low 8 bits of the kind, so 256 becomes 0. The
            // data-info counter is narrowed to ushort.
            headers[size] = new FromGroupHeader((byte)fromGroupCallKind, (ushort)AddFromGroupDataInfoIndex);
            AddFromGroupHeaderIndexes[groupIndex] = size + 1;
        }

        /// <summary>
        /// Called only from the AddExternCall overloads, each of which passes the index its value
        /// was just written to.
        /// </summary>
        private void AddFromGroupDataInfo(FromGroupKind kind, int index)
        {
            if (AddFromGroupDataInfoIndex >= FromGroupDataInfos.Count)
            {
                double remainCount = (AddFromGroupDataInfoIndex + 1) * 1.5d - FromGroupDataInfos.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    FromGroupDataInfos.Add(new FromGroupDataInfo());
                }
            }
            // Both the kind and the index are narrowed to short.
            FromGroupDataInfos[AddFromGroupDataInfoIndex] = new FromGroupDataInfo((short)kind, (short)index);
            AddFromGroupDataInfoIndex += 1;
        }

        /// <summary>
        /// Each overload pads its typed list if it is full, stores the value, records a data info
        /// with the value's index and only then advances its counter. AddExternCall(3) followed by
        /// AddExternCall("a") records data infos (2, 0) and (5, 0), the Int and String kinds.
        /// </summary>
        public void AddExternCall(bool val)
        {
            if (AddBoolExternCallIndex >= BoolExternCall.Count)
            {
                double remainCount = (AddBoolExternCallIndex + 1) * 1.5d - BoolExternCall.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    BoolExternCall.Add(false);
                }
            }
            BoolExternCall[AddBoolExternCallIndex] = val;
            AddFromGroupDataInfo(FromGroupKind.Bool, AddBoolExternCallIndex);
            AddBoolExternCallIndex += 1;
        }

        public void AddExternCall(uint val)
        {
            if (AdduIntExternCallIndex >= UIntExternCall.Count)
            {
                double remainCount = (AdduIntExternCallIndex + 1) * 1.5d - UIntExternCall.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    UIntExternCall.Add(0);
                }
            }
            UIntExternCall[AdduIntExternCallIndex] = val;
            AddFromGroupDataInfo(FromGroupKind.UInt, AdduIntExternCallIndex);
            AdduIntExternCallIndex += 1;
        }

        public void AddExternCall(int val)
        {
            if (AddIntExternCallIndex >= IntExternCall.Count)
            {
                double remainCount = (AddIntExternCallIndex + 1) * 1.5d - IntExternCall.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    IntExternCall.Add(0);
                }
            }
            IntExternCall[AddIntExternCallIndex] = val;
            AddFromGroupDataInfo(FromGroupKind.Int, AddIntExternCallIndex);
            AddIntExternCallIndex += 1;
        }

        public void AddExternCall(float val)
        {
            if (AddFloatExternCallIndex >= FloatExternCall.Count)
            {
                double remainCount = (AddFloatExternCallIndex + 1) * 1.5d - FloatExternCall.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    FloatExternCall.Add(0);
                }
            }
            FloatExternCall[AddFloatExternCallIndex] = val;
            AddFromGroupDataInfo(FromGroupKind.Float, AddFloatExternCallIndex);
            AddFloatExternCallIndex += 1;
        }

        public void AddExternCall(double val)
        {
            if (AddDoubleExternCallIndex >= DoubleExternCall.Count)
            {
                double remainCount = (AddDoubleExternCallIndex + 1) * 1.5d - DoubleExternCall.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    DoubleExternCall.Add(0);
                }
            }
            DoubleExternCall[AddDoubleExternCallIndex] = val;
            AddFromGroupDataInfo(FromGroupKind.Double, AddDoubleExternCallIndex);
            AddDoubleExternCallIndex += 1;
        }

        public void AddExternCall(string val)
        {
            if (AddStringExternCallIndex >= StringExternCall.Count)
            {
                double remainCount = (AddStringExternCallIndex + 1) * 1.5d - StringExternCall.Count;
                for (int i = 0; i < remainCount; ++i)
                {
                    // Padding slots for strings hold null until they are written.
                    StringExternCall.Add(null);
                }
            }
            StringExternCall[AddStringExternCallIndex] = val;
            AddFromGroupDataInfo(FromGroupKind.String, AddStringExternCallIndex);
            AddStringExternCallIndex += 1;
        }

        /// <summary>
        /// Clears the header counters and the data-info and typed-value counters, so the next round
        /// overwrites the slots of the last one.
        /// </summary>
        public void Reset()
        {
            // Covers the same group range the constructor set up.
            int begin = _uiMgr.GroupBegin();
            int end = _uiMgr.GroupEnd();
            for (int i = begin; i < end; ++i)
            {
                AddFromGroupHeaderIndexes[i] = 0;
            }
            AddFromGroupDataInfoIndex = AddBoolExternCallIndex = AdduIntExternCallIndex = AddIntExternCallIndex = AddFloatExternCallIndex = AddDoubleExternCallIndex = AddStringExternCallIndex = 0;
        }
    }
}

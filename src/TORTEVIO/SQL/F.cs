/*
 * Reads and sizes records in a packed byte buffer. Each record is a one-byte kind, a one-byte
 * payload length, two hash bytes, and then the payload. KindToByteLength is indexed by
 * K.NoSearchType values cast to int.
 */
namespace TORTEVIO.SQL
{
    class F
    {
        const int TypeByteLength = sizeof(byte);
        const int ValueLengthByteLength=sizeof(byte);
        const int HashByteLength = sizeof(short);

        const int IntTypeButeLength = sizeof(int);
        const int UIntTypeButeLength = sizeof(uint);
        const int Int64TypeButeLength = sizeof(long);
        static readonly int[] KindToByteLength = new int[]
        {
            0,//None 
            8, //Int  
            8  //UInt 
          ,12  //Long 
          ,4,  //STRING 
        };

        public static int ComputeByteLength(int value)
        {
            // The int overload and the uint overload both return the table entry for
            // NoSearchType.Int.
            return KindToByteLength[(int)K.NoSearchType.Int];
        }
        public static int ComputeByteLength(uint value)
        {
            return KindToByteLength[(int)K.NoSearchType.Int];
        }
        public static int ComputeByteLength(long value)
        {
            return KindToByteLength[(int)K.NoSearchType.Int64];
        }
        public static int ComputeByteLength(string value)
        {
            // The size starts from the Int table entry, and the length of the byte array returned
            // by Byte.Act.FromText for the text is added to it.
            var ret = KindToByteLength[(int)K.NoSearchType.Int];
            var strByte = TORTEVIO.Byte.Act.FromText(value);
            ret += strByte.Length;
            return ret;
        }

        public static int AddDataToBytes(int startIndex, int value, byte[] bytes)
        {
            return startIndex;
        }

        /// <summary>
        /// Walks the records one after another, using each length byte to jump over the payload. It
        /// returns the last Int record whose hash matches, or defaultValue when none does.
        /// </summary>
        public static int ExtractInt(short hash, byte[] bytes, int defaultValue)
        {
            int ret = defaultValue;
            int index = 0;

            while(index<bytes.Length)
            {
                var type = (TORTEVIO.SQL.K.NoSearchType)bytes[index++];
                var length = bytes[index++];
                var hashFirst = bytes[index++];
                var hashSecond = bytes[index++];
                // The hash is compared against the sum of the two hash bytes. For example, bytes 3
                // and 4 match a hash of 7.
                var hashSum = (hashFirst + hashSecond);
                if (type==TORTEVIO.SQL.K.NoSearchType.Int && hashSum==hash)
                {
                    // Four bytes are read from the start of the payload, whatever the length byte
                    // says.
                    ret = System.BitConverter.ToInt32(bytes, index);
                }
                index += length;
            }

            return ret;
        }
    }



}

using TORTEVIO.Share;
using System.Security.Cryptography;
using System.Text;

namespace TORTEVIO.Hash
{
	public static class Act
	{
		public static short  Compute16(short  hash, string text, int begin = 0, int length = 0) { return (short )Compute64(hash, text, begin, length); }
		public static int Compute32 (int  hash, string text, int begin = 0, int length = 0) { return (int   )Compute64(hash, text, begin, length); }
		
		public static long Compute64(long hash, string text, int begin = 0, int length = 0)
		{
			if (string.IsNullOrEmpty(text))
				return 0;

			if (hash == 0) return MakeHash(text, begin, length);

			// 성능 개쓰레기 ㅋㅋ
			if(Share.G.Configures.HasDevOptions(Share.K.DevOptions.CheckHashValid)) 
			{
				var hash_ = MakeHash(text, begin, length);
				if (hash != hash_)
					hash = hash_;
			}

			return hash;
		}
		/* hash를 만들어 내기 때문에 성능이 구리다. */
		public static long MakeHash(string text, int begin, int length)
		{
			length = (length > 0) ? length : text.Length - begin;
			
			// text로 hash 값 계산.
			var calculatedHash = 3074457345618258791UL;
			
			for (var i = begin; i < begin + length; i++)
			{
				calculatedHash += (ulong)text[i];
				calculatedHash *= 3074457345618258799UL;
			}
			
			return (long)calculatedHash;
		}
		
		public static class Inner
		{
			public static byte[] PureHash (string text)
			{
				using (var crypt = MD5.Create())
				{
					var hashedBytes = crypt.ComputeHash(Encoding.UTF8.GetBytes(text));
					return hashedBytes;
				}
			}
		}
	}
}

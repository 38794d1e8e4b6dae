namespace TORTEVIO.Hash
{
	public struct Hash16 
	{
		public short Hash;
		public string Text;
		public Hash16(short hash, string text)
        {		
            Hash = Act.Compute16(hash, text);
			Text = text;
		}
		public Hash16(string text)
        {
			Hash = Act.Compute16(0, text);
            Text = text;
		}
		public static implicit operator Hash16(string s)
        {
			return new Hash16(s);
		}
	}
	public struct Hash32 
	{
		public int Hash;
		public string Text;
		public Hash32(int hash, string text, int begin, int count)
        {
            Hash = Act.Compute32(hash, text, begin, count);
			Text = text.Substring(begin, count);
		}
		public Hash32(int hash, string text)
        {
            Hash = Act.Compute32(hash, text);
			Text = text;
		}
		public Hash32(string text)
        {
			Hash = Act.Compute32(0, text);
            Text = text;
		}
		public static implicit operator Hash32(string s)
        {
			return new Hash32(s);
		}
	}
	public struct Hash64 
	{
		public long Hash;
		public string Text;
		public Hash64(long hash, string text)
        {
            Hash = Act.Compute64(hash, text);
			Text = text;
		}
		public Hash64(string text)
        {
            Hash = Act.Compute64(0, text);
			Text = text;
		}
		public static implicit operator Hash64(string s)
        {
			return new Hash64(s);
		}
	}
}

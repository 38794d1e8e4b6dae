using System.Reflection;

using TORTEVIO.Text;
namespace TORTEVIO.Reflection.T
{
	public sealed class OrderedInfo<Ty,Ty2> where Ty : ZeroName,new()
    {
		static string _zeroName;
		static string _pureName = string.Empty;
		static OrderedInfo()
        {			
			_zeroName = new Ty().ZeroName();
        }

		public static string PureName
        {
			get
            {
				if (_pureName == string.Empty)
					_pureName = _zeroName.RemoveLastNumber();
				return _pureName;
			}
        }
		int  _end = -1;

		public Ty2 GetItemByIndex(Ty instance, int index)
		{
			Ty2 result = F.GetValueByIndex<Ty2>(instance, PureName, index);
			return result;
		}

		public int Begin => 0;
		public int End
        {
			get
            {
				if (_end == -1)
					_end = F.MaxNumber(typeof(Ty), _zeroName) + 1;
				return _end;
            }
        }
    }
}
namespace TORTEVIO.Reflection
{
	public class GetMethodAttrebute
	{
		public MethodInfo MethodInfo;
		public string Comment;
	}
}

using System;

namespace TORTEVIO.Lua
{
	public sealed class F
	{
		public F()
		{
		}


		static Inner gInner = new Inner();

		private sealed class Inner
		{
			// 지정된 문자열 실행.
			public Func<object, string, object[]> DoStringFunc;

			// 지정된 파일 실행.
			public Func<object, string, object[]> DoFileFunc;

			// 전역 값 설정.
			public Action<object, string, object> SetObjectFunc;
		}


		public static object[] DoString (object luaState, string chunk)
		{
			if (gInner.DoStringFunc == null)
				return null;
			var temp = gInner.DoStringFunc(luaState, chunk);
			return temp;
		}

		public static object[] DoFile (object luaState, string chunk)
		{
			if (gInner.DoFileFunc == null)
				return null;
			var temp = gInner.DoFileFunc(luaState, chunk);
			return temp;
		}

		public static void SetObject (object luaState, string key, object obj)
		{
			if (gInner.SetObjectFunc == null)
				return;
			gInner.SetObjectFunc(luaState, key, obj);
		}

		public static void Init(		
			Func<object, string, object[]> doStringFunc,
			Func<object, string, object[]> doFileFunc,
			Action<object, string, object> setObjectFunc
		)
		{
			gInner.DoStringFunc = doStringFunc;
			gInner.DoFileFunc = doFileFunc;
			gInner.SetObjectFunc = setObjectFunc;
		}

	}
}

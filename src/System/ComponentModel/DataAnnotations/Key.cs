using System;
	

// system library 가 에러를 일으켜 구현함.
namespace System.ComponentModel.DataAnnotations
{
	public class Key : Attribute
	{
	}

}

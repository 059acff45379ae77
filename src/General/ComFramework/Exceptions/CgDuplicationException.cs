using System;

namespace Milavel.General.ComFramework.Exceptions
{

	///
	///		既に存在するKeyを指定した場合に発生する
	///		一意化制約です。
	///		
	///
	public class CgDuplicationException : ApplicationException
	{
		///
		///		既に存在するKeyを指定した場合に発生する
		///		一意化制約のコンストラクタです。
		///		このコンストラクタはメッセージなし版です。
		///		
		///
		public CgDuplicationException() : this("一意制約違反です。")
		{
		}

		///
		///		既に存在するKeyを指定した場合に発生する
		///		一意化制約のコンストラクタです。
		///		
		///
		public CgDuplicationException(string message) : base(message)
		{
		}
	}
}

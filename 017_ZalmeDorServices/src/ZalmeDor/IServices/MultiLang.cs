/*
 * Gives static access to the ILanguageService held by the shared service registry, looked up on
 * each read.
 */
using evveVio;
using evveVio.Base;
using ZalmeDor.Core;
using ZalmeDor.Services;

namespace ZalmeDor.IServices
{
	/// <summary>
	/// Summary description for MultiLang.
	/// </summary>
	public class MultiLang
	{

		public static ILanguageService	Lang
		{
			get{return (ILanguageService)oXServices.Services.GetService(typeof(ILanguageService));}
		}
		public MultiLang()
		{
		}
	}
}

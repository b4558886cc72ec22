/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the Com_tixian item; it has no bound children, only the URL and factory.
	/// </summary>
	public class UI_Com_tixian: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuubrk46";

		public static UI_Com_tixian CreateInstance()
		{
			return (UI_Com_tixian)FairyGUI.UIPackage.CreateObject("AllGlobal", "Com_tixian");
		}
	}
}

/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the Com_wuqi item, created by name from the AllGlobal package.
	/// </summary>
	public class UI_Com_wuqi: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuqt6013";

		public static UI_Com_wuqi CreateInstance()
		{
			return (UI_Com_wuqi)FairyGUI.UIPackage.CreateObject("AllGlobal", "Com_wuqi");
		}
	}
}

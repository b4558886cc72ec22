/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for Com_wuqi_bottom; CreateInstance needs the AllGlobal package loaded
	/// before it is called.
	/// </summary>
	public class UI_Com_wuqi_bottom: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjuqt6016";

		public static UI_Com_wuqi_bottom CreateInstance()
		{
			return (UI_Com_wuqi_bottom)FairyGUI.UIPackage.CreateObject("AllGlobal", "Com_wuqi_bottom");
		}
	}
}

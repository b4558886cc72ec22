/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component class for the GoldBarCom item, created from the AllGlobal package and cast here.
	/// </summary>
	public class UI_GoldBarCom: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjujj3m3m";

		public static UI_GoldBarCom CreateInstance()
		{
			return (UI_GoldBarCom)FairyGUI.UIPackage.CreateObject("AllGlobal", "GoldBarCom");
		}
	}
}

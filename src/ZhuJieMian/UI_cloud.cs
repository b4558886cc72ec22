/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_cloud: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i4s";

		/// <summary>
		/// Creates "cloud" from 主界面. The cast throws InvalidCastException on a different type.
		/// </summary>
		public static UI_cloud CreateInstance()
		{
			return (UI_cloud)FairyGUI.UIPackage.CreateObject("主界面", "cloud");
		}
	}
}

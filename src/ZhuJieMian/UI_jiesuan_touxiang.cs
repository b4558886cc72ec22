/** This is a generated file. **/

namespace ZhuJieMian
{
	public class UI_jiesuan_touxiang: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i4i";

		/// <summary>
		/// Creates "jiesuan_touxiang" from 主界面. The direct cast throws if the created type differs.
		/// </summary>
		public static UI_jiesuan_touxiang CreateInstance()
		{
			return (UI_jiesuan_touxiang)FairyGUI.UIPackage.CreateObject("主界面", "jiesuan_touxiang");
		}
	}
}

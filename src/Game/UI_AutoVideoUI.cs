/** This is a generated file. **/

namespace Game
{
	public class UI_AutoVideoUI: FairyGUI.GComponent
	{
		public const string URL = "ui://k2b8wq5eb8t1a1";

		/// <summary>
		/// FUIWindow_AutoVideoUIVO adds UI/Game before calling this, which the lookup by package
		/// name needs.
		/// </summary>
		public static UI_AutoVideoUI CreateInstance()
		{
			return (UI_AutoVideoUI)FairyGUI.UIPackage.CreateObject("Game", "AutoVideoUI");
		}
	}
}

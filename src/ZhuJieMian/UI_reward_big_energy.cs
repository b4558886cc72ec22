/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Childless FairyGUI wrapper: CreateInstance builds item reward_big_energy from package 主界面
	/// and casts it to this class.
	/// </summary>
	public class UI_reward_big_energy: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpka5ri7g";

		public static UI_reward_big_energy CreateInstance()
		{
			return (UI_reward_big_energy)FairyGUI.UIPackage.CreateObject("主界面", "reward_big_energy");
		}
	}
}

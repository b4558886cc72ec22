/** This is a generated file. **/

namespace HongBao
{
	public class UI_cunqian_2: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjzl83m";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_cunqian_2 CreateInstance()
		{
			return (UI_cunqian_2)FairyGUI.UIPackage.CreateObject("红包", "cunqian_2");
		}
	}
}

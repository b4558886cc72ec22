/** This is a generated file. **/

namespace HongBao
{
	public class UI_cunqian_1: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjzl83j";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound.
		/// </summary>
		public static UI_cunqian_1 CreateInstance()
		{
			return (UI_cunqian_1)FairyGUI.UIPackage.CreateObject("红包", "cunqian_1");
		}
	}
}

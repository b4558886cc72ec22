/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_yq_head: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndwmrb2o";

		/// <summary>
		/// Creates the item by package and resource name; casting needs this class bound to URL.
		/// </summary>
		public static UI_Com_yq_head CreateInstance()
		{
			return (UI_Com_yq_head)FairyGUI.UIPackage.CreateObject("红包", "Com_yq_head");
		}
	}
}

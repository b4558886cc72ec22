/** This is a generated file. **/

namespace HongBao
{
	public class UI_Com_yq_head_mask: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndwmrb2p";

		/// <summary>
		/// The cast holds only when URL is mapped to this class before creation.
		/// </summary>
		public static UI_Com_yq_head_mask CreateInstance()
		{
			return (UI_Com_yq_head_mask)FairyGUI.UIPackage.CreateObject("红包", "Com_yq_head_mask");
		}
	}
}

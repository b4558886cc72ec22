/** This is a generated file. **/

namespace HongBao
{
	public class UI_ClockInTaskCom: FairyGUI.GComponent
	{
		public const string URL = "ui://4e681sndjqzyh";

		/// <summary>
		/// Without this class registered for URL, CreateObject builds a plain GComponent and the
		/// cast throws.
		/// </summary>
		public static UI_ClockInTaskCom CreateInstance()
		{
			return (UI_ClockInTaskCom)FairyGUI.UIPackage.CreateObject("红包", "ClockInTaskCom");
		}
	}
}

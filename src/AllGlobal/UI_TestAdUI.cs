/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Component with three text fields and a close button, filled in by ConstructFromXML.
	/// </summary>
	public class UI_TestAdUI: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjutirei9l";

		public FairyGUI.GTextField m_bannerAd;
		public FairyGUI.GTextField m_nativeAd;
		public FairyGUI.GTextField m_chaping;
		public UI_Btn_close_2 m_btn_closeChaping;
		public static UI_TestAdUI CreateInstance()
		{
			return (UI_TestAdUI)FairyGUI.UIPackage.CreateObject("AllGlobal", "TestAdUI");
		}

		public UI_TestAdUI()
		{
		}

		/// <summary>
		/// The base call builds the children first; the fields are then bound by position 0 to 3,
		/// so the item's child order must stay three text fields followed by the UI_Btn_close_2
		/// button, or a cast throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bannerAd = (FairyGUI.GTextField)GetChildAt(0);
			m_nativeAd = (FairyGUI.GTextField)GetChildAt(1);
			m_chaping = (FairyGUI.GTextField)GetChildAt(2);
			m_btn_closeChaping = (UI_Btn_close_2)GetChildAt(3);
		}
	}
}

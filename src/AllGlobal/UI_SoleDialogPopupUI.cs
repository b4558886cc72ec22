/** This is a generated file. **/

namespace AllGlobal
{
	/// <summary>
	/// Dialog component with a text field and a UI_Btn_blue button, both bound once it is built.
	/// </summary>
	public class UI_SoleDialogPopupUI: FairyGUI.GComponent
	{
		public const string URL = "ui://76o4yqjua3dji9s";

		public FairyGUI.GTextField m_test;
		public UI_Btn_blue m_btn_enter;
		public static UI_SoleDialogPopupUI CreateInstance()
		{
			return (UI_SoleDialogPopupUI)FairyGUI.UIPackage.CreateObject("AllGlobal", "SoleDialogPopupUI");
		}

		public UI_SoleDialogPopupUI()
		{
		}

		/// <summary>
		/// Runs after the base call has built the children from the package XML, then binds them by
		/// position: child 0 must stay the text field and child 1 the button, or the casts fail.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_test = (FairyGUI.GTextField)GetChildAt(0);
			m_btn_enter = (UI_Btn_blue)GetChildAt(1);
		}
	}
}

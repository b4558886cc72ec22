/** This is a generated file. **/

namespace FengMian
{
	/// <summary>
	/// The cover screen of the FengMian package: a progress bar with a text field.
	/// </summary>
	public class UI_Cover: FairyGUI.GComponent
	{
		public const string URL = "ui://fm7c0v3rcv0a1";

		public FairyGUI.GProgressBar m_bar;
		public FairyGUI.GTextField m_text;
		public static UI_Cover CreateInstance()
		{
			return (UI_Cover)FairyGUI.UIPackage.CreateObject("FengMian", "Cover");
		}

		public UI_Cover()
		{
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The bar is child 0 and the text is child 1; these casts throw if the package order
			// changes.
			m_bar = (FairyGUI.GProgressBar)GetChildAt(0);
			m_text = (FairyGUI.GTextField)GetChildAt(1);
		}
	}
}

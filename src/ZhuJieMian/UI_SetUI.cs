/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Wrapper whose single child at index 0 is a UI_set component.
	/// </summary>
	public class UI_SetUI: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmphbgbidc";

		public UI_set m_com;
		public static UI_SetUI CreateInstance()
		{
			return (UI_SetUI)FairyGUI.UIPackage.CreateObject("主界面", "SetUI");
		}

		public UI_SetUI()
		{
		}

		/// <summary>
		/// The base call must build the children before index 0 is read and cast to UI_set.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_com = (UI_set)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Removes this wrapper's observer entries, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}

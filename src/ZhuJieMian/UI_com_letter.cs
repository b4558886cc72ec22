/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component with a single graph child, bound as its effect holder.
	/// </summary>
	public class UI_com_letter: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpfquyidb";

		public FairyGUI.GGraph m_effect;
		public static UI_com_letter CreateInstance()
		{
			return (UI_com_letter)FairyGUI.UIPackage.CreateObject("主界面", "com_letter");
		}

		public UI_com_letter()
		{
		}

		/// <summary>
		/// The base call must create the children before index 0 is read as a GGraph; a different
		/// child type makes the cast throw.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_effect = (FairyGUI.GGraph)GetChildAt(0);
		}

        public override void Dispose()
        {
            // Clears observer entries before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}

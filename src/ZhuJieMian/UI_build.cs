/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component pairing a loader at index 0 with a graph at index 1.
	/// </summary>
	public class UI_build: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i4r";

		public FairyGUI.GLoader m_loader;
		public FairyGUI.GGraph m_effect;
		public static UI_build CreateInstance()
		{
			return (UI_build)FairyGUI.UIPackage.CreateObject("主界面", "build");
		}

		public UI_build()
		{
		}

		/// <summary>
		/// The base call creates the children first; index 0 must be a GLoader and index 1 a
		/// GGraph, or construction throws.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_loader = (FairyGUI.GLoader)GetChildAt(0);
			m_effect = (FairyGUI.GGraph)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Removes this component's observer entries, then disposes it.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}

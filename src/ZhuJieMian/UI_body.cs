/** This is a generated file. **/

namespace ZhuJieMian
{
	/// <summary>
	/// Component whose two children are both graph objects, one named for an effect.
	/// </summary>
	public class UI_body: FairyGUI.GComponent
	{
		public const string URL = "ui://5buhelmpven0i3m";

		public FairyGUI.GGraph m_graph;
		public FairyGUI.GGraph m_effect;
		public static UI_body CreateInstance()
		{
			return (UI_body)FairyGUI.UIPackage.CreateObject("主界面", "body");
		}

		public UI_body()
		{
		}

		/// <summary>
		/// The base call must build the children first; indices 0 and 1 must both be GGraph
		/// instances or the casts throw.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_graph = (FairyGUI.GGraph)GetChildAt(0);
			m_effect = (FairyGUI.GGraph)GetChildAt(1);
		}

        public override void Dispose()
        {
            // Unregisters from the default NotificationCenter before base disposal.
            NotificationCenter.DefaultCenter().RemoveObserver(this);
            base.Dispose();
        }

	}
}

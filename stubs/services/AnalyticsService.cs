// Stand-in for the analytics services (screen and button events): each message the game sends is printed, nothing else.
using UnityEngine;

public class AnalyticsService : MonoBehaviour
{
	void Say (string call)
	{
		Engine.Output.WriteLine ("[analytics] " + call);
	}

	void telterel_screen () { Say ("telterel_screen"); }
	void telterel_button (string button) { Say ("telterel_button " + button); }
	void umar_screen () { Say ("umar_screen"); }
	void umar_button (string button) { Say ("umar_button " + button); }
}

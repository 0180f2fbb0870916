// Stand-in for Unity's UI module: a Button whose onClick runs what the scene wired to it.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call) => listeners.Add(call);

			public void Invoke()
			{
				foreach (var call in listeners) call();
			}
		}

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}

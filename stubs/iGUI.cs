// Stand-in for the iGUI widget package, which can't be had here: only the members that the
// scripts in src/ call. Widgets are not drawn; the start prints their state.
using UnityEngine;

namespace iGUI {
	public class iGUIElement {
		public bool enabled = true;
		public Rect positionAndSize;
		public GUIStyle style = new GUIStyle();
		public GUIContent label = new GUIContent();
		public void setEnabled(bool enabled) {
			this.enabled = enabled;
		}
		public void setPositionAndSize(Rect positionAndSize) {
			this.positionAndSize = positionAndSize;
		}
	}
	public class iGUIRoot : iGUIElement {
	}
	public class iGUIContainer : iGUIElement {
	}
	public class iGUIButton : iGUIElement {
	}
	public class iGUILabel : iGUIElement {
	}
	public class iGUIListBox : iGUIElement {
	}
	public class iGUIImage : iGUIElement {
		public Texture2D image;
	}
	public class iGUITextfield : iGUIElement {
		public string value = "";
	}
	public class iGUIPasswordField : iGUITextfield {
	}
}

/*
 * Drives a login menu screen built from iGUI elements. On start, layout() picks a size bucket from
 * the screen width, stores it in the static iosGen and repositions containers. Menu() or
 * menuSelection() then choose which containers are visible and load a background from Resources
 * under menu/<iosGen>/. button2 checks the ID field and password and, on success, switches to the
 * selection container, whose buttons load scenes 1 and 2. Update keeps both text fields uppercase
 * every frame, and the checks rely on that.
 */
using UnityEngine;
public enum GridType {RowBased, ColumnBased}
public class iGUICode_menu : MonoBehaviour
{
	[HideInInspector]
	 public iGUI.iGUIPasswordField textfield2;
	[HideInInspector]
	 public iGUI.iGUITextfield textfield1;
	[HideInInspector]
	 public iGUI.iGUILabel label1;
	[HideInInspector]
	 public iGUI.iGUIImage image3;
	[HideInInspector]
	 public iGUI.iGUIImage image2;
	[HideInInspector]
	 public iGUI.iGUIButton button4;
	[HideInInspector]
	 public iGUI.iGUIButton button3;
	[HideInInspector]
	 public iGUI.iGUIButton button2;
	[HideInInspector]
	 public iGUI.iGUIButton button1;
	[HideInInspector]
	 public iGUI.iGUIContainer container3;
	[HideInInspector]
	 public iGUI.iGUIContainer container2;
	[HideInInspector]
	 public iGUI.iGUIContainer container1;
	[HideInInspector]
	 public iGUI.iGUIImage image1;
	[HideInInspector]
	 public iGUI.iGUIRoot root1;
	 
	public string senha = "CHANGEME";
	/// <summary>
	/// Static, so the width bucket picked by layout survives scene loads; it stays null until
	/// layout runs.
	/// </summary>
	private static string iosGen;
	private static iGUICode_menu instance;
	
	void Awake() {
		// getInstance returns whichever menu last ran Awake, and null before any has.
		instance = this;
	}
	
	public static iGUICode_menu getInstance() {
		return instance;
	}
	
	void Start () {
		//get ios info
		layout();
		print(iosGen);
		// GetInt returns 0 for a missing key, so the login menu shows unless 1 was stored under
		// voltar.
		if (PlayerPrefs.GetInt("voltar")==1) {
			menuSelection();
		} else {Menu();}
	}
	void Update () {
		// Uppercasing every frame lets lowercase input pass the suffix checks in button2_Click,
		// and means senha is compared only against uppercase text.
		textfield1.value = textfield1.value.ToUpper();
		textfield2.value = textfield2.value.ToUpper();
	}
	
	
	public void button1_Click(iGUI.iGUIButton caller)
	{
        
	}

	public void button2_Click(iGUI.iGUIButton caller)
	{
        // Length is checked first, so a value outside 6 to 12 characters is rejected even when it
        // ends in a state code; "0000SP" is exactly 6.
        if (textfield1.value.Length < 6 || textfield1.value.Length > 12)
        {
            label1.label.text = "Insira um CRM válido!(0000SP)";
        }
        else if (textfield1.value.EndsWith("AC") || textfield1.value.EndsWith("AL") || textfield1.value.EndsWith("AP") ||
            textfield1.value.EndsWith("AM") || textfield1.value.EndsWith("BA") || textfield1.value.EndsWith("CE") ||
            textfield1.value.EndsWith("DF") || textfield1.value.EndsWith("ES") || textfield1.value.EndsWith("GO") ||
            textfield1.value.EndsWith("MA") || textfield1.value.EndsWith("MT") || textfield1.value.EndsWith("MS") ||
            textfield1.value.EndsWith("MG") || textfield1.value.EndsWith("PA") || textfield1.value.EndsWith("PB") ||
            textfield1.value.EndsWith("PR") || textfield1.value.EndsWith("PE") || textfield1.value.EndsWith("PI") ||
            textfield1.value.EndsWith("RJ") || textfield1.value.EndsWith("RN") || textfield1.value.EndsWith("RS") ||
            textfield1.value.EndsWith("RO") || textfield1.value.EndsWith("RR") || textfield1.value.EndsWith("SC") ||
            textfield1.value.EndsWith("SP") || textfield1.value.EndsWith("SE") || textfield1.value.EndsWith("TO"))
        {
		    // Reached only when the value ends in one of the 27 listed two-letter suffixes; the
		    // password must then equal senha exactly.
		    if (textfield2.value == senha) {
		    	// Same switch as menuSelection: hide the login containers and label, then show the
		    	// level list.
		    	container1.setEnabled(false);
		    	container3.setEnabled(false);
                label1.setEnabled(false);
		    	container2.setEnabled(true);
		    	//change ios img
		    	if (iosGen == "0") {
                    image1.setPositionAndSize(new Rect(0f, 1f, 1f, 1f));
		    	}
		    	image1.image = Resources.Load("menu/" + iosGen + "/bg_selection") as Texture2D;
		    } else {
                label1.label.text = "Senha Incorreta!";
			}
        }
        else
        {
            label1.label.text = "Insira um CRM válido!(0000SP)";
        }
	}
	
	public void button3_Click(iGUI.iGUIButton caller)
	{
		// Loads by build index, so reordering scenes in the build settings changes the target.
		Application.LoadLevel(1);
	}
	
	public void button4_Click(iGUI.iGUIButton caller)
	{
		Application.LoadLevel(2);
	}
	
	public void textfield1_Focus(iGUI.iGUITextfield caller)
	{
		// Clearing on each focus means returning to the field discards what was typed.
		textfield1.value = string.Empty;
	}
	public void textfield2_Focus(iGUI.iGUIPasswordField caller)
	{
		textfield2.value = string.Empty;
	}
	
	//shows the normal menu
	void Menu() {
	    container1.setEnabled(true);
	    container3.setEnabled(true);
		label1.setEnabled(true);
	    container2.setEnabled(false);
	    //change ios img
	    if (iosGen == "0")
	    {
            // In the smallest layout, image1 is trimmed to 0.98 height on the login menu, while
            // the selection screen uses full height.
            image1.setPositionAndSize(new Rect(0f, 1f, 1f, .98f));}
	    image1.image = Resources.Load("menu/" + iosGen + "/bg_menu") as Texture2D;
	}
	
	//Loads a container with levels list
	void menuSelection() {
	    container1.setEnabled(false);
	    container3.setEnabled(false);
		label1.setEnabled(false);
	    container2.setEnabled(true);
	    //change ios img
	    if (iosGen == "0")
	    {
            image1.setPositionAndSize(new Rect(0f, 1f, 1f, 1f));
	    }
	    image1.image = Resources.Load("menu/" + iosGen + "/bg_selection") as Texture2D;
	}

	/// <summary>
	/// Width buckets: below 480 gives "0", 480 to 799 gives "2", and 800 or more gives "1". For
	/// example, a 640-pixel screen takes the middle branch and later loads menu/2/bg_menu. Only the
	/// middle bucket also moves button3 and button4.
	/// </summary>
	void layout() {
        if (Screen.width < 480)
        {
            iosGen = "0";

            container1.setPositionAndSize(new Rect(0f, 0f, 1f, .1f));
            container3.setPositionAndSize(new Rect(0f, .919f, 1f, .29f));
            textfield1.style.padding.left = 80;
            textfield2.style.padding.left = 80;
            
        }
        else if (Screen.width >= 480 && Screen.width < 800)
        {
            iosGen = "2";

            container1.setPositionAndSize(new Rect(0f, 0f, 1f, .09f));
            container3.setPositionAndSize(new Rect(0f, .85f, 1f, .22f));
            button3.setPositionAndSize(new Rect(0.5f, 0.44f, 0.49f, 0.06f));
            button4.setPositionAndSize(new Rect(0.5f, 0.67f, 0.49f, 0.06f));
            textfield1.style.padding.left = 80;
            textfield2.style.padding.left = 80;

        }
        else if (Screen.width >= 800)
        {
            iosGen = "1";

            container1.setPositionAndSize(new Rect(0f, 0f, 1f, .09f));
            container3.setPositionAndSize(new Rect(0f, .85f, 1f, .22f));
            textfield1.style.padding.left = 80;
            textfield2.style.padding.left = 80;
        }
	}

}

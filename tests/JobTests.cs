/*
 * Drives the program through the same Start and Input calls the example uses, then checks which
 * scene is loaded, which asset image1 shows and which containers are enabled. ProgramTest sets the
 * width and the "voltar" value before scene 0 loads, and builds on that: LogIn types into
 * textfield1 and textfield2 and clicks button2, Open logs in at width 640 and clicks a product
 * button, and Walk clicks buttons and checks image1 after each. JobTests follow the usual paths
 * through the menu, both guides and the leaflet. RuleTests check refused logins, one back step and
 * how width picks the asset folder.
 */
using iGUI;
using UnityEngine;
using Xunit;

// PlayerPrefs, Screen.width and the loaded scene are shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program as the example does and passes it the lines a user types.
/// </summary>
public abstract class ProgramTest {
	/// <summary>
	/// Sets width and "voltar" before Program.Start, because LoadLevel runs the scene's Awake and
	/// Start at once, so values set later would miss the first load. PlayerPrefs lasts the whole
	/// run, so this also clears a "voltar" of 1 left by an earlier test's Home click.
	/// </summary>
	protected static void Start(int width, int voltar) {
		Screen.width = width;
		PlayerPrefs.SetInt("voltar", voltar);
		Program.Start();
	}

	/// <summary>
	/// Casts through object because T has no constraint; it throws if another scene is loaded,
	/// which fails the test.
	/// </summary>
	protected static T Scene<T>() {
		return (T)(object)Application.loadedScene;
	}

	/// <summary>
	/// Unlike Program.Widget, a wrong name throws instead of giving null, so a misspelt widget
	/// fails loudly.
	/// </summary>
	protected static iGUIElement Widget(string name) {
		return (iGUIElement)Application.loadedScene.GetType().GetField(name).GetValue(Application.loadedScene);
	}

	/// <summary>
	/// Gives null when image1 has no texture, as when Resources.Load found no file, so a path check
	/// then fails.
	/// </summary>
	protected static string Image() {
		return ((iGUIImage)Widget("image1")).image?.path;
	}

	/// <summary>
	/// Each line is a full frame, so Update runs after each field is typed and again after the
	/// click.
	/// </summary>
	protected static void LogIn(string crm, string password) {
		Program.Input("type textfield1 " + crm);
		Program.Input("type textfield2 " + password);
		Program.Input("click button2");
	}

	/// <summary>
	/// From a login at width 640, clicks the product choice's button (button3 500U, button4 300U).
	/// </summary>
	protected static void Open(string product) {
		// Restarting re-registers the scenes and reloads scene 0, so one test can call Open twice,
		// once for each product.
		Start(640, 0);
		LogIn("1234SP", Scene<iGUICode_menu>().senha);
		Program.Input("click " + product);
	}

	/// <summary>
	/// Each step is "BUTTON PATH": clicks BUTTON, then image1 must show PATH.
	/// </summary>
	protected static void Walk(params string[] steps) {
		foreach (string step in steps) {
			// Splits on every space, so a step's path must contain none; words[1] is the whole
			// expected path.
			string[] words = step.Split(' ');
			Program.Input("click " + words[0]);
			Assert.Equal(words[1], Image());
		}
	}
}

public class JobTests : ProgramTest {
	[Fact]
	public void LoginMenuOpensTheProductChoice() {
		Start(640, 0);
		Assert.Equal("menu/2/bg_menu", Image());
		Assert.False(Widget("container2").enabled);
		// Lower-case input still logs in, and the CRM field then reads back in upper case.
		LogIn("1234sp", Scene<iGUICode_menu>().senha.ToLower());
		Assert.Equal("1234SP", Scene<iGUICode_menu>().textfield1.value);
		Assert.True(Widget("container2").enabled);
		Assert.False(Widget("container3").enabled);
		Assert.Equal("menu/2/bg_selection", Image());
	}

	[Fact]
	public void ProductChoiceOpensEitherGuide() {
		Open("button3");
		Assert.IsType<iGUICode_500U>(Application.loadedScene);
		Assert.Equal("500U/2/500u_intro", Image());
		Open("button4");
		Assert.IsType<iGUICode_300U>(Application.loadedScene);
		Assert.Equal("300U/2/300u_intro", Image());
	}

	[Fact]
	public void DoseGuide500UGoesToTheChartAndBack() {
		Open("button3");
		Walk("button1 500U/2/500u_selecione", "button5 500U/2/500u_perfil", "button8 500U/2/500u_diluicao",
			"button10 500U/2/500u_4", "button11 500U/2/500u_seringa", "button15 500U/doses_2_5_1/2/a2_s4",
			"button3 500U/2/500u_seringa", "button3 500U/2/500u_4", "button3 500U/2/500u_diluicao",
			"button3 500U/2/500u_perfil", "button3 500U/2/500u_selecione", "button3 500U/2/500u_intro");
	}

	[Fact]
	public void ConsensusGuide500UGoesToTheFaceChartsAndBack() {
		Open("button3");
		Walk("button1 500U/2/500u_selecione", "button6 500U/2/500u_internacional",
			"button16 500U/2/500u_consenso_superior");
		// The same button18 is relabeled on each chart: "Glabela" on the upper one, "Rugas Nasais"
		// on the lower one.
		Assert.Equal("Glabela", Widget("button18").label.text);
		Walk("button18 500U/superior/2/1", "button3 500U/2/500u_consenso_superior",
			"button3 500U/2/500u_internacional", "button17 500U/2/500u_consenso_inferior");
		Assert.Equal("Rugas Nasais", Widget("button18").label.text);
		Assert.Equal("Elevação de Sobrancelha", Widget("button20").label.text);
		Walk("button20 500U/inferior/2/3", "button3 500U/2/500u_consenso_inferior",
			"button3 500U/2/500u_internacional", "button3 500U/2/500u_selecione");
	}

	[Fact]
	public void DoseGuide300UGoesToTheChartAndBack() {
		Open("button4");
		Walk("button1 300U/2/300u_selecione", "button5 300U/2/300u_perfil", "button7 300U/2/300u_diluicao",
			"button10 300U/2/300u_2", "button11 300U/2/300u_seringa", "button14 300U/doses_3_1/2/a2_s3",
			"button3 300U/2/300u_seringa", "button3 300U/2/300u_2", "button3 300U/2/300u_diluicao",
			"button3 300U/2/300u_perfil", "button3 300U/2/300u_selecione", "button3 300U/2/300u_intro");
	}

	[Fact]
	public void ConsensusGuide300UGoesToTheFaceChartsAndBack() {
		Open("button4");
		Walk("button1 300U/2/300u_selecione", "button6 300U/2/300u_internacional",
			"button17 300U/2/300u_consenso_inferior");
		Assert.StartsWith("Depressor do ângulo da boca", Widget("button20").label.text);
		Walk("button19 300U/inferior/2/2", "button3 300U/2/300u_consenso_inferior",
			"button3 300U/2/300u_internacional", "button16 300U/2/300u_consenso_superior");
		Assert.Equal("Periorbicular", Widget("button20").label.text);
		Walk("button18 300U/superior/2/1", "button3 300U/2/300u_consenso_superior",
			"button3 300U/2/300u_internacional", "button3 300U/2/300u_selecione");
	}

	[Fact]
	public void HomeOpensTheMenuOnTheProductChoice() {
		Open("button3");
		Walk("button1 500U/2/500u_selecione", "button2 menu/2/bg_selection");
		// Home leaves "voltar" at 1, and the menu then opens on container2, the product choice,
		// instead of container1.
		Assert.Equal(1, PlayerPrefs.GetInt("voltar"));
		Assert.True(Widget("container2").enabled);
		Assert.False(Widget("container1").enabled);
		Walk("button4 300U/2/300u_intro", "button3 menu/2/bg_selection");
		Assert.IsType<iGUICode_menu>(Application.loadedScene);
	}

	[Fact]
	public void LeafletShowsTheGuidesProductAndGoesBack() {
		Open("button3");
		Walk("button4 500U/2/500u_bula");
		// "bula" records the guide the leaflet was opened from: 1 after 500U here, 2 after 300U
		// below.
		Assert.Equal(1, PlayerPrefs.GetInt("bula"));
		Assert.Contains("500U", Widget("label1").label.text);
		// One leaflet scene shows that product's assets, for example 500U/ui/menu_bar here and
		// 300U/ui/bar_bottom later.
		Assert.Equal("500U/ui/menu_bar", ((iGUIImage)Widget("image2")).image.path);
		Assert.Equal("500U/ui/btn_home_normal", Widget("button1").style.normal.background.path);
		Walk("button2 500U/2/500u_intro");
		Open("button4");
		Walk("button4 300U/2/300u_bula");
		Assert.Equal(2, PlayerPrefs.GetInt("bula"));
		Assert.Contains("300U", Widget("label1").label.text);
		Assert.Equal("300U/ui/bar_bottom", ((iGUIImage)Widget("image3")).image.path);
		Assert.Equal("300U/ui/btn_back_pressed", Widget("button2").style.hover.background.path);
		Walk("button2 300U/2/300u_intro", "button4 300U/2/300u_bula", "button1 menu/2/bg_selection");
		Assert.True(Widget("container2").enabled);
	}
}

public class RuleTests : ProgramTest {
	[Theory]
	[InlineData("12SP", null, "Insira um CRM válido!(0000SP)")]
	[InlineData("1234567890ASP", null, "Insira um CRM válido!(0000SP)")]
	[InlineData("123456", null, "Insira um CRM válido!(0000SP)")]
	[InlineData("1234SP", "ERRADA", "Senha Incorreta!")]
	public void LoginRefusesABadCrmOrPassword(string crm, string password, string message) {
		Start(640, 0);
		// A null password stands for the right one, so those cases fail on the CRM alone.
		LogIn(crm, password ?? Scene<iGUICode_menu>().senha);
		Assert.Equal(message, Widget("label1").label.text);
		Assert.False(Widget("container2").enabled);
		Assert.Equal("menu/2/bg_menu", Image());
	}

	[Fact]
	public void BackFromADoseChartAfterAFaceChartGoesToTheSyringeChart() {
		Open("button3");
		Walk("button1 500U/2/500u_selecione", "button6 500U/2/500u_internacional",
			"button16 500U/2/500u_consenso_superior", "button18 500U/superior/2/1",
			"button3 500U/2/500u_consenso_superior", "button3 500U/2/500u_internacional",
			"button3 500U/2/500u_selecione", "button5 500U/2/500u_perfil", "button7 500U/2/500u_diluicao",
			"button9 500U/2/500u_1", "button11 500U/2/500u_seringa", "button12 500U/doses_3_1/2/a1_s1",
			"button3 500U/2/500u_seringa");
		// Back from a dose chart shows the syringe chart's container8 and hides container10, even
		// after a face chart was opened earlier.
		Assert.True(Widget("container8").enabled);
		Assert.False(Widget("container10").enabled);
	}

	[Theory]
	[InlineData(479, "0", "0")]
	[InlineData(480, "2", "2")]
	[InlineData(800, "1", "0")]
	public void WidthPicksTheAssetFolder(int width, string menu, string guide) {
		Start(width, 0);
		Assert.Equal("menu/" + menu + "/bg_menu", Image());
		LogIn("1234SP", Scene<iGUICode_menu>().senha);
		Walk("button3 500U/" + guide + "/500u_intro", "button4 500U/" + guide + "/500u_bula",
			"button1 menu/" + menu + "/bg_selection", "button4 300U/" + guide + "/300u_intro");
	}
}

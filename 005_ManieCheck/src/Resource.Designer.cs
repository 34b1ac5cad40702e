#pragma warning disable 1591

namespace ManieCheck {
	
	
	/// <summary>
	///  AUTO-GENERATED CLASS -- DO NOT CHANGE OR IT WILL BE END UP IN AN INCONSISTENT STATE
	/// </summary>
	public class Resource {
		
		public class Array {
			
			// aapt resource value: 0x7f060003
			public const int allergie = 2131099651;
			
			// aapt resource value: 0x7f060002
			public const int bloedgroep = 2131099650;
			
			// aapt resource value: 0x7f060001
			public const int donor = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int geslacht = 2131099648;
			
			// aapt resource value: 0x7f060004
			public const int medicatie = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int prothese = 2131099653;
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f050000
			public const int ga_autoActivityTracking = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int ga_reportUncaughtExceptions = 2131034113;
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f070000
			public const int white = 2131165184;
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int buttonblauw = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int buttongroen = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int ButtonInfoDelen = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int ButtonInfoFreed = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int ButtonInfoGGZ = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int ButtonInfoRate = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int ButtonPijl = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int buttonrood = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int headerbackground = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int Icon = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int IconArtsen = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int IconBijnoodbellen = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int IconGeenFoto = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int IconJa = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int IconJa_blauw = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int IconJa_rood = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int IconMail = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int IconMedischegegevens = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int IconNee = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int IconNee_blauw = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int IconPersoonlijkegegevens = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int IconTerug_blauw = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int IconVerwijderen = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int IconVerzekeringen = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int ListStreep = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int MenuDossier = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int MenuHome = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int MenuInfo = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int MenuInstellingen = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int sectorbackground = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int SplashManieCheck = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int Tab_Bipo = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int Tab_Colors = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int Tab_Informatie = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int Tab_Zelftest = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int TabBackground = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int TabIconBipo = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int TabIconBipoOver = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int TabIconInfo = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int TabIconInfoOver = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int TabIconInstellingen = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int TabIconInstellingenOver = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int TabIconThuis = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int TabIconThuisOver = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int TabIconZelftest = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int TabIconZelftestOver = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int TabStreep = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int TitleBackground = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int TitleButtonCheck = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int TitleButtonToevoegen = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int TitleButtonWijzigen = 2130837554;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0a0014
			public const int ImageView01 = 2131361812;
			
			// aapt resource value: 0x7f0a000f
			public const int btn0 = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int btn1 = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int btn2 = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int btn3 = 2131361810;
			
			// aapt resource value: 0x7f0a000e
			public const int btnJa = 2131361806;
			
			// aapt resource value: 0x7f0a000a
			public const int btnMailen = 2131361802;
			
			// aapt resource value: 0x7f0a000d
			public const int btnNee = 2131361805;
			
			// aapt resource value: 0x7f0a0013
			public const int btnStart = 2131361811;
			
			// aapt resource value: 0x7f0a0009
			public const int btnTerug = 2131361801;
			
			// aapt resource value: 0x7f0a0018
			public const int home = 2131361816;
			
			// aapt resource value: 0x7f0a001b
			public const int informatie = 2131361819;
			
			// aapt resource value: 0x7f0a001a
			public const int instellingen = 2131361818;
			
			// aapt resource value: 0x7f0a0019
			public const int medischdossier = 2131361817;
			
			// aapt resource value: 0x7f0a0015
			public const int tab_icon = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int tab_title = 2131361814;
			
			// aapt resource value: 0x7f0a0005
			public const int tbrDelen = 2131361797;
			
			// aapt resource value: 0x7f0a0004
			public const int tbrFreed = 2131361796;
			
			// aapt resource value: 0x7f0a0003
			public const int tbrGGZ = 2131361795;
			
			// aapt resource value: 0x7f0a0017
			public const int title = 2131361815;
			
			// aapt resource value: 0x7f0a0008
			public const int txtDisclaimer = 2131361800;
			
			// aapt resource value: 0x7f0a0002
			public const int txtInfo = 2131361794;
			
			// aapt resource value: 0x7f0a0007
			public const int txtKlacht = 2131361799;
			
			// aapt resource value: 0x7f0a000b
			public const int txtStatus = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int txtVraag = 2131361804;
			
			// aapt resource value: 0x7f0a0006
			public const int txtWaardeer = 2131361798;
			
			// aapt resource value: 0x7f0a0000
			public const int wbvBiPo = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int wbvDisclaimer = 2131361793;
			
			public const int btnNAanzienlijkeProblemen = 2131361820;
			
			public const int btnNEnigeProblemen = 2131361821;
			
			public const int btnNErnstigeProblemen = 2131361822;
			
			public const int btnNGeenProblemen = 2131361823;
			
			public const int txtTop = 2131361824;
			
			public const int wbDisclaimer = 2131361825;
			
			public const int wbvBipo = 2131361826;
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int LayoutBiPo = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int LayoutDisclaimer = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int LayoutInformatie = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int LayoutScreener_Eind = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int LayoutScreenerA = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int LayoutScreenerB = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int LayoutScreenerC = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int LayoutScreenerMailen = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int LayoutScreenerStart = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int LayoutSplash = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int LayoutTab = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int list_grijzestreep = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int tab_indicator = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int window_title = 2130903053;
			
			public const int ActivityBiPo = 2130903054;
			
			public const int ActivityDisclaimer = 2130903055;
			
			public const int ActivityInformatie = 2130903056;
			
			public const int ActivityScreenerA = 2130903057;
			
			public const int ActivityScreenerB = 2130903058;
			
			public const int ActivityScreenerC = 2130903059;
			
			public const int ActivityScreenerStart = 2130903060;
			
			public const int ActivityScreener_Eind = 2130903061;
			
			public const int ActivitySplash = 2130903062;
			
			public const int Header = 2130903063;
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f090000
			public const int menu = 2131296256;
			
			private Menu() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;
			
			// aapt resource value: 0x7f040019
			public const int Ja = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int Nee = 2130968602;
			
			// aapt resource value: 0x7f040018
			public const int OK = 2130968600;
			
			// aapt resource value: 0x7f040017
			public const int dialog_112Bellen_tekst = 2130968599;
			
			// aapt resource value: 0x7f040016
			public const int dialog_112Bellen_titel = 2130968598;
			
			// aapt resource value: 0x7f040015
			public const int dialog_ICEverwijderen_tekst = 2130968597;
			
			// aapt resource value: 0x7f040014
			public const int dialog_ICEverwijderen_titel = 2130968596;
			
			// aapt resource value: 0x7f040009
			public const int dialog_allergieverwijderen_tekst = 2130968585;
			
			// aapt resource value: 0x7f040008
			public const int dialog_allergieverwijderen_titel = 2130968584;
			
			// aapt resource value: 0x7f040007
			public const int dialog_artsverwijderen_tekst = 2130968583;
			
			// aapt resource value: 0x7f040006
			public const int dialog_artsverwijderen_titel = 2130968582;
			
			// aapt resource value: 0x7f040005
			public const int dialog_erfelijkeaandoeningverwijderen_tekst = 2130968581;
			
			// aapt resource value: 0x7f040004
			public const int dialog_erfelijkeaandoeningverwijderen_titel = 2130968580;
			
			// aapt resource value: 0x7f04000f
			public const int dialog_medicatieverwijderen_tekst = 2130968591;
			
			// aapt resource value: 0x7f04000e
			public const int dialog_medicatieverwijderen_titel = 2130968590;
			
			// aapt resource value: 0x7f04000d
			public const int dialog_medischegeschiedenisverwijderen_tekst = 2130968589;
			
			// aapt resource value: 0x7f04000c
			public const int dialog_medischegeschiedenisverwijderen_titel = 2130968588;
			
			// aapt resource value: 0x7f040011
			public const int dialog_protheseverwijderen_tekst = 2130968593;
			
			// aapt resource value: 0x7f040010
			public const int dialog_protheseverwijderen_titel = 2130968592;
			
			// aapt resource value: 0x7f04000b
			public const int dialog_vaccinatieverwijderen_tekst = 2130968587;
			
			// aapt resource value: 0x7f04000a
			public const int dialog_vaccinatieverwijderen_titel = 2130968586;
			
			// aapt resource value: 0x7f040003
			public const int dialog_verplichtevelden_tekst = 2130968579;
			
			// aapt resource value: 0x7f040002
			public const int dialog_verplichtevelden_titel = 2130968578;
			
			// aapt resource value: 0x7f040013
			public const int dialog_verzekeringverwijderen_tekst = 2130968595;
			
			// aapt resource value: 0x7f040012
			public const int dialog_verzekeringverwijderen_titel = 2130968594;
			
			// aapt resource value: 0x7f040000
			public const int ga_trackingId = 2130968576;
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f080001
			public const int CustomTheme = 2131230721;
			
			// aapt resource value: 0x7f080000
			public const int CustomWindowTitleBackground = 2131230720;
			
			// aapt resource value: 0x7f08000a
			public const int EditRow = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int EditWaarde = 2131230731;
			
			// aapt resource value: 0x7f080003
			public const int Foto = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int GrijzeStreep = 2131230724;
			
			// aapt resource value: 0x7f080009
			public const int Header = 2131230729;
			
			// aapt resource value: 0x7f080008
			public const int HeaderRow = 2131230728;
			
			// aapt resource value: 0x7f080011
			public const int JaButton = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int ListItem = 2131230738;
			
			// aapt resource value: 0x7f08000f
			public const int MeddossierButton = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int NeeButton = 2131230736;
			
			// aapt resource value: 0x7f080007
			public const int Sector = 2131230727;
			
			// aapt resource value: 0x7f080006
			public const int SectorRow = 2131230726;
			
			// aapt resource value: 0x7f080002
			public const int Theme_Splash = 2131230722;
			
			// aapt resource value: 0x7f08000d
			public const int Waarde = 2131230733;
			
			// aapt resource value: 0x7f08000c
			public const int WaardeRow = 2131230732;
			
			// aapt resource value: 0x7f08000e
			public const int Widget_TabWidget = 2131230734;
			
			// aapt resource value: 0x7f080005
			public const int WitteStreep = 2131230725;
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591

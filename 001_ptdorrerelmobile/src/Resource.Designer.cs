#pragma warning disable 1591

namespace pt.dorrerel.mobile {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::ZXing.Mobile.Resource.Id.contentFrame = global::pt.dorrerel.mobile.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::pt.dorrerel.mobile.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::pt.dorrerel.mobile.Resource.Layout.zxingscannerfragmentlayout;
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f040000
			public const int bottom_in_list = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int custom = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int left_in_animation = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int left_out_animation = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int right_in_animation = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int right_out_animation = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int rotation = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int scale_down = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int scale_up = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int top_in = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int top_in_list = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int top_out = 2130968587;
			
			public const int Animation_slide_in_left = 2130968588;
			
			public const int Animation_slide_in_right = 2130968589;
			
			public const int Animation_slide_out_left = 2130968590;
			
			public const int Animation_slide_out_right = 2130968591;
			
			public const int appear_bottom = 2130968592;
			
			public const int appear_top = 2130968593;
			
			public const int enter = 2130968594;
			
			public const int enter_from_left_animation = 2130968595;
			
			public const int enter_from_right_animation = 2130968596;
			
			public const int exit = 2130968597;
			
			public const int exit_to_left_animation = 2130968598;
			
			public const int exit_to_right_animation = 2130968599;
			
			public const int modal_style_exit = 2130968600;
			
			public const int modal_style_silence = 2130968601;
			
			public const int move_left_into_current = 2130968602;
			
			public const int move_left_out_of_current = 2130968603;
			
			public const int move_right_into_current = 2130968604;
			
			public const int move_right_out_of_current = 2130968605;
			
			public const int pop_enter = 2130968606;
			
			public const int pop_exit = 2130968607;
			
			public const int slide_in_from_left = 2130968608;
			
			public const int slide_in_from_right = 2130968609;
			
			public const int slide_in_left = 2130968610;
			
			public const int slide_in_right = 2130968611;
			
			public const int slide_left_enter = 2130968612;
			
			public const int slide_left_exit = 2130968613;
			
			public const int slide_left_in = 2130968614;
			
			public const int slide_left_out = 2130968615;
			
			public const int slide_out_left = 2130968616;
			
			public const int slide_out_right = 2130968617;
			
			public const int slide_out_to_left = 2130968618;
			
			public const int slide_out_to_right = 2130968619;
			
			public const int slide_right_enter = 2130968620;
			
			public const int slide_right_exit = 2130968621;
			
			public const int slide_right_in = 2130968622;
			
			public const int slide_right_out = 2130968623;
			
			public const int view_left_in = 2130968624;
			
			public const int view_left_out = 2130968625;
			
			public const int view_right_in = 2130968626;
			
			public const int view_right_out = 2130968627;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Array {
			
			// aapt resource value: 0x7f090002
			public const int SearchCategories = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int SearchData = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int allCategories = 2131296260;
			
			// aapt resource value: 0x7f090000
			public const int info = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int infoDesc = 2131296257;
			
			// aapt resource value: 0x7f090005
			public const int shopIDs = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int shopNames = 2131296262;
			
			public const int HelpForms = 2131296263;
			
			public const int HelpTitles = 2131296264;
			
			public const int help_items_list = 2131296265;
			
			public const int shopListIdSteps3 = 2131296266;
			
			public const int shopListSteps3 = 2131296267;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f01000e
			public const int fontType = 2130771982;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f010006
			public const int uiCompass = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int uiRotateGestures = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int uiScrollGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiTiltGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiZoomControls = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomGestures = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int useViewLifecycle = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int zOrderOnTop = 2130771981;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f060017
			public const int basket_header = 2131099671;
			
			// aapt resource value: 0x7f06000e
			public const int border_gray = 2131099662;
			
			// aapt resource value: 0x7f060009
			public const int common_action_bar_splitter = 2131099657;
			
			// aapt resource value: 0x7f060000
			public const int common_signin_btn_dark_text_default = 2131099648;
			
			// aapt resource value: 0x7f060002
			public const int common_signin_btn_dark_text_disabled = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int common_signin_btn_dark_text_focused = 2131099651;
			
			// aapt resource value: 0x7f060001
			public const int common_signin_btn_dark_text_pressed = 2131099649;
			
			// aapt resource value: 0x7f060008
			public const int common_signin_btn_default_background = 2131099656;
			
			// aapt resource value: 0x7f060004
			public const int common_signin_btn_light_text_default = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int common_signin_btn_light_text_disabled = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int common_signin_btn_light_text_focused = 2131099655;
			
			// aapt resource value: 0x7f060005
			public const int common_signin_btn_light_text_pressed = 2131099653;
			
			// aapt resource value: 0x7f060018
			public const int common_signin_btn_text_dark = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int common_signin_btn_text_light = 2131099673;
			
			// aapt resource value: 0x7f06000d
			public const int dark_gray = 2131099661;
			
			// aapt resource value: 0x7f06000c
			public const int gray = 2131099660;
			
			// aapt resource value: 0x7f060010
			public const int light_gray = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int list_background = 2131099665;
			
			// aapt resource value: 0x7f060013
			public const int orange = 2131099667;
			
			// aapt resource value: 0x7f060012
			public const int price_color = 2131099666;
			
			// aapt resource value: 0x7f06000b
			public const int red = 2131099659;
			
			// aapt resource value: 0x7f060015
			public const int shadow = 2131099669;
			
			// aapt resource value: 0x7f06000f
			public const int share_background = 2131099663;
			
			// aapt resource value: 0x7f060014
			public const int text_color = 2131099668;
			
			// aapt resource value: 0x7f060016
			public const int toast_color = 2131099670;
			
			// aapt resource value: 0x7f06000a
			public const int transparent = 2131099658;
			
			public const int FloralWhite = 2131099674;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0a000e
			public const int basketTestOneNumb = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int basketTestTwoNumb = 2131361807;
			
			// aapt resource value: 0x7f0a0005
			public const int bestsellersHeight = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int bestsellersPageMargin = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int bottom_scroll_padding = 2131361799;
			
			// aapt resource value: 0x7f0a0000
			public const int btnAddToBasket_width = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int btnBuyNow_width = 2131361793;
			
			// aapt resource value: 0x7f0a000d
			public const int factssheet_title_width = 2131361805;
			
			// aapt resource value: 0x7f0a000a
			public const int feed_image_size = 2131361802;
			
			// aapt resource value: 0x7f0a0008
			public const int grid_prod_img = 2131361800;
			
			// aapt resource value: 0x7f0a0003
			public const int imageSize = 2131361795;
			
			// aapt resource value: 0x7f0a0002
			public const int main_bottom_margin = 2131361794;
			
			// aapt resource value: 0x7f0a0004
			public const int max_img_height = 2131361796;
			
			// aapt resource value: 0x7f0a000c
			public const int similar_item_width = 2131361804;
			
			// aapt resource value: 0x7f0a0009
			public const int table_item_padding = 2131361801;
			
			// aapt resource value: 0x7f0a000b
			public const int title_height = 2131361803;
			
			public const int ArrowDown = 2131361808;
			
			public const int FooterSpace = 2131361809;
			
			public const int Height = 2131361810;
			
			public const int home_big_hihglight_cell_side_padding = 2131361811;
			
			public const int spacing_very_large = 2131361812;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int aderentes = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int arrasaWeb = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int arrow_down = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int arrow_up = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int award_import = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int bafta = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int basket_text = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int bemvindo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int bg_next = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int border = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int border2 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int brits = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int btn_arrow_hover = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int btn_arrow_normal = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int btn_arrow_right = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int btn_basket = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int btn_basket_hover = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int btn_basket_normal = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int btn_basket_selected = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int btn_campanhas = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int btn_campanhas_normal = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int btn_campanhas_selected = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int btn_cancel = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int btn_cancel_hover = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int btn_cancel_normal = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int btn_categorias_normal = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int btn_categorias_selected = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int btn_category = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int btn_clear = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int btn_clear_hover = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int btn_clear_normal = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int btn_expandable = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int btn_facebook = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int btn_facebook_hover = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int btn_facebook_normal = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int btn_favorite = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int btn_favorite_hover = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int btn_favorite_normal = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int btn_favorites = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int btn_favoritos_normal = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int btn_favoritos_selected = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int btn_feed = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int btn_filter = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int btn_filter_hover = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int btn_filter_normal = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int btn_gray = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int btn_grid = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int btn_grid_hover = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int btn_grid_normal = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int btn_home = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int btn_inicio = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int btn_inicio_normal = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int btn_inicio_selected = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int btn_light_gray = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int btn_list = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int btn_list_hover = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int btn_list_normal = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int btn_lista = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int btn_lista_normal = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int btn_lista_selected = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int btn_live_normal = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int btn_live_selected = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int btn_mail = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int btn_mail_hover = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int btn_mail_normal = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int btn_map = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int btn_mapa_normal = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int btn_mapa_selected = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int btn_menu_catalogo = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int btn_menu_catalogo_normal = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int btn_menu_catalogo_selected = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int btn_menu_home_normal = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int btn_menu_home_selected = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int btn_menu_info = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int btn_menu_info_normal = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int btn_menu_info_selected = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int btn_menu_pesquisa = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int btn_menu_pesquisa_normal = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int btn_menu_pesquisa_selected = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int btn_menu_promo = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int btn_menu_promo_normal = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int btn_menu_promo_selected = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int btn_near_shops = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int btn_next = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int btn_notificacoes = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int btn_notificacoes_normal = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int btn_notificacoes_selected = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int btn_nova = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int btn_nova_normal = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int btn_nova_selected = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int btn_orange = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int btn_perto_normal = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int btn_perto_selected = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int btn_radio = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int btn_radio_checked = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int btn_radio_normal = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int btn_recentes = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int btn_recentes_normal = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int btn_recentes_selected = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int btn_scan = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int btn_scan_hover = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int btn_scan_normal = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int btn_search = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int btn_single = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int btn_single_hover = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int btn_single_normal = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int btn_sort = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int btn_sort_hover = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int btn_sort_normal = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int btn_tab = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int btn_tab2 = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int btn_text = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int btn_top = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int btn_topvendas_normal = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int btn_topvendas_selected = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int btn_trash = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int btn_trash_hover = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int btn_trash_normal = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int btn_twitter = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int btn_twitter_hover = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int btn_twitter_normal = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int btn_updown_hover = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int btn_updown_normal = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int camoes = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int cannes = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int cartao_20 = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int cartaoWeb = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int check = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int clubeleitura = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int common_signin_btn_icon_dark = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int common_signin_btn_icon_disabled_dark = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int common_signin_btn_icon_disabled_focus_light = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int common_signin_btn_icon_disabled_light = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int common_signin_btn_icon_focus_dark = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int common_signin_btn_icon_focus_light = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int common_signin_btn_icon_light = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int common_signin_btn_icon_normal_dark = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int common_signin_btn_icon_normal_light = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int common_signin_btn_icon_pressed_dark = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int common_signin_btn_icon_pressed_light = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int common_signin_btn_text_dark = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int common_signin_btn_text_disabled_dark = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int common_signin_btn_text_disabled_focus_dark = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int common_signin_btn_text_disabled_focus_light = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int common_signin_btn_text_disabled_light = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int common_signin_btn_text_focus_dark = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int common_signin_btn_text_focus_light = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int common_signin_btn_text_light = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int common_signin_btn_text_normal_dark = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int common_signin_btn_text_normal_light = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int common_signin_btn_text_pressed_dark = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int common_signin_btn_text_pressed_light = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int delivery = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int depreciado_50 = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int desc100 = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int desc200 = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int desc25 = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int desc35 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int desc45 = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int desc55 = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int desc75 = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int descfanc_10 = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int descfnac_15 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int description = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int dialog = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int dialog_title = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int dianamorados = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int dpReview = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int EdicaoDorrerel = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int eisa = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int emmy = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int empty_basket = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int exclusivo_10 = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int exclusivo_15 = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int exclusivoDorrerel = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int exclusivoWeb = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int exp_adois = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int exp_alojamento = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int exp_aventura = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int exp_bemestar = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int exp_ela = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int exp_ele = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int exp_familia = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int exp_gourmet = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int exp_noite = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int exp_refeicao = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int factssheet = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int fd_inicio = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int gGlobe = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int grammy = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int gray_separator = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int group_indicator = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int ic_plusone_medium_off_client = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int ic_plusone_small_off_client = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int ic_plusone_standard_off_client = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int ic_plusone_tall_off_client = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int ico_ajuda = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int ico_brinquedos = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int ico_cartaofnac = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int ico_condicoesgerais = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int ico_contatos = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int ico_cozinha = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int ico_descricao = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int ico_desporto = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int ico_entrega = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int ico_exclamacao = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int ico_fichaTecnica = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int ico_filmes = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int ico_fnacparamim = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int ico_foto = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int ico_gaming = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int ico_hourglass = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int ico_imagem = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int ico_informatica = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int ico_instrumentos = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int ico_kids = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int ico_livros = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int ico_lojas = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int ico_map = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int ico_merchandising = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int ico_mobile = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int ico_musica = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int ico_seguranca = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int ico_som = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int ico_todasCategorias = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int ico_trocas = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int Icon = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int indie = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int indisponivel = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int kinect = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int link_text = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int list_item = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int loader = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int loader01 = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int loader02 = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int loader03 = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int loader04 = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int loader05 = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int loader06 = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int loader07 = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int loader08 = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int loader09 = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int loader10 = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int loader11 = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int loader12 = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int loader13 = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int loader14 = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int loader15 = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int loader16 = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int loader17 = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int loader18 = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int logo_redunicre = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int logo_verisign = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int logo_visamastercard = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int manBook = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int map = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int mastercard = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int more_info = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int mtva = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int natal2011 = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int natBookAward = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int no_campaigns = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int no_connection = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int no_notifications = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int no_product = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int no_search = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int nobel = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int noimage = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int novidade = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int NTFmusica = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int ofertaDorrerel = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int ofertaWeb = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int OPS = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int oscar = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int outlet_tec = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int p_flash = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int picto_disney = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int picto_mickey = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int pindicator = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int pindicator_normal = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int pindicator_selected = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int playstationmove = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int pMinimo = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int PNL = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int portes = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int precofnacpt = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int precoWeb = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int price_color = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int promobile_20 = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int promobile_30 = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int promobile_40 = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int Promobile_50 = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int pulitzer = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int pVenda = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int pVerde = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int ratingbar = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int ratingbar_full_empty = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int ratingbar_full_filled = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int scroll = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int seleccao = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int selo_notificacoes = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int separator = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int shadow_left = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int shadow_right = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int splash = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int star_empty = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int star_full = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int switchbox = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int TDT = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int textbox = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int tipa = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int TMBIP = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int tools_bg = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int tools_favorite_on = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int txt = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int user = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int visa = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int xbox360 = 2130837822;
			
			public const int DefaultAvatarDorrerel = 2130837823;
			
			public const int GenericProductImage = 2130837824;
			
			public const int bannerbuttonlistempty = 2130837825;
			
			public const int edittextimput = 2130837826;
			
			public const int grid1 = 2130837827;
			
			public const int grid2 = 2130837828;
			
			public const int grid3 = 2130837829;
			
			public const int header = 2130837830;
			
			public const int home_icon_basket = 2130837831;
			
			public const int home_icon_cart = 2130837832;
			
			public const int home_icon_discover = 2130837833;
			
			public const int home_icon_dorrerel = 2130837834;
			
			public const int home_icon_locate = 2130837835;
			
			public const int home_icon_logout = 2130837836;
			
			public const int home_icon_scan = 2130837837;
			
			public const int home_icon_search = 2130837838;
			
			public const int home_pager_indicator = 2130837839;
			
			public const int ic_category_arrow_up = 2130837840;
			
			public const int ic_category_arrow_up_double = 2130837841;
			
			public const int icn_catalog = 2130837842;
			
			public const int icn_help = 2130837843;
			
			public const int icn_home = 2130837844;
			
			public const int icn_promotions = 2130837845;
			
			public const int icn_search = 2130837846;
			
			public const int loading_72 = 2130837847;
			
			public const int no_image_90x90 = 2130837848;
			
			public const int pin = 2130837849;
			
			public const int png_transparency = 2130837850;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f070068
			public const int actions = 2131165288;
			
			// aapt resource value: 0x7f070051
			public const int aderenteContainer = 2131165265;
			
			// aapt resource value: 0x7f070055
			public const int awardsContainer = 2131165269;
			
			// aapt resource value: 0x7f070072
			public const int bottom_bar = 2131165298;
			
			// aapt resource value: 0x7f07000c
			public const int browser = 2131165196;
			
			// aapt resource value: 0x7f0700b3
			public const int btnAddMessage = 2131165363;
			
			// aapt resource value: 0x7f070065
			public const int btnAddToBasket = 2131165285;
			
			// aapt resource value: 0x7f0700a7
			public const int btnAddress = 2131165351;
			
			// aapt resource value: 0x7f070056
			public const int btnAnotherInfo = 2131165270;
			
			// aapt resource value: 0x7f070073
			public const int btnApply = 2131165299;
			
			// aapt resource value: 0x7f07001e
			public const int btnBasket = 2131165214;
			
			// aapt resource value: 0x7f070049
			public const int btnBigImage = 2131165257;
			
			// aapt resource value: 0x7f070066
			public const int btnBuyNow = 2131165286;
			
			// aapt resource value: 0x7f07006a
			public const int btnCampaigns = 2131165290;
			
			// aapt resource value: 0x7f070014
			public const int btnCancel = 2131165204;
			
			// aapt resource value: 0x7f07001c
			public const int btnCategories = 2131165212;
			
			// aapt resource value: 0x7f0700c0
			public const int btnChangeGiftAmount = 2131165376;
			
			// aapt resource value: 0x7f0700ea
			public const int btnCheck = 2131165418;
			
			// aapt resource value: 0x7f0700e9
			public const int btnCheckCat = 2131165417;
			
			// aapt resource value: 0x7f070074
			public const int btnClear = 2131165300;
			
			// aapt resource value: 0x7f070012
			public const int btnConfirm = 2131165202;
			
			// aapt resource value: 0x7f070019
			public const int btnContinue = 2131165209;
			
			// aapt resource value: 0x7f070041
			public const int btnCountry = 2131165249;
			
			// aapt resource value: 0x7f0700a6
			public const int btnCreateAcc = 2131165350;
			
			// aapt resource value: 0x7f0700c9
			public const int btnCreditCard = 2131165385;
			
			// aapt resource value: 0x7f0700ec
			public const int btnCurrentSearch = 2131165420;
			
			// aapt resource value: 0x7f070083
			public const int btnDay = 2131165315;
			
			// aapt resource value: 0x7f0700b5
			public const int btnDiscount = 2131165365;
			
			// aapt resource value: 0x7f0700b6
			public const int btnEtantoCard = 2131165366;
			
			// aapt resource value: 0x7f070063
			public const int btnFacebook = 2131165283;
			
			// aapt resource value: 0x7f070023
			public const int btnFavorite = 2131165219;
			
			// aapt resource value: 0x7f07001d
			public const int btnFavorites = 2131165213;
			
			// aapt resource value: 0x7f07002d
			public const int btnFeed = 2131165229;
			
			// aapt resource value: 0x7f0700ee
			public const int btnFeedSearch = 2131165422;
			
			// aapt resource value: 0x7f070075
			public const int btnFilter = 2131165301;
			
			// aapt resource value: 0x7f0700cb
			public const int btnDorrerelCard = 2131165387;
			
			// aapt resource value: 0x7f070025
			public const int btnHighlights = 2131165221;
			
			// aapt resource value: 0x7f07009c
			public const int btnInsertDiscount = 2131165340;
			
			// aapt resource value: 0x7f0700bc
			public const int btnInsertEtantoCard = 2131165372;
			
			// aapt resource value: 0x7f0700c7
			public const int btnInsertGiftCard = 2131165383;
			
			// aapt resource value: 0x7f0700ed
			public const int btnLastSearch = 2131165421;
			
			// aapt resource value: 0x7f070032
			public const int btnLoadNewFeeds = 2131165234;
			
			// aapt resource value: 0x7f070062
			public const int btnMail = 2131165282;
			
			// aapt resource value: 0x7f070080
			public const int btnMap = 2131165312;
			
			// aapt resource value: 0x7f0700cf
			public const int btnMasterCard = 2131165391;
			
			// aapt resource value: 0x7f070084
			public const int btnMonth = 2131165316;
			
			// aapt resource value: 0x7f07007e
			public const int btnNear = 2131165310;
			
			// aapt resource value: 0x7f07000a
			public const int btnNo = 2131165194;
			
			// aapt resource value: 0x7f07006b
			public const int btnNotifications = 2131165291;
			
			// aapt resource value: 0x7f070026
			public const int btnRemakeOrder = 2131165222;
			
			// aapt resource value: 0x7f0700de
			public const int btnRemove = 2131165406;
			
			// aapt resource value: 0x7f07009a
			public const int btnRemoveDiscount = 2131165338;
			
			// aapt resource value: 0x7f0700c1
			public const int btnRemoveGiftCard = 2131165377;
			
			// aapt resource value: 0x7f070046
			public const int btnSaveAddress = 2131165254;
			
			// aapt resource value: 0x7f0700f2
			public const int btnScan = 2131165426;
			
			// aapt resource value: 0x7f0700f1
			public const int btnSearch = 2131165425;
			
			// aapt resource value: 0x7f0700a9
			public const int btnSelectShop = 2131165353;
			
			// aapt resource value: 0x7f07002b
			public const int btnSelection = 2131165227;
			
			// aapt resource value: 0x7f070087
			public const int btnShop = 2131165319;
			
			// aapt resource value: 0x7f07007f
			public const int btnShops = 2131165311;
			
			// aapt resource value: 0x7f070069
			public const int btnShowType = 2131165289;
			
			// aapt resource value: 0x7f070076
			public const int btnSort = 2131165302;
			
			// aapt resource value: 0x7f07002c
			public const int btnTop = 2131165228;
			
			// aapt resource value: 0x7f0700ca
			public const int btnTransferation = 2131165386;
			
			// aapt resource value: 0x7f070064
			public const int btnTwitter = 2131165284;
			
			// aapt resource value: 0x7f070009
			public const int btnYes = 2131165193;
			
			// aapt resource value: 0x7f07005a
			public const int btn_factsheet = 2131165274;
			
			// aapt resource value: 0x7f070059
			public const int btn_product_desc = 2131165273;
			
			// aapt resource value: 0x7f070008
			public const int buttoms = 2131165192;
			
			// aapt resource value: 0x7f07006d
			public const int campaignsList = 2131165293;
			
			// aapt resource value: 0x7f070020
			public const int categoriesList = 2131165216;
			
			// aapt resource value: 0x7f0700e8
			public const int categoryImage = 2131165416;
			
			// aapt resource value: 0x7f07000d
			public const int check_image = 2131165197;
			
			// aapt resource value: 0x7f0700a4
			public const int chkConditions = 2131165348;
			
			// aapt resource value: 0x7f0700b9
			public const int chkPayWithEtanto = 2131165369;
			
			// aapt resource value: 0x7f0700a1
			public const int chkPingMail = 2131165345;
			
			// aapt resource value: 0x7f070028
			public const int chkReceiveNotif = 2131165224;
			
			// aapt resource value: 0x7f0700ab
			public const int chkUpOrder = 2131165355;
			
			// aapt resource value: 0x7f0700b2
			public const int chkWrapOrder = 2131165362;
			
			// aapt resource value: 0x7f0700ae
			public const int contAddr = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public const int contAddresses = 2131165359;
			
			// aapt resource value: 0x7f070088
			public const int contAllowMailing = 2131165320;
			
			// aapt resource value: 0x7f070018
			public const int contBillingAddress = 2131165208;
			
			// aapt resource value: 0x7f070099
			public const int contDiscount = 2131165337;
			
			// aapt resource value: 0x7f0700b7
			public const int contEtantoCard = 2131165367;
			
			// aapt resource value: 0x7f070096
			public const int contExtendedPriceInfo = 2131165334;
			
			// aapt resource value: 0x7f0700be
			public const int contGiftCards = 2131165374;
			
			// aapt resource value: 0x7f0700b0
			public const int contProducts = 2131165360;
			
			// aapt resource value: 0x7f0700d2
			public const int contSendAddress = 2131165394;
			
			// aapt resource value: 0x7f0700b4
			public const int contSendTypes = 2131165364;
			
			// aapt resource value: 0x7f0700a8
			public const int contShop = 2131165352;
			
			// aapt resource value: 0x7f07000e
			public const int container = 2131165198;
			
			// aapt resource value: 0x7f070048
			public const int container_buttons = 2131165256;
			
			// aapt resource value: 0x7f0700f5
			public const int contentFrame = 2131165429;
			
			// aapt resource value: 0x7f07003e
			public const int countryType = 2131165246;
			
			// aapt resource value: 0x7f070011
			public const int customContainer = 2131165201;
			
			// aapt resource value: 0x7f07001b
			public const int customViewContainer = 2131165211;
			
			// aapt resource value: 0x7f070027
			public const int dataTable = 2131165223;
			
			// aapt resource value: 0x7f0700e5
			public const int description = 2131165413;
			
			// aapt resource value: 0x7f070015
			public const int emptyContainer = 2131165205;
			
			// aapt resource value: 0x7f0700b8
			public const int etantoInfo = 2131165368;
			
			// aapt resource value: 0x7f070021
			public const int favoritesList = 2131165217;
			
			// aapt resource value: 0x7f070067
			public const int grid = 2131165287;
			
			// aapt resource value: 0x7f070017
			public const int hasAddress = 2131165207;
			
			// aapt resource value: 0x7f07008d
			public const int hasProduct = 2131165325;
			
			// aapt resource value: 0x7f0700df
			public const int highlightPager = 2131165407;
			
			// aapt resource value: 0x7f07002f
			public const int homeDataList = 2131165231;
			
			// aapt resource value: 0x7f07002e
			public const int homeSwitcher = 2131165230;
			
			// aapt resource value: 0x7f070004
			public const int hybrid = 2131165188;
			
			// aapt resource value: 0x7f070057
			public const int ico1 = 2131165271;
			
			// aapt resource value: 0x7f07005b
			public const int ico2 = 2131165275;
			
			// aapt resource value: 0x7f07005d
			public const int ico3 = 2131165277;
			
			// aapt resource value: 0x7f0700f4
			public const int icoCategory = 2131165428;
			
			// aapt resource value: 0x7f07004a
			public const int image = 2131165258;
			
			// aapt resource value: 0x7f07008c
			public const int imageBasketEmpty = 2131165324;
			
			// aapt resource value: 0x7f0700d9
			public const int imgAward = 2131165401;
			
			// aapt resource value: 0x7f0700e1
			public const int imgIco = 2131165409;
			
			// aapt resource value: 0x7f0700e6
			public const int imgIndisponivel = 2131165414;
			
			// aapt resource value: 0x7f0700e0
			public const int indicator = 2131165408;
			
			// aapt resource value: 0x7f070077
			public const int lblAddress = 2131165303;
			
			// aapt resource value: 0x7f070052
			public const int lblAderentePrice = 2131165266;
			
			// aapt resource value: 0x7f07005e
			public const int lblAvaliability = 2131165278;
			
			// aapt resource value: 0x7f0700da
			public const int lblAward = 2131165402;
			
			// aapt resource value: 0x7f07005f
			public const int lblCarriageCost = 2131165279;
			
			// aapt resource value: 0x7f07004b
			public const int lblCategory = 2131165259;
			
			// aapt resource value: 0x7f0700d4
			public const int lblChangeBillingAddress = 2131165396;
			
			// aapt resource value: 0x7f0700d3
			public const int lblChangeShippingAddress = 2131165395;
			
			// aapt resource value: 0x7f0700a5
			public const int lblConditions = 2131165349;
			
			// aapt resource value: 0x7f0700e2
			public const int lblDesc = 2131165410;
			
			// aapt resource value: 0x7f070050
			public const int lblDiscount = 2131165264;
			
			// aapt resource value: 0x7f07007b
			public const int lblEmail = 2131165307;
			
			// aapt resource value: 0x7f070022
			public const int lblEmpty = 2131165218;
			
			// aapt resource value: 0x7f0700d6
			public const int lblEntity = 2131165398;
			
			// aapt resource value: 0x7f0700ba
			public const int lblEtantoText = 2131165370;
			
			// aapt resource value: 0x7f0700dd
			public const int lblExpedido = 2131165405;
			
			// aapt resource value: 0x7f070095
			public const int lblExpeditionPrice = 2131165333;
			
			// aapt resource value: 0x7f07007c
			public const int lblGPS = 2131165308;
			
			// aapt resource value: 0x7f0700bd
			public const int lblGiftCard = 2131165373;
			
			// aapt resource value: 0x7f070016
			public const int lblInfo = 2131165206;
			
			// aapt resource value: 0x7f0700e7
			public const int lblLocality = 2131165415;
			
			// aapt resource value: 0x7f070010
			public const int lblMessage = 2131165200;
			
			// aapt resource value: 0x7f07004c
			public const int lblName = 2131165260;
			
			// aapt resource value: 0x7f07008e
			public const int lblNavMenu1 = 2131165326;
			
			// aapt resource value: 0x7f07008f
			public const int lblNavMenu2 = 2131165327;
			
			// aapt resource value: 0x7f070090
			public const int lblNavMenu3 = 2131165328;
			
			// aapt resource value: 0x7f070091
			public const int lblNavMenu4 = 2131165329;
			
			// aapt resource value: 0x7f070092
			public const int lblNavMenu5 = 2131165330;
			
			// aapt resource value: 0x7f0700d5
			public const int lblOrderNumber = 2131165397;
			
			// aapt resource value: 0x7f070098
			public const int lblOrderTotal = 2131165336;
			
			// aapt resource value: 0x7f07004d
			public const int lblParticipants = 2131165261;
			
			// aapt resource value: 0x7f070024
			public const int lblPayInfo = 2131165220;
			
			// aapt resource value: 0x7f07004f
			public const int lblPreviousPrice = 2131165263;
			
			// aapt resource value: 0x7f07004e
			public const int lblPrice = 2131165262;
			
			// aapt resource value: 0x7f070097
			public const int lblProductCount = 2131165335;
			
			// aapt resource value: 0x7f0700db
			public const int lblQuantity = 2131165403;
			
			// aapt resource value: 0x7f07009e
			public const int lblRecPass = 2131165342;
			
			// aapt resource value: 0x7f0700d7
			public const int lblReference = 2131165399;
			
			// aapt resource value: 0x7f070079
			public const int lblScheldule = 2131165305;
			
			// aapt resource value: 0x7f070094
			public const int lblSimpleTotal = 2131165332;
			
			// aapt resource value: 0x7f07000f
			public const int lblTitle = 2131165199;
			
			// aapt resource value: 0x7f07005c
			public const int lbl_factsheet = 2131165276;
			
			// aapt resource value: 0x7f070058
			public const int lbl_product_desc = 2131165272;
			
			// aapt resource value: 0x7f070005
			public const int light = 2131165189;
			
			// aapt resource value: 0x7f070029
			public const int listContainer = 2131165225;
			
			// aapt resource value: 0x7f070031
			public const int lvFeeds = 2131165233;
			
			// aapt resource value: 0x7f07007a
			public const int mailContainer = 2131165306;
			
			// aapt resource value: 0x7f07002a
			public const int mainBg = 2131165226;
			
			// aapt resource value: 0x7f07007d
			public const int map = 2131165309;
			
			// aapt resource value: 0x7f070006
			public const int medium = 2131165190;
			
			// aapt resource value: 0x7f0700eb
			public const int message = 2131165419;
			
			// aapt resource value: 0x7f070060
			public const int moreProducts = 2131165280;
			
			// aapt resource value: 0x7f07001a
			public const int noAddress = 2131165210;
			
			// aapt resource value: 0x7f07008b
			public const int noProduct = 2131165323;
			
			// aapt resource value: 0x7f07006e
			public const int no_campaigns = 2131165294;
			
			// aapt resource value: 0x7f070070
			public const int no_notifications = 2131165296;
			
			// aapt resource value: 0x7f070000
			public const int none = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int normal = 2131165185;
			
			// aapt resource value: 0x7f070039
			public const int normalPostalCode = 2131165241;
			
			// aapt resource value: 0x7f07006f
			public const int notificationsList = 2131165295;
			
			// aapt resource value: 0x7f070081
			public const int pageSwitch = 2131165313;
			
			// aapt resource value: 0x7f07001f
			public const int pageSwitcher = 2131165215;
			
			// aapt resource value: 0x7f0700cc
			public const int payMethod1 = 2131165388;
			
			// aapt resource value: 0x7f0700d0
			public const int payMethod2 = 2131165392;
			
			// aapt resource value: 0x7f0700d1
			public const int payMethod3 = 2131165393;
			
			// aapt resource value: 0x7f0700c8
			public const int paysTabs = 2131165384;
			
			// aapt resource value: 0x7f0700a0
			public const int pingMail = 2131165344;
			
			// aapt resource value: 0x7f070093
			public const int productsList = 2131165331;
			
			// aapt resource value: 0x7f07006c
			public const int promoSwitcher = 2131165292;
			
			// aapt resource value: 0x7f070033
			public const int rGroupGender = 2131165235;
			
			// aapt resource value: 0x7f0700cd
			public const int radioGroup = 2131165389;
			
			// aapt resource value: 0x7f070053
			public const int rating = 2131165267;
			
			// aapt resource value: 0x7f0700d8
			public const int rbtnAddr = 2131165400;
			
			// aapt resource value: 0x7f07003f
			public const int rbtnContinental = 2131165247;
			
			// aapt resource value: 0x7f070034
			public const int rbtnFemale = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int rbtnMale = 2131165237;
			
			// aapt resource value: 0x7f07008a
			public const int rbtnNo = 2131165322;
			
			// aapt resource value: 0x7f070040
			public const int rbtnOtherCountry = 2131165248;
			
			// aapt resource value: 0x7f0700ac
			public const int rbtnSr = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public const int rbtnSra = 2131165357;
			
			// aapt resource value: 0x7f0700ce
			public const int rbtnVisa = 2131165390;
			
			// aapt resource value: 0x7f070089
			public const int rbtnYes = 2131165321;
			
			// aapt resource value: 0x7f070002
			public const int satellite = 2131165186;
			
			// aapt resource value: 0x7f070078
			public const int schelduleContainer = 2131165304;
			
			// aapt resource value: 0x7f070047
			public const int scroll = 2131165255;
			
			// aapt resource value: 0x7f0700ef
			public const int searchCont = 2131165423;
			
			// aapt resource value: 0x7f070013
			public const int separator = 2131165203;
			
			// aapt resource value: 0x7f0700aa
			public const int shopInfo = 2131165354;
			
			// aapt resource value: 0x7f070061
			public const int similarProductsCont = 2131165281;
			
			// aapt resource value: 0x7f070054
			public const int stimuliContainer = 2131165268;
			
			// aapt resource value: 0x7f0700e3
			public const int subcategory = 2131165411;
			
			// aapt resource value: 0x7f070003
			public const int terrain = 2131165187;
			
			// aapt resource value: 0x7f0700f3
			public const int test = 2131165427;
			
			// aapt resource value: 0x7f070007
			public const int text = 2131165191;
			
			// aapt resource value: 0x7f0700e4
			public const int title = 2131165412;
			
			// aapt resource value: 0x7f07000b
			public const int titleContainer = 2131165195;
			
			// aapt resource value: 0x7f070030
			public const int topSalesPager = 2131165232;
			
			// aapt resource value: 0x7f070038
			public const int txtAddress = 2131165240;
			
			// aapt resource value: 0x7f070045
			public const int txtAlias = 2131165253;
			
			// aapt resource value: 0x7f070086
			public const int txtCardNumber = 2131165318;
			
			// aapt resource value: 0x7f070042
			public const int txtCellphone = 2131165250;
			
			// aapt resource value: 0x7f070044
			public const int txtContributorNumber = 2131165252;
			
			// aapt resource value: 0x7f07009b
			public const int txtDiscount = 2131165339;
			
			// aapt resource value: 0x7f070071
			public const int txtEmail = 2131165297;
			
			// aapt resource value: 0x7f0700bb
			public const int txtEtantoCard = 2131165371;
			
			// aapt resource value: 0x7f0700bf
			public const int txtGiftAmount = 2131165375;
			
			// aapt resource value: 0x7f0700c2
			public const int txtGiftCard1 = 2131165378;
			
			// aapt resource value: 0x7f0700c3
			public const int txtGiftCard2 = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public const int txtGiftCard3 = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public const int txtGiftCard4 = 2131165381;
			
			// aapt resource value: 0x7f0700c6
			public const int txtGiftCardCod = 2131165382;
			
			// aapt resource value: 0x7f07003d
			public const int txtLocale = 2131165245;
			
			// aapt resource value: 0x7f070082
			public const int txtNIB = 2131165314;
			
			// aapt resource value: 0x7f070036
			public const int txtName = 2131165238;
			
			// aapt resource value: 0x7f07009f
			public const int txtNewEmail = 2131165343;
			
			// aapt resource value: 0x7f0700a2
			public const int txtNewPass = 2131165346;
			
			// aapt resource value: 0x7f07009d
			public const int txtPass = 2131165341;
			
			// aapt resource value: 0x7f070043
			public const int txtPhone = 2131165251;
			
			// aapt resource value: 0x7f07003a
			public const int txtPostalCode1 = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int txtPostalCode2 = 2131165243;
			
			// aapt resource value: 0x7f0700dc
			public const int txtQuantity = 2131165404;
			
			// aapt resource value: 0x7f0700a3
			public const int txtRepeatNewPass = 2131165347;
			
			// aapt resource value: 0x7f0700f0
			public const int txtSearch = 2131165424;
			
			// aapt resource value: 0x7f07003c
			public const int txtSinglePostalCode = 2131165244;
			
			// aapt resource value: 0x7f070037
			public const int txtSurname = 2131165239;
			
			// aapt resource value: 0x7f070085
			public const int txtYear = 2131165317;
			
			// aapt resource value: 0x7f0700b1
			public const int wrapOrder = 2131165361;
			
			public const int Content_View = 2131165430;
			
			public const int Feed_BtnNew = 2131165431;
			
			public const int Feed_List = 2131165432;
			
			public const int Fragment_Container = 2131165433;
			
			public const int Highlights_List = 2131165434;
			
			public const int Home_Flipper = 2131165435;
			
			public const int Home_btnFeed = 2131165436;
			
			public const int Home_btnOfertas = 2131165437;
			
			public const int Home_btnTop = 2131165438;
			
			public const int ImgHelpIcon = 2131165439;
			
			public const int ImgIcon = 2131165440;
			
			public const int ImgImage = 2131165441;
			
			public const int LblActPrice = 2131165442;
			
			public const int LblAvailability = 2131165443;
			
			public const int LblDescrip = 2131165444;
			
			public const int LblDistance = 2131165445;
			
			public const int LblNotificationTitle = 2131165446;
			
			public const int LblOgPrice = 2131165447;
			
			public const int LblRating = 2131165448;
			
			public const int LblTitle = 2131165449;
			
			public const int RelativeLayout1 = 2131165450;
			
			public const int TopSales_Pager = 2131165451;
			
			public const int Txt = 2131165452;
			
			public const int TxtQuantity = 2131165453;
			
			public const int addProdToStep = 2131165454;
			
			public const int adress = 2131165455;
			
			public const int advdiscountinfo_text = 2131165456;
			
			public const int advdiscountinfo_textbox = 2131165457;
			
			public const int alertBoxCancel = 2131165458;
			
			public const int alertBoxCaption = 2131165459;
			
			public const int alertBoxConfirm = 2131165460;
			
			public const int alertBoxTextbox = 2131165461;
			
			public const int alertBoxTitle = 2131165462;
			
			public const int authors_and_publisher = 2131165463;
			
			public const int basketemail_btnConfirmar = 2131165464;
			
			public const int basketemail_emailtextbox = 2131165465;
			
			public const int basketstep1_basketcheckout = 2131165466;
			
			public const int basketstep1_btninserirdesconto = 2131165467;
			
			public const int basketstep1_btnremoverdesconto = 2131165468;
			
			public const int basketstep1_layoutdiscountInfo = 2131165469;
			
			public const int basketstep1_layoutpromolist = 2131165470;
			
			public const int basketstep1_listarticles = 2131165471;
			
			public const int basketstep1_localydiscounttotalprice = 2131165472;
			
			public const int basketstep1_ordertotalprice = 2131165473;
			
			public const int basketstep1_transporttotalprice = 2131165474;
			
			public const int basketstep1_txtarticlestotal = 2131165475;
			
			public const int basketstep1_txtnoproducts = 2131165476;
			
			public const int baskettry_btnRemakeOrder = 2131165477;
			
			public const int baskettry_txtInfo = 2131165478;
			
			public const int btnAddressTab = 2131165479;
			
			public const int btnCancelDialog = 2131165480;
			
			public const int btnConfirmDialog = 2131165481;
			
			public const int btnFavoriteCategoryProduct = 2131165482;
			
			public const int btnGrid = 2131165483;
			
			public const int btnProdToBuyRemove = 2131165484;
			
			public const int btnShopTab = 2131165485;
			
			public const int btnTypeCreditCard = 2131165486;
			
			public const int btnTypeDorrerelCard = 2131165487;
			
			public const int btnTypeMbWay = 2131165488;
			
			public const int btn_continue = 2131165489;
			
			public const int buttonCategories = 2131165490;
			
			public const int buttonFavorites = 2131165491;
			
			public const int campaignList = 2131165492;
			
			public const int campaignListEmpty = 2131165493;
			
			public const int category_listview = 2131165494;
			
			public const int category_title = 2131165495;
			
			public const int cbCondicoes = 2131165496;
			
			public const int cbEmail = 2131165497;
			
			public const int cellpromos_textname = 2131165498;
			
			public const int cellpromos_textprice = 2131165499;
			
			public const int checkBoxNotificationEnabled = 2131165500;
			
			public const int checkBoxReceiveNotif = 2131165501;
			
			public const int chkCheck = 2131165502;
			
			public const int chkSendMode = 2131165503;
			
			public const int conditionsLink = 2131165504;
			
			public const int content_frame = 2131165505;
			
			public const int coordinates = 2131165506;
			
			public const int creditSection = 2131165507;
			
			public const int details_content_buy = 2131165508;
			
			public const int details_content_order = 2131165509;
			
			public const int details_content_price = 2131165510;
			
			public const int details_content_reference = 2131165511;
			
			public const int details_highlights = 2131165512;
			
			public const int discountSection = 2131165513;
			
			public const int dorrerelCardSection = 2131165514;
			
			public const int edEmail = 2131165515;
			
			public const int edPass = 2131165516;
			
			public const int edtAddress1 = 2131165517;
			
			public const int edtAddress2 = 2131165518;
			
			public const int edtAddress2_1 = 2131165519;
			
			public const int edtAddress2_2 = 2131165520;
			
			public const int edtAddress3 = 2131165521;
			
			public const int edtAddress4 = 2131165522;
			
			public const int edtAddress5 = 2131165523;
			
			public const int edtAddress6 = 2131165524;
			
			public const int edtAddress7 = 2131165525;
			
			public const int edtFirstName = 2131165526;
			
			public const int edtLastName = 2131165527;
			
			public const int emailTitle = 2131165528;
			
			public const int etantoSection = 2131165529;
			
			public const int favorite_listview = 2131165530;
			
			public const int flipper = 2131165531;
			
			public const int fragment_container = 2131165532;
			
			public const int infoSection = 2131165533;
			
			public const int key = 2131165534;
			
			public const int label = 2131165535;
			
			public const int layout1 = 2131165536;
			
			public const int layoutEtantoText = 2131165537;
			
			public const int layoutGiftCard = 2131165538;
			
			public const int layoutMethod = 2131165539;
			
			public const int layoutMethodAddress = 2131165540;
			
			public const int layoutWrapInCart = 2131165541;
			
			public const int lblTotalExpeditions = 2131165542;
			
			public const int lblTotalExpenditionsText = 2131165543;
			
			public const int lblTotalOrder = 2131165544;
			
			public const int lblTotalOrderText = 2131165545;
			
			public const int linPostalCode = 2131165546;
			
			public const int ll_addresses = 2131165547;
			
			public const int ll_root = 2131165548;
			
			public const int lvProducts = 2131165549;
			
			public const int mainFrameLayout = 2131165550;
			
			public const int main_content = 2131165551;
			
			public const int menuStep1 = 2131165552;
			
			public const int menuStep2 = 2131165553;
			
			public const int menuStep3 = 2131165554;
			
			public const int methodPrice = 2131165555;
			
			public const int notificationList = 2131165556;
			
			public const int notificationListEmpty = 2131165557;
			
			public const int old_price = 2131165558;
			
			public const int online_shop_email = 2131165559;
			
			public const int online_shop_schedule = 2131165560;
			
			public const int out_of_stock_image = 2131165561;
			
			public const int pic = 2131165562;
			
			public const int price = 2131165563;
			
			public const int prodToBuyQuant = 2131165564;
			
			public const int prodToBuyQuantAlt = 2131165565;
			
			public const int product_image = 2131165566;
			
			public const int product_rate = 2131165567;
			
			public const int radioContinental = 2131165568;
			
			public const int radioF = 2131165569;
			
			public const int radioM = 2131165570;
			
			public const int radioOutros = 2131165571;
			
			public const int ratingbar = 2131165572;
			
			public const int rbFemale = 2131165573;
			
			public const int rbMale = 2131165574;
			
			public const int rbtn_address = 2131165575;
			
			public const int rdgSex = 2131165576;
			
			public const int recPass = 2131165577;
			
			public const int review = 2131165578;
			
			public const int search_actions = 2131165579;
			
			public const int search_holder = 2131165580;
			
			public const int search_tab_feed = 2131165581;
			
			public const int search_tab_feed_holder = 2131165582;
			
			public const int search_tab_history = 2131165583;
			
			public const int search_tab_search = 2131165584;
			
			public const int search_tab_search_button = 2131165585;
			
			public const int search_tab_search_cancel = 2131165586;
			
			public const int search_tab_search_scan = 2131165587;
			
			public const int search_tab_search_text = 2131165588;
			
			public const int sendSection = 2131165589;
			
			public const int shopList = 2131165590;
			
			public const int shopRadioGrp = 2131165591;
			
			public const int shop_dorrerelPortugal_location = 2131165592;
			
			public const int social_photo = 2131165593;
			
			public const int spaceBtns = 2131165594;
			
			public const int stepsAddressAddress = 2131165595;
			
			public const int stepsAddressName = 2131165596;
			
			public const int stepsProductAvail = 2131165597;
			
			public const int stepsProductName = 2131165598;
			
			public const int stepsSendMethodCheck = 2131165599;
			
			public const int stepsSendMethodName = 2131165600;
			
			public const int switcher = 2131165601;
			
			public const int teaserSection = 2131165602;
			
			public const int text1 = 2131165603;
			
			public const int textLogin = 2131165604;
			
			public const int textName = 2131165605;
			
			public const int text_old_price = 2131165606;
			
			public const int text_price = 2131165607;
			
			public const int titles = 2131165608;
			
			public const int transferationSection = 2131165609;
			
			public const int tvBillingAddress = 2131165610;
			
			public const int tvEtantoText = 2131165611;
			
			public const int tvPaymentAddress = 2131165612;
			
			public const int tv_address = 2131165613;
			
			public const int tv_address_name = 2131165614;
			
			public const int txtConfPass = 2131165615;
			
			public const int txtDorrerelCard = 2131165616;
			
			public const int txtGiftCardDorrerel00 = 2131165617;
			
			public const int txtGiftCardDorrerel01 = 2131165618;
			
			public const int txtGiftCardDorrerel02 = 2131165619;
			
			public const int txtGiftCardDorrerel03 = 2131165620;
			
			public const int txtGiftCardDorrerelPin = 2131165621;
			
			public const int txtGiftReduceAmount = 2131165622;
			
			public const int txtInfo = 2131165623;
			
			public const int txtInsertEtantoCard = 2131165624;
			
			public const int txtNoGiftCard = 2131165625;
			
			public const int txtPlaceholder = 2131165626;
			
			public const int txtPrice = 2131165627;
			
			public const int txtViewMsg = 2131165628;
			
			public const int txtViewTitle = 2131165629;
			
			public const int value = 2131165630;
			
			public const int viewFlipper = 2131165631;
			
			public const int viewGroup = 2131165632;
			
			public const int viewMethodAddress = 2131165633;
			
			public const int viewMethodShop = 2131165634;
			
			public const int viewProductLoading = 2131165635;
			
			public const int viewpager = 2131165636;
			
			public const int warnMail = 2131165637;
			
			public const int wv_web_view = 2131165638;
			
			public const int zoneInfoShop = 2131165639;
			
			public const int zoneMethodAddress = 2131165640;
			
			public const int TopSales_List = 2131165641;
			
			public const int TopSales_Title = 2131165642;
			
			public const int btn_reviews = 2131165643;
			
			public const int product_availability = 2131165644;
			
			public const int product_content = 2131165645;
			
			public const int product_description = 2131165646;
			
			public const int product_error_text = 2131165647;
			
			public const int product_images = 2131165648;
			
			public const int product_images_indicator = 2131165649;
			
			public const int product_old_price = 2131165650;
			
			public const int product_price = 2131165651;
			
			public const int product_rating = 2131165652;
			
			public const int product_subtitle = 2131165653;
			
			public const int product_title = 2131165654;
			
			public const int txtNewFirstName = 2131165655;
			
			public const int txtNewLastName = 2131165656;
			
			public const int txtNewPhone = 2131165657;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int activity_question = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Browser = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int checkable_list_item = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int container = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int dialog = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int EmptyView = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int FactsheetRow = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int fragment_billing_address = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int fragment_category = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int fragment_ccvpay_accepted = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int fragment_ccvpay_not_accepted = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int fragment_factssheet = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int fragment_dorrerel_para_mim = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int fragment_home = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int fragment_new_address = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int fragment_product = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int fragment_products = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int fragment_promo = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int fragment_rec_password = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int fragment_rec_password_success = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int fragment_search_action = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int fragment_search_result = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int fragment_shop_detail = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int fragment_shops = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int fragment_signup = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int fragment_step1 = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int fragment_step2 = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int fragment_step3 = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int fragment_step4 = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int fragment_transferation = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int grid_item_product = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int List = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int list_item_address = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int list_item_award = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int list_item_basket_product = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int list_item_big_highlight = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int list_item_category = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int list_item_feed = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int list_item_help = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int list_item_highlight = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int list_item_notification = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int list_item_price_info = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int list_item_product = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int list_item_product_big = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int list_item_shop = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int list_item_two_line = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int ListCategoryCheckable = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int ListCheckable = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int Main = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int NoNetwork = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int Search = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int Search1 = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int splash = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int TextTitle = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int toast = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int TopSalesPage = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int zxingscanneractivitylayout = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int zxingscannerfragmentlayout = 2130903097;
			
			public const int AddressForm = 2130903098;
			
			public const int AlertEditBox = 2130903099;
			
			public const int CellFavorite = 2130903100;
			
			public const int CellFavoriteCategories = 2130903101;
			
			public const int FragmentHome = 2130903102;
			
			public const int FragmentInfo = 2130903103;
			
			public const int FragmentPromo = 2130903104;
			
			public const int FragmentSearchAction = 2130903105;
			
			public const int GenericMessageLayout = 2130903106;
			
			public const int LayoutBasketProducts = 2130903107;
			
			public const int LayoutBasketSendModes = 2130903108;
			
			public const int LayoutCategories = 2130903109;
			
			public const int LayoutCategoryNotification = 2130903110;
			
			public const int LayoutHelp = 2130903111;
			
			public const int LayoutNotications = 2130903112;
			
			public const int LayoutProductsGrid = 2130903113;
			
			public const int LayoutProductsSearch = 2130903114;
			
			public const int LayoutProductsZoom = 2130903115;
			
			public const int LayoutShop = 2130903116;
			
			public const int MainActivity = 2130903117;
			
			public const int MainActivityHandheld = 2130903118;
			
			public const int PayAccepted = 2130903119;
			
			public const int SplashScreenLayout = 2130903120;
			
			public const int Step3Activity = 2130903121;
			
			public const int StepsAddress = 2130903122;
			
			public const int StepsMethod = 2130903123;
			
			public const int StepsProduct = 2130903124;
			
			public const int basket_address_item = 2130903125;
			
			public const int cell_promos = 2130903126;
			
			public const int dorrerelParaMim = 2130903127;
			
			public const int feed_item = 2130903128;
			
			public const int fragment_activity = 2130903129;
			
			public const int fragment_booksummary = 2130903130;
			
			public const int fragment_catalogue = 2130903131;
			
			public const int fragment_ccv_pay = 2130903132;
			
			public const int fragment_factsheet = 2130903133;
			
			public const int fragment_web_view = 2130903134;
			
			public const int home_item_header_layout = 2130903135;
			
			public const int home_item_layout = 2130903136;
			
			public const int item_property = 2130903137;
			
			public const int item_review = 2130903138;
			
			public const int product_thumb_layout = 2130903139;
			
			public const int screen_basketemail = 2130903140;
			
			public const int screen_basketemail2 = 2130903141;
			
			public const int screen_basketstep1 = 2130903142;
			
			public const int screen_baskettry = 2130903143;
			
			public const int search_result_frag = 2130903144;
			
			public const int search_tab = 2130903145;
			
			public const int search_tab_search = 2130903146;
			
			public const int shopFragment = 2130903147;
			
			public const int shops = 2130903148;
			
			public const int step4team8in1 = 2130903149;
			
			public const int step_2 = 2130903150;
			
			public const int teaser_layout = 2130903151;
			
			public const int transferation_pay_ok = 2130903152;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Plurals {
			
			// aapt resource value: 0x7f0b0000
			public const int product = 2131427328;
			
			public const int basketstep1_quantity = 2131427329;
			
			public const int lQuantityProduct2 = 2131427330;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f050000
			public const int cash = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int countries = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int jQuery = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int pagamento = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int shops = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int stores = 2131034117;
			
			public const int lojas_dorrerel_original = 2131034118;
			
			public const int paises = 2131034119;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f080064
			public const int accept_condition = 2131230820;
			
			// aapt resource value: 0x7f080024
			public const int @add = 2131230756;
			
			// aapt resource value: 0x7f080023
			public const int add_toBasket = 2131230755;
			
			// aapt resource value: 0x7f080065
			public const int app_id = 2131230821;
			
			// aapt resource value: 0x7f080019
			public const int app_name = 2131230745;
			
			// aapt resource value: 0x7f080014
			public const int auth_client_needs_enabling_title = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int auth_client_needs_installation_title = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int auth_client_needs_update_title = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int auth_client_play_services_err_notification_msg = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int auth_client_requested_by_msg = 2131230744;
			
			// aapt resource value: 0x7f080013
			public const int auth_client_using_bad_version_title = 2131230739;
			
			// aapt resource value: 0x7f08003c
			public const int basket_step3_1 = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int basket_step3_2 = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int basket_step3_3 = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int basket_step3_4 = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int basket_step3_5 = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int basket_step5_2 = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int basket_step5_3 = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int basket_step_name1 = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int basket_step_name2 = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int basket_step_name3 = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int basket_step_name4 = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int basket_step_name5 = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int basket_wraporder_text1 = 2131230792;
			
			// aapt resource value: 0x7f080020
			public const int btn_search = 2131230752;
			
			// aapt resource value: 0x7f080025
			public const int buy_now = 2131230757;
			
			// aapt resource value: 0x7f080038
			public const int by_name = 2131230776;
			
			// aapt resource value: 0x7f080037
			public const int by_price = 2131230775;
			
			// aapt resource value: 0x7f08001a
			public const int cancel = 2131230746;
			
			// aapt resource value: 0x7f080063
			public const int change_billing_address = 2131230819;
			
			// aapt resource value: 0x7f080062
			public const int change_shipping_address = 2131230818;
			
			// aapt resource value: 0x7f08001b
			public const int close = 2131230747;
			
			// aapt resource value: 0x7f08004a
			public const int cod_promo = 2131230794;
			
			// aapt resource value: 0x7f080006
			public const int common_google_play_services_enable_button = 2131230726;
			
			// aapt resource value: 0x7f080005
			public const int common_google_play_services_enable_text = 2131230725;
			
			// aapt resource value: 0x7f080004
			public const int common_google_play_services_enable_title = 2131230724;
			
			// aapt resource value: 0x7f080003
			public const int common_google_play_services_install_button = 2131230723;
			
			// aapt resource value: 0x7f080001
			public const int common_google_play_services_install_text_phone = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int common_google_play_services_install_text_tablet = 2131230722;
			
			// aapt resource value: 0x7f080000
			public const int common_google_play_services_install_title = 2131230720;
			
			// aapt resource value: 0x7f08000c
			public const int common_google_play_services_invalid_account_text = 2131230732;
			
			// aapt resource value: 0x7f08000b
			public const int common_google_play_services_invalid_account_title = 2131230731;
			
			// aapt resource value: 0x7f08000a
			public const int common_google_play_services_network_error_text = 2131230730;
			
			// aapt resource value: 0x7f080009
			public const int common_google_play_services_network_error_title = 2131230729;
			
			// aapt resource value: 0x7f08000d
			public const int common_google_play_services_unknown_issue = 2131230733;
			
			// aapt resource value: 0x7f08000f
			public const int common_google_play_services_unsupported_text = 2131230735;
			
			// aapt resource value: 0x7f08000e
			public const int common_google_play_services_unsupported_title = 2131230734;
			
			// aapt resource value: 0x7f080010
			public const int common_google_play_services_update_button = 2131230736;
			
			// aapt resource value: 0x7f080008
			public const int common_google_play_services_update_text = 2131230728;
			
			// aapt resource value: 0x7f080007
			public const int common_google_play_services_update_title = 2131230727;
			
			// aapt resource value: 0x7f080011
			public const int common_signin_button_text = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int common_signin_button_text_long = 2131230738;
			
			// aapt resource value: 0x7f08002a
			public const int complete_order = 2131230762;
			
			// aapt resource value: 0x7f080027
			public const int continue_text = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int create_acc_text = 2131230760;
			
			// aapt resource value: 0x7f08004d
			public const int credit_card = 2131230797;
			
			// aapt resource value: 0x7f080049
			public const int discount = 2131230793;
			
			// aapt resource value: 0x7f080057
			public const int email = 2131230807;
			
			// aapt resource value: 0x7f080026
			public const int filter = 2131230758;
			
			// aapt resource value: 0x7f08004f
			public const int dorrerel_card = 2131230799;
			
			// aapt resource value: 0x7f080055
			public const int has_account = 2131230805;
			
			// aapt resource value: 0x7f08002f
			public const int highlights = 2131230767;
			
			// aapt resource value: 0x7f080021
			public const int insert = 2131230753;
			
			// aapt resource value: 0x7f080061
			public const int law_67_98 = 2131230817;
			
			// aapt resource value: 0x7f08004e
			public const int money_transfer = 2131230798;
			
			// aapt resource value: 0x7f080052
			public const int msg_addToBasket = 2131230802;
			
			// aapt resource value: 0x7f08005c
			public const int new_acc_text3 = 2131230812;
			
			// aapt resource value: 0x7f08005d
			public const int new_acc_text4 = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public const int new_acc_text5 = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int new_acc_text6 = 2131230815;
			
			// aapt resource value: 0x7f080056
			public const int new_account = 2131230806;
			
			// aapt resource value: 0x7f08001d
			public const int no = 2131230749;
			
			// aapt resource value: 0x7f080053
			public const int no_desc = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int no_factssheet = 2131230804;
			
			// aapt resource value: 0x7f080039
			public const int no_network = 2131230777;
			
			// aapt resource value: 0x7f080058
			public const int pass = 2131230808;
			
			// aapt resource value: 0x7f08005b
			public const int pay_accepted = 2131230811;
			
			// aapt resource value: 0x7f08005a
			public const int pay_not_accepted = 2131230810;
			
			// aapt resource value: 0x7f080033
			public const int product_another_info = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int product_description = 2131230772;
			
			// aapt resource value: 0x7f08003a
			public const int product_error = 2131230778;
			
			// aapt resource value: 0x7f080035
			public const int product_factsheet = 2131230773;
			
			// aapt resource value: 0x7f080032
			public const int question_social = 2131230770;
			
			// aapt resource value: 0x7f08001e
			public const int quit_app = 2131230750;
			
			// aapt resource value: 0x7f08003b
			public const int rec_pass = 2131230779;
			
			// aapt resource value: 0x7f080060
			public const int rec_password_success = 2131230816;
			
			// aapt resource value: 0x7f080022
			public const int recalc = 2131230754;
			
			// aapt resource value: 0x7f08002e
			public const int remake_order = 2131230766;
			
			// aapt resource value: 0x7f08004c
			public const int @remove = 2131230796;
			
			// aapt resource value: 0x7f080030
			public const int repeat = 2131230768;
			
			// aapt resource value: 0x7f080059
			public const int repeat_pass = 2131230809;
			
			// aapt resource value: 0x7f08002d
			public const int save_address = 2131230765;
			
			// aapt resource value: 0x7f08001f
			public const int search = 2131230751;
			
			// aapt resource value: 0x7f080036
			public const int search_in = 2131230774;
			
			// aapt resource value: 0x7f080051
			public const int search_result = 2131230801;
			
			// aapt resource value: 0x7f08002c
			public const int see_on_map = 2131230764;
			
			// aapt resource value: 0x7f080050
			public const int select_cats = 2131230800;
			
			// aapt resource value: 0x7f080029
			public const int select_shop_text = 2131230761;
			
			// aapt resource value: 0x7f08002b
			public const int show_all_shops = 2131230763;
			
			// aapt resource value: 0x7f08004b
			public const int update = 2131230795;
			
			// aapt resource value: 0x7f080031
			public const int wrapOrder = 2131230769;
			
			// aapt resource value: 0x7f08001c
			public const int yes = 2131230748;
			
			public const int baskettry_text1 = 2131230822;
			
			public const int btnText_closeApp = 2131230823;
			
			public const int cancel_dialog = 2131230824;
			
			public const int close_msg_confirmation_dorrerel = 2131230825;
			
			public const int confirm_dialog = 2131230826;
			
			public const int msg_closeApp = 2131230827;
			
			public const int nav_item_best_sellers = 2131230828;
			
			public const int nav_item_live = 2131230829;
			
			public const int nav_item_offers = 2131230830;
			
			public const int order_number = 2131230831;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f0c0002
			public const int ButtonStyle = 2131492866;
			
			// aapt resource value: 0x7f0c0000
			public const int CheckBoxStyle = 2131492864;
			
			// aapt resource value: 0x7f0c0006
			public const int CustomAlertDialog = 2131492870;
			
			// aapt resource value: 0x7f0c0009
			public const int CustomRatingBar = 2131492873;
			
			// aapt resource value: 0x7f0c000c
			public const int CustomTheme = 2131492876;
			
			// aapt resource value: 0x7f0c0005
			public const int ExpandableListViewStyle = 2131492869;
			
			// aapt resource value: 0x7f0c0004
			public const int ListViewStyle = 2131492868;
			
			// aapt resource value: 0x7f0c0007
			public const int PopupStyle = 2131492871;
			
			// aapt resource value: 0x7f0c0001
			public const int RadioButtonStyle = 2131492865;
			
			// aapt resource value: 0x7f0c0003
			public const int TextBoxStyle = 2131492867;
			
			// aapt resource value: 0x7f0c000a
			public const int Theme_Transparent = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int Theme_Transparent_Black = 2131492875;
			
			// aapt resource value: 0x7f0c0008
			public const int check_button = 2131492872;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] CustomFont;
			
			// aapt resource value: 0
			public const int CustomFont_fontType = 0;
			
			public static int[] MapAttrs;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 6
			public const int MapAttrs_uiCompass = 6;
			
			// aapt resource value: 7
			public const int MapAttrs_uiRotateGestures = 7;
			
			// aapt resource value: 8
			public const int MapAttrs_uiScrollGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiTiltGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiZoomControls = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomGestures = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_useViewLifecycle = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_zOrderOnTop = 13;
			
			static Styleable() {
				global::pt.dorrerel.mobile.Resource.Styleable.CustomFont = new int[] {
						2130771982};
				global::pt.dorrerel.mobile.Resource.Styleable.MapAttrs = new int[] {
						2130771968,
						2130771969,
						2130771970,
						2130771971,
						2130771972,
						2130771973,
						2130771974,
						2130771975,
						2130771976,
						2130771977,
						2130771978,
						2130771979,
						2130771980,
						2130771981};
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591

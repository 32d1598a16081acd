#pragma warning disable 1591

namespace me.selvenor.taskplus {
	
	
	/// <summary>
	///  Automatically generated class that contains references to all application resources. 
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_slide_in_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_slide_in_top = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_slide_out_bottom = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_slide_out_top = 2130968581;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f0c0000
			public const int planets_array = 2131492864;
			
			// aapt resource value: 0x7f0c0002
			public const int selection_setup_attendee = 2131492866;
			
			// aapt resource value: 0x7f0c0001
			public const int selection_setup_wifi = 2131492865;
			
			// aapt resource value: 0x7f0c0003
			public const int task_statuses = 2131492867;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Attribute {
			
			// aapt resource value: 0x7f010010
			public const int actionBarDivider = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int actionBarItemBackground = 2130771985;
			
			// aapt resource value: 0x7f01000f
			public const int actionBarSize = 2130771983;
			
			// aapt resource value: 0x7f01000d
			public const int actionBarSplitStyle = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int actionBarStyle = 2130771980;
			
			// aapt resource value: 0x7f010009
			public const int actionBarTabBarStyle = 2130771977;
			
			// aapt resource value: 0x7f010008
			public const int actionBarTabStyle = 2130771976;
			
			// aapt resource value: 0x7f01000a
			public const int actionBarTabTextStyle = 2130771978;
			
			// aapt resource value: 0x7f01000e
			public const int actionBarWidgetTheme = 2130771982;
			
			// aapt resource value: 0x7f010017
			public const int actionButtonStyle = 2130771991;
			
			// aapt resource value: 0x7f010048
			public const int actionDropDownStyle = 2130772040;
			
			// aapt resource value: 0x7f01004f
			public const int actionLayout = 2130772047;
			
			// aapt resource value: 0x7f010012
			public const int actionMenuTextAppearance = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int actionMenuTextColor = 2130771987;
			
			// aapt resource value: 0x7f01003d
			public const int actionModeBackground = 2130772029;
			
			// aapt resource value: 0x7f01003c
			public const int actionModeCloseButtonStyle = 2130772028;
			
			// aapt resource value: 0x7f01003f
			public const int actionModeCloseDrawable = 2130772031;
			
			// aapt resource value: 0x7f010041
			public const int actionModeCopyDrawable = 2130772033;
			
			// aapt resource value: 0x7f010040
			public const int actionModeCutDrawable = 2130772032;
			
			// aapt resource value: 0x7f010045
			public const int actionModeFindDrawable = 2130772037;
			
			// aapt resource value: 0x7f010042
			public const int actionModePasteDrawable = 2130772034;
			
			// aapt resource value: 0x7f010047
			public const int actionModePopupWindowStyle = 2130772039;
			
			// aapt resource value: 0x7f010043
			public const int actionModeSelectAllDrawable = 2130772035;
			
			// aapt resource value: 0x7f010044
			public const int actionModeShareDrawable = 2130772036;
			
			// aapt resource value: 0x7f01003e
			public const int actionModeSplitBackground = 2130772030;
			
			// aapt resource value: 0x7f01003b
			public const int actionModeStyle = 2130772027;
			
			// aapt resource value: 0x7f010046
			public const int actionModeWebSearchDrawable = 2130772038;
			
			// aapt resource value: 0x7f01000b
			public const int actionOverflowButtonStyle = 2130771979;
			
			// aapt resource value: 0x7f010051
			public const int actionProviderClass = 2130772049;
			
			// aapt resource value: 0x7f010050
			public const int actionViewClass = 2130772048;
			
			// aapt resource value: 0x7f010082
			public const int activatableItemBackground = 2130772098;
			
			// aapt resource value: 0x7f01006d
			public const int activityChooserViewStyle = 2130772077;
			
			// aapt resource value: 0x7f01006f
			public const int adSize = 2130772079;
			
			// aapt resource value: 0x7f010070
			public const int adSizes = 2130772080;
			
			// aapt resource value: 0x7f010071
			public const int adUnitId = 2130772081;
			
			// aapt resource value: 0x7f010030
			public const int background = 2130772016;
			
			// aapt resource value: 0x7f010032
			public const int backgroundSplit = 2130772018;
			
			// aapt resource value: 0x7f010031
			public const int backgroundStacked = 2130772017;
			
			// aapt resource value: 0x7f010085
			public const int borderDrawable = 2130772101;
			
			// aapt resource value: 0x7f010019
			public const int buttonBarButtonStyle = 2130771993;
			
			// aapt resource value: 0x7f010018
			public const int buttonBarStyle = 2130771992;
			
			// aapt resource value: 0x7f010073
			public const int cameraBearing = 2130772083;
			
			// aapt resource value: 0x7f010074
			public const int cameraTargetLat = 2130772084;
			
			// aapt resource value: 0x7f010075
			public const int cameraTargetLng = 2130772085;
			
			// aapt resource value: 0x7f010076
			public const int cameraTilt = 2130772086;
			
			// aapt resource value: 0x7f010077
			public const int cameraZoom = 2130772087;
			
			// aapt resource value: 0x7f010033
			public const int customNavigationLayout = 2130772019;
			
			// aapt resource value: 0x7f010086
			public const int desaturateOnPress = 2130772102;
			
			// aapt resource value: 0x7f010055
			public const int disableChildrenWhenDisabled = 2130772053;
			
			// aapt resource value: 0x7f010029
			public const int displayOptions = 2130772009;
			
			// aapt resource value: 0x7f01002f
			public const int divider = 2130772015;
			
			// aapt resource value: 0x7f01001c
			public const int dividerHorizontal = 2130771996;
			
			// aapt resource value: 0x7f010057
			public const int dividerPadding = 2130772055;
			
			// aapt resource value: 0x7f01001b
			public const int dividerVertical = 2130771995;
			
			// aapt resource value: 0x7f010022
			public const int dropDownListViewStyle = 2130772002;
			
			// aapt resource value: 0x7f010049
			public const int dropdownListPreferredItemHeight = 2130772041;
			
			// aapt resource value: 0x7f010083
			public const int emptyText = 2130772099;
			
			// aapt resource value: 0x7f01006c
			public const int expandActivityOverflowButtonDrawable = 2130772076;
			
			// aapt resource value: 0x7f010000
			public const int externalRouteEnabledDrawable = 2130771968;
			
			// aapt resource value: 0x7f010027
			public const int height = 2130772007;
			
			// aapt resource value: 0x7f010014
			public const int homeAsUpIndicator = 2130771988;
			
			// aapt resource value: 0x7f010034
			public const int homeLayout = 2130772020;
			
			// aapt resource value: 0x7f01002d
			public const int icon = 2130772013;
			
			// aapt resource value: 0x7f01005b
			public const int iconifiedByDefault = 2130772059;
			
			// aapt resource value: 0x7f010036
			public const int indeterminateProgressStyle = 2130772022;
			
			// aapt resource value: 0x7f01006b
			public const int initialActivityCount = 2130772075;
			
			// aapt resource value: 0x7f01005a
			public const int isLightTheme = 2130772058;
			
			// aapt resource value: 0x7f010038
			public const int itemPadding = 2130772024;
			
			// aapt resource value: 0x7f01004d
			public const int listChoiceBackgroundIndicator = 2130772045;
			
			// aapt resource value: 0x7f010023
			public const int listPopupWindowStyle = 2130772003;
			
			// aapt resource value: 0x7f01001d
			public const int listPreferredItemHeight = 2130771997;
			
			// aapt resource value: 0x7f01001f
			public const int listPreferredItemHeightLarge = 2130771999;
			
			// aapt resource value: 0x7f01001e
			public const int listPreferredItemHeightSmall = 2130771998;
			
			// aapt resource value: 0x7f010020
			public const int listPreferredItemPaddingLeft = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int listPreferredItemPaddingRight = 2130772001;
			
			// aapt resource value: 0x7f01002e
			public const int logo = 2130772014;
			
			// aapt resource value: 0x7f010072
			public const int mapType = 2130772082;
			
			// aapt resource value: 0x7f010084
			public const int maskDrawable = 2130772100;
			
			// aapt resource value: 0x7f010001
			public const int mediaRouteButtonStyle = 2130771969;
			
			// aapt resource value: 0x7f010003
			public const int mediaRouteConnectingDrawable = 2130771971;
			
			// aapt resource value: 0x7f010002
			public const int mediaRouteOffDrawable = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int mediaRouteOnDrawable = 2130771972;
			
			// aapt resource value: 0x7f010028
			public const int navigationMode = 2130772008;
			
			// aapt resource value: 0x7f01003a
			public const int paddingEnd = 2130772026;
			
			// aapt resource value: 0x7f010039
			public const int paddingStart = 2130772025;
			
			// aapt resource value: 0x7f01004c
			public const int panelMenuListTheme = 2130772044;
			
			// aapt resource value: 0x7f01004b
			public const int panelMenuListWidth = 2130772043;
			
			// aapt resource value: 0x7f01004a
			public const int popupMenuStyle = 2130772042;
			
			// aapt resource value: 0x7f010054
			public const int popupPromptView = 2130772052;
			
			// aapt resource value: 0x7f010037
			public const int progressBarPadding = 2130772023;
			
			// aapt resource value: 0x7f010035
			public const int progressBarStyle = 2130772021;
			
			// aapt resource value: 0x7f010052
			public const int prompt = 2130772050;
			
			// aapt resource value: 0x7f01005c
			public const int queryHint = 2130772060;
			
			// aapt resource value: 0x7f01005d
			public const int searchDropdownBackground = 2130772061;
			
			// aapt resource value: 0x7f010066
			public const int searchResultListItemHeight = 2130772070;
			
			// aapt resource value: 0x7f01006a
			public const int searchViewAutoCompleteTextView = 2130772074;
			
			// aapt resource value: 0x7f01005e
			public const int searchViewCloseIcon = 2130772062;
			
			// aapt resource value: 0x7f010062
			public const int searchViewEditQuery = 2130772066;
			
			// aapt resource value: 0x7f010063
			public const int searchViewEditQueryBackground = 2130772067;
			
			// aapt resource value: 0x7f01005f
			public const int searchViewGoIcon = 2130772063;
			
			// aapt resource value: 0x7f010060
			public const int searchViewSearchIcon = 2130772064;
			
			// aapt resource value: 0x7f010064
			public const int searchViewTextField = 2130772068;
			
			// aapt resource value: 0x7f010065
			public const int searchViewTextFieldRight = 2130772069;
			
			// aapt resource value: 0x7f010061
			public const int searchViewVoiceIcon = 2130772065;
			
			// aapt resource value: 0x7f01001a
			public const int selectableItemBackground = 2130771994;
			
			// aapt resource value: 0x7f01004e
			public const int showAsAction = 2130772046;
			
			// aapt resource value: 0x7f010056
			public const int showDividers = 2130772054;
			
			// aapt resource value: 0x7f010059
			public const int spinnerDropDownItemStyle = 2130772057;
			
			// aapt resource value: 0x7f010053
			public const int spinnerMode = 2130772051;
			
			// aapt resource value: 0x7f010058
			public const int spinnerStyle = 2130772056;
			
			// aapt resource value: 0x7f01002a
			public const int subtitle = 2130772010;
			
			// aapt resource value: 0x7f01002c
			public const int subtitleTextStyle = 2130772012;
			
			// aapt resource value: 0x7f01006e
			public const int textAllCaps = 2130772078;
			
			// aapt resource value: 0x7f010015
			public const int textAppearanceLargePopupMenu = 2130771989;
			
			// aapt resource value: 0x7f010024
			public const int textAppearanceListItem = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int textAppearanceListItemSmall = 2130772005;
			
			// aapt resource value: 0x7f010068
			public const int textAppearanceSearchResultSubtitle = 2130772072;
			
			// aapt resource value: 0x7f010067
			public const int textAppearanceSearchResultTitle = 2130772071;
			
			// aapt resource value: 0x7f010016
			public const int textAppearanceSmallPopupMenu = 2130771990;
			
			// aapt resource value: 0x7f010069
			public const int textColorSearchUrl = 2130772073;
			
			// aapt resource value: 0x7f010080
			public const int textHeaderMaxLines = 2130772096;
			
			// aapt resource value: 0x7f010026
			public const int title = 2130772006;
			
			// aapt resource value: 0x7f01002b
			public const int titleTextStyle = 2130772011;
			
			// aapt resource value: 0x7f010081
			public const int trackAbstractMaxLines = 2130772097;
			
			// aapt resource value: 0x7f010078
			public const int uiCompass = 2130772088;
			
			// aapt resource value: 0x7f010079
			public const int uiRotateGestures = 2130772089;
			
			// aapt resource value: 0x7f01007a
			public const int uiScrollGestures = 2130772090;
			
			// aapt resource value: 0x7f01007b
			public const int uiTiltGestures = 2130772091;
			
			// aapt resource value: 0x7f01007c
			public const int uiZoomControls = 2130772092;
			
			// aapt resource value: 0x7f01007d
			public const int uiZoomGestures = 2130772093;
			
			// aapt resource value: 0x7f01007e
			public const int useViewLifecycle = 2130772094;
			
			// aapt resource value: 0x7f010005
			public const int windowActionBar = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int windowActionBarOverlay = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int windowSplitActionBar = 2130771975;
			
			// aapt resource value: 0x7f01007f
			public const int zOrderOnTop = 2130772095;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Boolean {
			
			// aapt resource value: 0x7f070000
			public const int abc_action_bar_embed_tabs_pre_jb = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int abc_action_bar_expanded_action_views_exclusive = 2131165185;
			
			// aapt resource value: 0x7f070005
			public const int abc_config_actionMenuItemAllCaps = 2131165189;
			
			// aapt resource value: 0x7f070004
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131165188;
			
			// aapt resource value: 0x7f070003
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131165187;
			
			// aapt resource value: 0x7f070002
			public const int abc_split_action_bar_is_narrow = 2131165186;
			
			// aapt resource value: 0x7f070006
			public const int ga_debug = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int ga_reportUncaughtExceptions = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int has_honeycomb = 2131165192;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f08004a
			public const int abc_search_url_text_holo = 2131230794;
			
			// aapt resource value: 0x7f080000
			public const int abc_search_url_text_normal = 2131230720;
			
			// aapt resource value: 0x7f080002
			public const int abc_search_url_text_pressed = 2131230722;
			
			// aapt resource value: 0x7f080001
			public const int abc_search_url_text_selected = 2131230721;
			
			// aapt resource value: 0x7f08003b
			public const int accent_1 = 2131230779;
			
			// aapt resource value: 0x7f08001f
			public const int actionbar_background_end = 2131230751;
			
			// aapt resource value: 0x7f08001e
			public const int actionbar_background_start = 2131230750;
			
			// aapt resource value: 0x7f08004b
			public const int add_schedule_button_text = 2131230795;
			
			// aapt resource value: 0x7f08003c
			public const int all_track_color = 2131230780;
			
			// aapt resource value: 0x7f08002e
			public const int background_selected = 2131230766;
			
			// aapt resource value: 0x7f080034
			public const int body_text_1 = 2131230772;
			
			// aapt resource value: 0x7f080038
			public const int body_text_1_inverse = 2131230776;
			
			// aapt resource value: 0x7f08003a
			public const int body_text_1_positive = 2131230778;
			
			// aapt resource value: 0x7f08004c
			public const int body_text_1_positive_stateful = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int body_text_1_stateful = 2131230797;
			
			// aapt resource value: 0x7f080035
			public const int body_text_2 = 2131230773;
			
			// aapt resource value: 0x7f080039
			public const int body_text_2_inverse = 2131230777;
			
			// aapt resource value: 0x7f08004e
			public const int body_text_2_stateful = 2131230798;
			
			// aapt resource value: 0x7f080036
			public const int body_text_3 = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int body_text_disabled = 2131230775;
			
			// aapt resource value: 0x7f080021
			public const int bootstrap_divider_bottom = 2131230753;
			
			// aapt resource value: 0x7f080020
			public const int bootstrap_divider_top = 2131230752;
			
			// aapt resource value: 0x7f08002b
			public const int button_background_disabled_end = 2131230763;
			
			// aapt resource value: 0x7f08002a
			public const int button_background_disabled_start = 2131230762;
			
			// aapt resource value: 0x7f080025
			public const int button_background_enabled_end = 2131230757;
			
			// aapt resource value: 0x7f080024
			public const int button_background_enabled_start = 2131230756;
			
			// aapt resource value: 0x7f080027
			public const int button_background_pressed_end = 2131230759;
			
			// aapt resource value: 0x7f080026
			public const int button_background_pressed_start = 2131230758;
			
			// aapt resource value: 0x7f08000c
			public const int common_action_bar_splitter = 2131230732;
			
			// aapt resource value: 0x7f080003
			public const int common_signin_btn_dark_text_default = 2131230723;
			
			// aapt resource value: 0x7f080005
			public const int common_signin_btn_dark_text_disabled = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int common_signin_btn_dark_text_focused = 2131230726;
			
			// aapt resource value: 0x7f080004
			public const int common_signin_btn_dark_text_pressed = 2131230724;
			
			// aapt resource value: 0x7f08000b
			public const int common_signin_btn_default_background = 2131230731;
			
			// aapt resource value: 0x7f080007
			public const int common_signin_btn_light_text_default = 2131230727;
			
			// aapt resource value: 0x7f080009
			public const int common_signin_btn_light_text_disabled = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int common_signin_btn_light_text_focused = 2131230730;
			
			// aapt resource value: 0x7f080008
			public const int common_signin_btn_light_text_pressed = 2131230728;
			
			// aapt resource value: 0x7f08004f
			public const int common_signin_btn_text_dark = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int common_signin_btn_text_light = 2131230800;
			
			// aapt resource value: 0x7f080044
			public const int dark_divider = 2131230788;
			
			// aapt resource value: 0x7f080029
			public const int edit_text_background_end = 2131230761;
			
			// aapt resource value: 0x7f080028
			public const int edit_text_background_start = 2131230760;
			
			// aapt resource value: 0x7f08001d
			public const int header_background_bottom = 2131230749;
			
			// aapt resource value: 0x7f08001b
			public const int header_background_end = 2131230747;
			
			// aapt resource value: 0x7f08001a
			public const int header_background_start = 2131230746;
			
			// aapt resource value: 0x7f08001c
			public const int header_background_top = 2131230748;
			
			// aapt resource value: 0x7f08003d
			public const int home_pane_header = 2131230781;
			
			// aapt resource value: 0x7f080023
			public const int main_background_end = 2131230755;
			
			// aapt resource value: 0x7f080022
			public const int main_background_start = 2131230754;
			
			// aapt resource value: 0x7f080042
			public const int map_floorselect_active = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int map_floorselect_inactive = 2131230787;
			
			// aapt resource value: 0x7f080040
			public const int map_info_1 = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int map_info_2 = 2131230785;
			
			// aapt resource value: 0x7f080033
			public const int nav_background = 2131230771;
			
			// aapt resource value: 0x7f080031
			public const int nav_button_disabled = 2131230769;
			
			// aapt resource value: 0x7f080030
			public const int nav_button_pressed = 2131230768;
			
			// aapt resource value: 0x7f080032
			public const int nav_button_text_disabled = 2131230770;
			
			// aapt resource value: 0x7f08002f
			public const int nav_button_text_light = 2131230767;
			
			// aapt resource value: 0x7f080013
			public const int pager_background = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int pager_background_alternate = 2131230740;
			
			// aapt resource value: 0x7f080011
			public const int pager_footer = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int pager_selected_text = 2131230738;
			
			// aapt resource value: 0x7f080047
			public const int plus_color = 2131230791;
			
			// aapt resource value: 0x7f080049
			public const int plus_empty_image_background_color = 2131230793;
			
			// aapt resource value: 0x7f080048
			public const int plus_media_item_tint = 2131230792;
			
			// aapt resource value: 0x7f080046
			public const int plus_stream_media_background = 2131230790;
			
			// aapt resource value: 0x7f080045
			public const int plus_stream_spacer_color = 2131230789;
			
			// aapt resource value: 0x7f080051
			public const int rating_bar_label = 2131230801;
			
			// aapt resource value: 0x7f08003e
			public const int sliding_pane_content_fade = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int sticky_block_background = 2131230783;
			
			// aapt resource value: 0x7f080016
			public const int table_text = 2131230742;
			
			// aapt resource value: 0x7f080019
			public const int table_text_header = 2131230745;
			
			// aapt resource value: 0x7f080017
			public const int table_text_inverted = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int table_text_light = 2131230744;
			
			// aapt resource value: 0x7f08000d
			public const int text = 2131230733;
			
			// aapt resource value: 0x7f08000f
			public const int text_inverted = 2131230735;
			
			// aapt resource value: 0x7f08000e
			public const int text_light = 2131230734;
			
			// aapt resource value: 0x7f080015
			public const int text_link = 2131230741;
			
			// aapt resource value: 0x7f08002c
			public const int text_shadow = 2131230764;
			
			// aapt resource value: 0x7f080010
			public const int text_title = 2131230736;
			
			// aapt resource value: 0x7f08002d
			public const int vert_sep_color = 2131230765;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f090002
			public const int abc_action_bar_default_height = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int abc_action_bar_icon_vertical_padding = 2131296259;
			
			// aapt resource value: 0x7f09000a
			public const int abc_action_bar_progress_bar_size = 2131296266;
			
			// aapt resource value: 0x7f090009
			public const int abc_action_bar_stacked_max_height = 2131296265;
			
			// aapt resource value: 0x7f090001
			public const int abc_action_bar_stacked_tab_max_width = 2131296257;
			
			// aapt resource value: 0x7f090007
			public const int abc_action_bar_subtitle_bottom_margin = 2131296263;
			
			// aapt resource value: 0x7f090005
			public const int abc_action_bar_subtitle_text_size = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int abc_action_bar_subtitle_top_margin = 2131296262;
			
			// aapt resource value: 0x7f090004
			public const int abc_action_bar_title_text_size = 2131296260;
			
			// aapt resource value: 0x7f090008
			public const int abc_action_button_min_width = 2131296264;
			
			// aapt resource value: 0x7f090000
			public const int abc_config_prefDialogWidth = 2131296256;
			
			// aapt resource value: 0x7f090010
			public const int abc_dropdownitem_icon_width = 2131296272;
			
			// aapt resource value: 0x7f09000e
			public const int abc_dropdownitem_text_padding_left = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int abc_dropdownitem_text_padding_right = 2131296271;
			
			// aapt resource value: 0x7f09000b
			public const int abc_panel_menu_list_width = 2131296267;
			
			// aapt resource value: 0x7f09000d
			public const int abc_search_view_preferred_width = 2131296269;
			
			// aapt resource value: 0x7f09000c
			public const int abc_search_view_text_min_width = 2131296268;
			
			// aapt resource value: 0x7f09001b
			public const int action_button_min_width = 2131296283;
			
			// aapt resource value: 0x7f090024
			public const int add_to_schedule_button_height = 2131296292;
			
			// aapt resource value: 0x7f090013
			public const int compat_list_preferred_item_height_small = 2131296275;
			
			// aapt resource value: 0x7f090011
			public const int compat_list_preferred_item_padding_left = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int compat_list_preferred_item_padding_right = 2131296274;
			
			// aapt resource value: 0x7f090028
			public const int content_padding_normal = 2131296296;
			
			// aapt resource value: 0x7f090027
			public const int element_spacing_normal = 2131296295;
			
			// aapt resource value: 0x7f090025
			public const int indeterminate_progress_size = 2131296293;
			
			// aapt resource value: 0x7f09001a
			public const int list_extra_button_width = 2131296282;
			
			// aapt resource value: 0x7f090020
			public const int list_scroll_top_offset = 2131296288;
			
			// aapt resource value: 0x7f090033
			public const int map_content_padding = 2131296307;
			
			// aapt resource value: 0x7f090023
			public const int map_info_maxwidth = 2131296291;
			
			// aapt resource value: 0x7f090034
			public const int map_infowindow_width = 2131296308;
			
			// aapt resource value: 0x7f090022
			public const int map_multipane_right_padding = 2131296290;
			
			// aapt resource value: 0x7f09001c
			public const int multipane_half_padding = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int multipane_padding = 2131296285;
			
			// aapt resource value: 0x7f090019
			public const int page_margin_width = 2131296281;
			
			// aapt resource value: 0x7f09001e
			public const int plus_stream_padding_horizontal = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int plus_stream_padding_vertical = 2131296287;
			
			// aapt resource value: 0x7f090026
			public const int rating_bar_thumb_offset = 2131296294;
			
			// aapt resource value: 0x7f090030
			public const int sandbox_company_image_size = 2131296304;
			
			// aapt resource value: 0x7f090021
			public const int schedule_block_time_width = 2131296289;
			
			// aapt resource value: 0x7f09002f
			public const int speaker_image_padding = 2131296303;
			
			// aapt resource value: 0x7f09002e
			public const int speaker_image_size = 2131296302;
			
			// aapt resource value: 0x7f090031
			public const int stream_name_text_size = 2131296305;
			
			// aapt resource value: 0x7f090015
			public const int tab_height = 2131296277;
			
			// aapt resource value: 0x7f09002d
			public const int text_size_diff_large_small = 2131296301;
			
			// aapt resource value: 0x7f09002b
			public const int text_size_large = 2131296299;
			
			// aapt resource value: 0x7f09002a
			public const int text_size_medium = 2131296298;
			
			// aapt resource value: 0x7f090029
			public const int text_size_small = 2131296297;
			
			// aapt resource value: 0x7f09002c
			public const int text_size_xlarge = 2131296300;
			
			// aapt resource value: 0x7f090018
			public const int track_icon_padding = 2131296280;
			
			// aapt resource value: 0x7f090017
			public const int track_icon_size = 2131296279;
			
			// aapt resource value: 0x7f090016
			public const int track_icon_source_size = 2131296278;
			
			// aapt resource value: 0x7f090014
			public const int whats_on_height = 2131296276;
			
			// aapt resource value: 0x7f090032
			public const int widget_margin = 2131296306;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_bottom_solid_dark_holo = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_ab_bottom_solid_light_holo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_ab_bottom_transparent_light_holo = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_ab_share_pack_holo_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_ab_share_pack_holo_light = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_ab_solid_dark_holo = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_ab_solid_light_holo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_ab_stacked_solid_dark_holo = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_ab_stacked_solid_light_holo = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_ab_stacked_transparent_light_holo = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_ab_transparent_dark_holo = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_ab_transparent_light_holo = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_bottom_holo_dark = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_bottom_holo_light = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_holo_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_holo_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_ic_ab_back_holo_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_holo_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_cab_done_holo_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_cab_done_holo_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_clear = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_disabled = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_clear_holo_light = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_clear_normal = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_clear_search_api_holo_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_commit_search_api_holo_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_commit_search_api_holo_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_go = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_go_search_api_holo_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_menu_share_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_menu_share_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_search = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_search_api_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_ic_voice_search = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_ic_voice_search_api_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_item_background_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_item_background_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_divider_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_divider_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_focused_holo = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_longpressed_holo = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_pressed_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_pressed_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_background_transition_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_background_transition_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_disabled_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_disabled_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_list_selector_holo_dark = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_list_selector_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_menu_dropdown_panel_holo_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_menu_hardkey_panel_holo_light = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_search_dropdown_dark = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_search_dropdown_light = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_spinner_ab_default_holo_dark = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_spinner_ab_default_holo_light = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_ab_disabled_holo_light = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_ab_focused_holo_dark = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_ab_focused_holo_light = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_ab_holo_dark = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_spinner_ab_holo_light = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_spinner_ab_pressed_holo_light = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_ab_holo = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_tab_selected_focused_holo = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_tab_selected_holo = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_tab_selected_pressed_holo = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_tab_unselected_pressed_holo = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_textfield_search_default_holo_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_textfield_search_default_holo_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_search_right_default_holo_dark = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_search_right_default_holo_light = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_right_selected_holo_light = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_selected_holo_dark = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_selected_holo_light = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_textfield_searchview_holo_dark = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int abc_textfield_searchview_holo_light = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int abc_textfield_searchview_right_holo_dark = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int abc_textfield_searchview_right_holo_light = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int accent_bottom_border = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int action_logo = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int actionbar_background = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int actionbar_background_noshadow = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int actionbar_background_pattern_tile = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int actionbar_compat_background = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int actionbar_compat_logo = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int actionbar_compat_separator = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int actionbar_icon = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int actionbar_inset_shadow = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int actionbar_logo = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int actionbar_split_background = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int actionbar_split_inset_shadow = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int actionbar_stacked_background = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int actionbar_stacked_background_base = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int actionbar_stacked_background_pattern_tile = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int activatable_item_background = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int add_schedule_button_background = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int add_schedule_button_background_base = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int add_schedule_button_checked_default = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int add_schedule_button_checked_focused = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int add_schedule_button_checked_pressed = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int add_schedule_button_icon_checked = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int add_schedule_button_icon_unchecked = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int add_schedule_button_unchecked_default = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int add_schedule_button_unchecked_focused = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int add_schedule_button_unchecked_pressed = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int announcements_next_button_default = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int announcements_next_button_disabled = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int announcements_previous_button_default = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int announcements_previous_button_disabled = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int attach = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int background_noise = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int background_noise_tile = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int bezel_border = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int bezel_mask = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int bootstrap_divider = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int btn_bg_pressed = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int btn_bg_selected = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int btn_block_border_default = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int btn_block_border_pressed = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int btn_block_border_selected = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int btn_block_mask = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int btn_block_star = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int btn_default = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int btn_focused = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int btn_pressed = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int btn_radio = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int btn_radio_off = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int btn_radio_off_focused = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int btn_radio_off_pressed = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int btn_radio_on = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int btn_radio_on_focused = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int btn_radio_on_pressed = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int btn_star_off_focused = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int btn_star_off_normal = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int btn_star_off_pressed = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int btn_star_on_focused = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int btn_star_on_normal = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int btn_star_on_pressed = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int button_background_disabled = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int button_background_enabled = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int button_background_pressed = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int button_background_states = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int circle_border = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int circle_border_focused = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int circle_border_pressed = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int circle_mask = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int colorstrip = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int colorstrip_shadow = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int common_signin_btn_icon_dark = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int common_signin_btn_icon_disabled_dark = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int common_signin_btn_icon_disabled_focus_light = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int common_signin_btn_icon_disabled_light = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int common_signin_btn_icon_focus_dark = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int common_signin_btn_icon_focus_light = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int common_signin_btn_icon_light = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int common_signin_btn_icon_normal_dark = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int common_signin_btn_icon_normal_light = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int common_signin_btn_icon_pressed_dark = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int common_signin_btn_icon_pressed_light = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int common_signin_btn_text_dark = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int common_signin_btn_text_disabled_dark = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int common_signin_btn_text_disabled_focus_dark = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int common_signin_btn_text_disabled_focus_light = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int common_signin_btn_text_disabled_light = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int common_signin_btn_text_focus_dark = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int common_signin_btn_text_focus_light = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int common_signin_btn_text_light = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int common_signin_btn_text_normal_dark = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int common_signin_btn_text_normal_light = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int common_signin_btn_text_pressed_dark = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int common_signin_btn_text_pressed_light = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int dashclock_extension = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int edit_text = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int edit_text_background = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int edit_text_cursor = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int empty_sandbox_background = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int empty_sessions_background = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int feedback_question_background = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int grey_background_pattern = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int grey_background_pattern_tile = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int grey_border_inset_lr = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int grey_border_inset_tb = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int grey_frame = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int grey_frame_on_white = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int grey_frame_on_white_empty_sandbox = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int grey_frame_on_white_empty_sessions = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int grey_frame_on_white_tb = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int home_btn_announcements = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int home_btn_announcements_default = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int home_btn_announcements_pressed = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int home_btn_announcements_selected = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int home_btn_map = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int home_btn_map_default = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int home_btn_map_pressed = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int home_btn_map_selected = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int home_btn_notes = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int home_btn_notes_default = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int home_btn_notes_pressed = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int home_btn_notes_selected = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int home_btn_schedule = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int home_btn_schedule_default = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int home_btn_schedule_pressed = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int home_btn_schedule_selected = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int home_btn_sessions = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int home_btn_sessions_default = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int home_btn_sessions_pressed = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int home_btn_sessions_selected = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int home_btn_starred = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int home_btn_starred_default = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int home_btn_starred_pressed = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int home_btn_starred_selected = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int home_btn_vendors = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int home_btn_vendors_default = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int home_btn_vendors_pressed = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int home_btn_vendors_selected = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int ic_action_add_schedule = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int ic_action_captions = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int ic_action_compose = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int ic_action_done = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int ic_action_help = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int ic_action_map = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int ic_action_refresh = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int ic_action_remove_schedule = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int ic_action_search = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int ic_action_share = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int ic_action_social_stream = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int ic_alarm_holo_dark = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int ic_close = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int ic_launcher = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int ic_livestream_pause = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int ic_livestream_play = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int ic_map_holo_dark = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int ic_media_route_off_holo_light = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int ic_media_route_on_holo_light = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int ic_plusone_medium_off_client = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int ic_plusone_small_off_client = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int ic_plusone_standard_off_client = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int ic_plusone_tall_off_client = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int ic_stat_notification = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int ic_stream_comments = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int ic_stream_media_overlay_photo = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int ic_stream_media_overlay_video = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int ic_stream_reshares = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int ic_title_export = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int ic_title_home = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int ic_title_map = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int ic_title_refresh = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int ic_title_search = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int ic_title_share = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int ic_title_today = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int icon = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int icon_plainroom = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int indicator_in_schedule = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int indicator_starred = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int item_activated = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int item_checked = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int item_focused = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int item_pressed = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int list_divider_holo_light = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int list_divider_holo_light_inset = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int list_extra_button_background = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int list_extra_button_left_border = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int list_item_background = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int main_background = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int map_background = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int map_floor_button_active_background = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int map_floor_button_background = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int map_floor_layout_background = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int map_infowindow_popup = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int marker = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int marker_sandbox = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int marker_session = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int mr_ic_audio_vol = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int mr_ic_media_route_connecting_holo_dark = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int mr_ic_media_route_connecting_holo_light = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int mr_ic_media_route_disabled_holo_dark = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int mr_ic_media_route_disabled_holo_light = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int mr_ic_media_route_holo_dark = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int mr_ic_media_route_holo_light = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int mr_ic_media_route_off_holo_dark = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int mr_ic_media_route_off_holo_light = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int mr_ic_media_route_on_0_holo_dark = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int mr_ic_media_route_on_0_holo_light = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int mr_ic_media_route_on_1_holo_dark = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int mr_ic_media_route_on_1_holo_light = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int mr_ic_media_route_on_2_holo_dark = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int mr_ic_media_route_on_2_holo_light = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int mr_ic_media_route_on_holo_dark = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int mr_ic_media_route_on_holo_light = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int now_bar = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int now_playing_icon = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int person_image_empty = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int rating_bar_background = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int sandbox_logo_empty = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int schedule_button_more = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int schedule_indicator_left = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int schedule_indicator_right = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int scrubber_thumb = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int scrubber_thumb_default = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int scrubber_thumb_focused = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int scrubber_thumb_pressed = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int splash = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int splash_background = 2130837816;
			
			// aapt resource value: 0x7f02016d
			public const int stream_item_background = 2130837869;
			
			// aapt resource value: 0x7f020139
			public const int stripe = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int stripe_repeat = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int tab_background = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int tab_color = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int tab_color_ab = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int tab_color_ab_unselected = 2130837822;
			
			// aapt resource value: 0x7f02013f
			public const int tab_color_ab_unselected_focused = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int tab_color_ab_unselected_pressed = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int tab_color_selected = 2130837825;
			
			// aapt resource value: 0x7f020142
			public const int tab_color_selected_focused = 2130837826;
			
			// aapt resource value: 0x7f020143
			public const int tab_color_selected_pressed = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int tab_color_unselected = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int tab_color_unselected_focused = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int tab_color_unselected_pressed = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int tab_off_background = 2130837831;
			
			// aapt resource value: 0x7f020148
			public const int tab_selected = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int tab_selected_focused = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int tab_selected_pressed = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int tab_unselected = 2130837835;
			
			// aapt resource value: 0x7f02014c
			public const int tab_unselected_focused = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int tab_unselected_pressed = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int textfield_activated = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int textfield_default = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int textfield_focused = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int thickbar_left_background = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int track_accessibility = 2130837842;
			
			// aapt resource value: 0x7f020153
			public const int track_android = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int track_chromeapps = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int track_codelabs = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int track_developforgood = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int track_dropdown_arrow_light = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int track_glass = 2130837848;
			
			// aapt resource value: 0x7f020159
			public const int track_googleads = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int track_googlecloudplatform = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int track_googledevelopergroups = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int track_googlemaps = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int track_googleplus = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int track_googletv = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int track_googlewallet = 2130837855;
			
			// aapt resource value: 0x7f020160
			public const int track_header_bottom_border = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int track_header_bottom_border_inset = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int track_knowledgestructureddata = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int track_techtalk = 2130837859;
			
			// aapt resource value: 0x7f020164
			public const int track_youtube = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int transparent_background_pattern = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int transparent_background_pattern_tile = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int whats_on_background = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int whats_on_button_default = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int whats_on_button_pressed = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int whats_on_separator = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int white_background_pattern_tile = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int widget_preview = 2130837868;
			
			// aapt resource value: 0x7f02016e
			public const int btnsucess = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int divider_vertical_dark = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int grey_border_bg = 2130837872;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0b001f
			public const int action_bar = 2131427359;
			
			// aapt resource value: 0x7f0b0001
			public const int action_bar_activity_content = 2131427329;
			
			// aapt resource value: 0x7f0b001e
			public const int action_bar_container = 2131427358;
			
			// aapt resource value: 0x7f0b0022
			public const int action_bar_overlay_layout = 2131427362;
			
			// aapt resource value: 0x7f0b001d
			public const int action_bar_root = 2131427357;
			
			// aapt resource value: 0x7f0b0026
			public const int action_bar_subtitle = 2131427366;
			
			// aapt resource value: 0x7f0b0025
			public const int action_bar_title = 2131427365;
			
			// aapt resource value: 0x7f0b0020
			public const int action_context_bar = 2131427360;
			
			// aapt resource value: 0x7f0b0002
			public const int action_menu_divider = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int action_menu_presenter = 2131427331;
			
			// aapt resource value: 0x7f0b0027
			public const int action_mode_close_button = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int activity_chooser_view_content = 2131427368;
			
			// aapt resource value: 0x7f0b0043
			public const int add_schedule_button = 2131427395;
			
			// aapt resource value: 0x7f0b009a
			public const int add_schedule_button1 = 2131427482;
			
			// aapt resource value: 0x7f0b0044
			public const int add_schedule_icon = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int add_schedule_text = 2131427397;
			
			// aapt resource value: 0x7f0b000f
			public const int always = 2131427343;
			
			// aapt resource value: 0x7f0b009d
			public const int announcement_ago = 2131427485;
			
			// aapt resource value: 0x7f0b009b
			public const int announcement_container = 2131427483;
			
			// aapt resource value: 0x7f0b009c
			public const int announcement_title = 2131427484;
			
			// aapt resource value: 0x7f0b0016
			public const int beginning = 2131427350;
			
			// aapt resource value: 0x7f0b006c
			public const int block_endtime = 2131427436;
			
			// aapt resource value: 0x7f0b0069
			public const int block_subtitle = 2131427433;
			
			// aapt resource value: 0x7f0b006b
			public const int block_time = 2131427435;
			
			// aapt resource value: 0x7f0b006a
			public const int block_time_container = 2131427434;
			
			// aapt resource value: 0x7f0b0068
			public const int block_title = 2131427432;
			
			// aapt resource value: 0x7f0b0076
			public const int btnLogin = 2131427446;
			
			// aapt resource value: 0x7f0b0030
			public const int checkbox = 2131427376;
			
			// aapt resource value: 0x7f0b0010
			public const int collapseActionView = 2131427344;
			
			// aapt resource value: 0x7f0b0054
			public const int company_desc = 2131427412;
			
			// aapt resource value: 0x7f0b0053
			public const int company_logo = 2131427411;
			
			// aapt resource value: 0x7f0b0051
			public const int company_name = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int company_subtitle = 2131427410;
			
			// aapt resource value: 0x7f0b0055
			public const int company_url = 2131427413;
			
			// aapt resource value: 0x7f0b002b
			public const int default_activity_button = 2131427371;
			
			// aapt resource value: 0x7f0b0014
			public const int dialog = 2131427348;
			
			// aapt resource value: 0x7f0b0009
			public const int disableHome = 2131427337;
			
			// aapt resource value: 0x7f0b0015
			public const int dropdown = 2131427349;
			
			// aapt resource value: 0x7f0b0033
			public const int edit_query = 2131427379;
			
			// aapt resource value: 0x7f0b0098
			public const int edtnote = 2131427480;
			
			// aapt resource value: 0x7f0b0017
			public const int end = 2131427351;
			
			// aapt resource value: 0x7f0b0074
			public const int et_password = 2131427444;
			
			// aapt resource value: 0x7f0b0029
			public const int expand_activities_button = 2131427369;
			
			// aapt resource value: 0x7f0b002f
			public const int expanded_menu = 2131427375;
			
			// aapt resource value: 0x7f0b006d
			public const int extra_button = 2131427437;
			
			// aapt resource value: 0x7f0b0042
			public const int fragment_container_master = 2131427394;
			
			// aapt resource value: 0x7f0b0066
			public const int fragment_dashboard = 2131427430;
			
			// aapt resource value: 0x7f0b008c
			public const int fragment_targets = 2131427468;
			
			// aapt resource value: 0x7f0b0040
			public const int fragment_whats_on = 2131427392;
			
			// aapt resource value: 0x7f0b0050
			public const int header_sandbox = 2131427408;
			
			// aapt resource value: 0x7f0b0058
			public const int header_session = 2131427416;
			
			// aapt resource value: 0x7f0b0000
			public const int home = 2131427328;
			
			// aapt resource value: 0x7f0b000a
			public const int homeAsUp = 2131427338;
			
			// aapt resource value: 0x7f0b0062
			public const int home_btn_announcements = 2131427426;
			
			// aapt resource value: 0x7f0b0061
			public const int home_btn_map = 2131427425;
			
			// aapt resource value: 0x7f0b0060
			public const int home_btn_schedule = 2131427424;
			
			// aapt resource value: 0x7f0b0064
			public const int home_btn_sessions = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int home_btn_starred = 2131427429;
			
			// aapt resource value: 0x7f0b0063
			public const int home_btn_vendors = 2131427427;
			
			// aapt resource value: 0x7f0b001a
			public const int hybrid = 2131427354;
			
			// aapt resource value: 0x7f0b002d
			public const int icon = 2131427373;
			
			// aapt resource value: 0x7f0b0011
			public const int ifRoom = 2131427345;
			
			// aapt resource value: 0x7f0b002a
			public const int image = 2131427370;
			
			// aapt resource value: 0x7f0b006f
			public const int indicator_in_schedule = 2131427439;
			
			// aapt resource value: 0x7f0b0094
			public const int lblCables = 2131427476;
			
			// aapt resource value: 0x7f0b0090
			public const int lblSplitters = 2131427472;
			
			// aapt resource value: 0x7f0b0092
			public const int lblTappers = 2131427474;
			
			// aapt resource value: 0x7f0b0096
			public const int lblTesting = 2131427478;
			
			// aapt resource value: 0x7f0b008e
			public const int lblantennae = 2131427470;
			
			// aapt resource value: 0x7f0b0006
			public const int listMode = 2131427334;
			
			// aapt resource value: 0x7f0b002c
			public const int list_item = 2131427372;
			
			// aapt resource value: 0x7f0b0067
			public const int list_item_middle_container = 2131427431;
			
			// aapt resource value: 0x7f0b006e
			public const int list_item_schedule_header_textview = 2131427438;
			
			// aapt resource value: 0x7f0b0070
			public const int list_item_session = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int map_button = 2131427441;
			
			// aapt resource value: 0x7f0b004b
			public const int map_container = 2131427403;
			
			// aapt resource value: 0x7f0b004f
			public const int map_floor1 = 2131427407;
			
			// aapt resource value: 0x7f0b004e
			public const int map_floor2 = 2131427406;
			
			// aapt resource value: 0x7f0b004d
			public const int map_floor3 = 2131427405;
			
			// aapt resource value: 0x7f0b004c
			public const int map_floorcontrol = 2131427404;
			
			// aapt resource value: 0x7f0b0078
			public const int map_info_icon = 2131427448;
			
			// aapt resource value: 0x7f0b0079
			public const int map_info_roomtitle = 2131427449;
			
			// aapt resource value: 0x7f0b007b
			public const int map_info_sandbox_now = 2131427451;
			
			// aapt resource value: 0x7f0b007f
			public const int map_info_session_next = 2131427455;
			
			// aapt resource value: 0x7f0b007d
			public const int map_info_session_now = 2131427453;
			
			// aapt resource value: 0x7f0b007e
			public const int map_info_session_spacer = 2131427454;
			
			// aapt resource value: 0x7f0b007c
			public const int map_info_subtitle = 2131427452;
			
			// aapt resource value: 0x7f0b0080
			public const int map_info_title = 2131427456;
			
			// aapt resource value: 0x7f0b0077
			public const int map_info_top = 2131427447;
			
			// aapt resource value: 0x7f0b0084
			public const int media_route_control_frame = 2131427460;
			
			// aapt resource value: 0x7f0b0085
			public const int media_route_disconnect_button = 2131427461;
			
			// aapt resource value: 0x7f0b0081
			public const int media_route_list = 2131427457;
			
			// aapt resource value: 0x7f0b0082
			public const int media_route_volume_layout = 2131427458;
			
			// aapt resource value: 0x7f0b0083
			public const int media_route_volume_slider = 2131427459;
			
			// aapt resource value: 0x7f0b00a5
			public const int menu_attach = 2131427493;
			
			// aapt resource value: 0x7f0b00a6
			public const int menu_export = 2131427494;
			
			// aapt resource value: 0x7f0b00a4
			public const int menu_map = 2131427492;
			
			// aapt resource value: 0x7f0b00a1
			public const int menu_refresh = 2131427489;
			
			// aapt resource value: 0x7f0b00a2
			public const int menu_search = 2131427490;
			
			// aapt resource value: 0x7f0b00a3
			public const int menu_sign_out = 2131427491;
			
			// aapt resource value: 0x7f0b0018
			public const int middle = 2131427352;
			
			// aapt resource value: 0x7f0b0012
			public const int never = 2131427346;
			
			// aapt resource value: 0x7f0b0019
			public const int none = 2131427353;
			
			// aapt resource value: 0x7f0b0007
			public const int normal = 2131427335;
			
			// aapt resource value: 0x7f0b003f
			public const int pager = 2131427391;
			
			// aapt resource value: 0x7f0b0048
			public const int planets_spinner = 2131427400;
			
			// aapt resource value: 0x7f0b0004
			public const int progress_circular = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int progress_horizontal = 2131427333;
			
			// aapt resource value: 0x7f0b0032
			public const int radio = 2131427378;
			
			// aapt resource value: 0x7f0b0086
			public const int rating_bar = 2131427462;
			
			// aapt resource value: 0x7f0b0087
			public const int rating_bar_label_1 = 2131427463;
			
			// aapt resource value: 0x7f0b0088
			public const int rating_bar_label_2 = 2131427464;
			
			// aapt resource value: 0x7f0b0089
			public const int rating_bar_label_3 = 2131427465;
			
			// aapt resource value: 0x7f0b008a
			public const int rating_bar_label_4 = 2131427466;
			
			// aapt resource value: 0x7f0b008b
			public const int rating_bar_label_5 = 2131427467;
			
			// aapt resource value: 0x7f0b0041
			public const int root_container = 2131427393;
			
			// aapt resource value: 0x7f0b001b
			public const int satellite = 2131427355;
			
			// aapt resource value: 0x7f0b0046
			public const int scroll_view = 2131427398;
			
			// aapt resource value: 0x7f0b0035
			public const int search_badge = 2131427381;
			
			// aapt resource value: 0x7f0b0034
			public const int search_bar = 2131427380;
			
			// aapt resource value: 0x7f0b0036
			public const int search_button = 2131427382;
			
			// aapt resource value: 0x7f0b003b
			public const int search_close_btn = 2131427387;
			
			// aapt resource value: 0x7f0b0037
			public const int search_edit_frame = 2131427383;
			
			// aapt resource value: 0x7f0b003d
			public const int search_go_btn = 2131427389;
			
			// aapt resource value: 0x7f0b0038
			public const int search_mag_icon = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int search_plate = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int search_src_text = 2131427386;
			
			// aapt resource value: 0x7f0b003e
			public const int search_voice_btn = 2131427390;
			
			// aapt resource value: 0x7f0b0095
			public const int session_Cables = 2131427477;
			
			// aapt resource value: 0x7f0b0091
			public const int session_Splitters = 2131427473;
			
			// aapt resource value: 0x7f0b0093
			public const int session_Tappers = 2131427475;
			
			// aapt resource value: 0x7f0b0097
			public const int session_Testing = 2131427479;
			
			// aapt resource value: 0x7f0b005f
			public const int session_abstract = 2131427423;
			
			// aapt resource value: 0x7f0b008f
			public const int session_antennae = 2131427471;
			
			// aapt resource value: 0x7f0b0057
			public const int session_caption_area = 2131427415;
			
			// aapt resource value: 0x7f0b0056
			public const int session_caption_container = 2131427414;
			
			// aapt resource value: 0x7f0b0049
			public const int session_feedback_comments = 2131427401;
			
			// aapt resource value: 0x7f0b005b
			public const int session_feedback_q1_container = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int session_feedback_q2_container = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int session_feedback_q3_container = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int session_feedback_q4 = 2131427422;
			
			// aapt resource value: 0x7f0b008d
			public const int session_image = 2131427469;
			
			// aapt resource value: 0x7f0b005a
			public const int session_rating_container = 2131427418;
			
			// aapt resource value: 0x7f0b0059
			public const int session_subtitle = 2131427417;
			
			// aapt resource value: 0x7f0b0047
			public const int session_title = 2131427399;
			
			// aapt resource value: 0x7f0b0031
			public const int shortcut = 2131427377;
			
			// aapt resource value: 0x7f0b000b
			public const int showCustom = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int showHome = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int showTitle = 2131427341;
			
			// aapt resource value: 0x7f0b0021
			public const int split_action_bar = 2131427361;
			
			// aapt resource value: 0x7f0b003c
			public const int submit_area = 2131427388;
			
			// aapt resource value: 0x7f0b004a
			public const int submit_feedback_button = 2131427402;
			
			// aapt resource value: 0x7f0b0008
			public const int tabMode = 2131427336;
			
			// aapt resource value: 0x7f0b001c
			public const int terrain = 2131427356;
			
			// aapt resource value: 0x7f0b002e
			public const int title = 2131427374;
			
			// aapt resource value: 0x7f0b0023
			public const int top_action_bar = 2131427363;
			
			// aapt resource value: 0x7f0b007a
			public const int track_abstract = 2131427450;
			
			// aapt resource value: 0x7f0b0072
			public const int tv_signup = 2131427442;
			
			// aapt resource value: 0x7f0b0075
			public const int txtpassword = 2131427445;
			
			// aapt resource value: 0x7f0b0073
			public const int txtusername = 2131427443;
			
			// aapt resource value: 0x7f0b0024
			public const int up = 2131427364;
			
			// aapt resource value: 0x7f0b0099
			public const int updatebtn = 2131427481;
			
			// aapt resource value: 0x7f0b000e
			public const int useLogo = 2131427342;
			
			// aapt resource value: 0x7f0b009e
			public const int widget_logo = 2131427486;
			
			// aapt resource value: 0x7f0b009f
			public const int widget_refresh_button = 2131427487;
			
			// aapt resource value: 0x7f0b00a0
			public const int widget_schedule_list = 2131427488;
			
			// aapt resource value: 0x7f0b0013
			public const int withText = 2131427347;
			
			// aapt resource value: 0x7f0b00a7
			public const int ClientsButton = 2131427495;
			
			// aapt resource value: 0x7f0b00a8
			public const int MapFrame = 2131427496;
			
			// aapt resource value: 0x7f0b00a9
			public const int Spinner01 = 2131427497;
			
			// aapt resource value: 0x7f0b00aa
			public const int TaskMapButton = 2131427498;
			
			// aapt resource value: 0x7f0b00ab
			public const int TaskSurveyBuuton = 2131427499;
			
			// aapt resource value: 0x7f0b00ac
			public const int TasksButton = 2131427500;
			
			// aapt resource value: 0x7f0b00ad
			public const int btncamera = 2131427501;
			
			// aapt resource value: 0x7f0b00ae
			public const int button_label = 2131427502;
			
			// aapt resource value: 0x7f0b00af
			public const int button_label_img = 2131427503;
			
			// aapt resource value: 0x7f0b00b0
			public const int clientMapId = 2131427504;
			
			// aapt resource value: 0x7f0b00b1
			public const int comments = 2131427505;
			
			// aapt resource value: 0x7f0b00b2
			public const int etNotes = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int feedback_q1 = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int feedback_q2 = 2131427508;
			
			// aapt resource value: 0x7f0b00b5
			public const int feedback_q3 = 2131427509;
			
			// aapt resource value: 0x7f0b00b6
			public const int feedback_q4 = 2131427510;
			
			// aapt resource value: 0x7f0b00b7
			public const int imagepic = 2131427511;
			
			// aapt resource value: 0x7f0b00b8
			public const int label0 = 2131427512;
			
			// aapt resource value: 0x7f0b00b9
			public const int label1 = 2131427513;
			
			// aapt resource value: 0x7f0b00ba
			public const int label2 = 2131427514;
			
			// aapt resource value: 0x7f0b00bb
			public const int label3 = 2131427515;
			
			// aapt resource value: 0x7f0b00bc
			public const int label4 = 2131427516;
			
			// aapt resource value: 0x7f0b00bd
			public const int lbl_antennae = 2131427517;
			
			// aapt resource value: 0x7f0b00be
			public const int lbl_cables = 2131427518;
			
			// aapt resource value: 0x7f0b00bf
			public const int lbl_splitters = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int lbl_tappers = 2131427520;
			
			// aapt resource value: 0x7f0b00c1
			public const int lbl_testing = 2131427521;
			
			// aapt resource value: 0x7f0b00c2
			public const int menu_add = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int seek_antennae = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int seek_cables = 2131427524;
			
			// aapt resource value: 0x7f0b00c5
			public const int seek_splitters = 2131427525;
			
			// aapt resource value: 0x7f0b00c6
			public const int seek_tappers = 2131427526;
			
			// aapt resource value: 0x7f0b00c7
			public const int seek_testing = 2131427527;
			
			// aapt resource value: 0x7f0b00c8
			public const int sessionTitle = 2131427528;
			
			// aapt resource value: 0x7f0b00c9
			public const int session_header = 2131427529;
			
			// aapt resource value: 0x7f0b00ca
			public const int session_rating = 2131427530;
			
			// aapt resource value: 0x7f0b00cb
			public const int taskTitle = 2131427531;
			
			// aapt resource value: 0x7f0b00cc
			public const int task_title = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int viewMap = 2131427533;
			
			// aapt resource value: 0x7f0b00ce
			public const int viewpager = 2131427534;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f0a0000
			public const int abc_max_action_buttons = 2131361792;
			
			// aapt resource value: 0x7f0a0003
			public const int ga_dispatchInterval = 2131361795;
			
			// aapt resource value: 0x7f0a0002
			public const int ga_sessionTimeout = 2131361794;
			
			// aapt resource value: 0x7f0a0001
			public const int google_play_services_version = 2131361793;
			
			// aapt resource value: 0x7f0a0006
			public const int links_columns = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int sandbox_company_list_max_display = 2131361799;
			
			// aapt resource value: 0x7f0a0004
			public const int text_header_max_lines = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int track_abstract_max_lines = 2131361797;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_decor = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_decor_include = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_decor_overlay = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_bar_home = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_bar_tab = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_bar_tabbar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_bar_title_item = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_action_bar_view_list_nav_layout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_action_menu_item_layout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_action_menu_layout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_action_mode_bar = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_action_mode_close_item = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_activity_chooser_view = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_activity_chooser_view_include = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_activity_chooser_view_list_item = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_expanded_menu_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_checkbox = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_icon = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_list_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_list_menu_item_radio = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_popup_menu_item_layout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_search_dropdown_item_icons_2line = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_view = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int actionbar_indeterminate_progress = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int activity_home = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int activity_letterboxed_when_large = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int activity_plus_stream = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int activity_search = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int activity_singlepane_empty = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int activity_track_detail = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int ChangeTaskStatusBtn = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int ChooseProductScreen = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int dialog_about = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int empty_announcements = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int empty_waiting_for_sync = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int fragment_addtask = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int fragment_list_with_empty_container = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int fragment_list_with_empty_container_inset = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int fragment_map = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int fragment_sandbox_detail = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int fragment_session_captions = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int fragment_session_detail2 = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int fragment_session_feedback = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int fragment_session_summary = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int fragment_whats_on = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int FragmentDashboard = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int homeactivity = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int list_item_sandbox = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int list_item_schedule_block = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int list_item_schedule_block_widget = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int list_item_schedule_header = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int list_item_session = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int list_item_session_link = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int list_item_stream_activity = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int list_item_stream_status = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int list_item_track = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int list_item_track_header = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int list_item_track_map = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int LoginScreen = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int map_info_sandbox = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int map_info_session = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int map_info_titleonly = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int mr_media_route_chooser_dialog = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int mr_media_route_controller_dialog = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int mr_media_route_list_item = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int rating_bar = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int SessionFeedbackActivity = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int speaker_detail = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int spinner_item_session_livestream = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int support_simple_spinner_dropdown_item = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int tab_indicator_color = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int TargetActivity = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int TaskActivity = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int TaskDetails = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int whats_on_announcements = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int whats_on_countdown = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int whats_on_thank_you = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int widget = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int empty_item = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int fragment_dashboard = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int fragment_list = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int fragment_task_detail = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int homepager = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int map_fragment = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int no_map = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int task_add = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int task_detail = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int task_feedback = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int tasks_empty = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int whatson = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int whatson_session_block = 2130903130;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0e0000
			public const int actions = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int taskdetail = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int tasklist = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int task = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int tasks = 2131623940;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f0d0005
			public const int session_notification_text = 2131558405;
			
			// aapt resource value: 0x7f0d0004
			public const int session_notification_ticker = 2131558404;
			
			// aapt resource value: 0x7f0d0006
			public const int session_notification_title = 2131558406;
			
			// aapt resource value: 0x7f0d0000
			public const int title_selected_sessions = 2131558400;
			
			// aapt resource value: 0x7f0d0002
			public const int toast_added_to_schedule = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int toast_removed_from_schedule = 2131558403;
			
			// aapt resource value: 0x7f0d0001
			public const int whats_on_countdown_title = 2131558401;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f050007
			public const int abc_action_bar_home_description = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int abc_action_bar_up_description = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int abc_action_menu_overflow_description = 2131034121;
			
			// aapt resource value: 0x7f050006
			public const int abc_action_mode_done = 2131034118;
			
			// aapt resource value: 0x7f050010
			public const int abc_activity_chooser_view_see_all = 2131034128;
			
			// aapt resource value: 0x7f05000f
			public const int abc_activitychooserview_choose_application = 2131034127;
			
			// aapt resource value: 0x7f05000c
			public const int abc_searchview_description_clear = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int abc_searchview_description_query = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int abc_searchview_description_search = 2131034122;
			
			// aapt resource value: 0x7f05000d
			public const int abc_searchview_description_submit = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int abc_searchview_description_voice = 2131034126;
			
			// aapt resource value: 0x7f050012
			public const int abc_shareactionprovider_share_with = 2131034130;
			
			// aapt resource value: 0x7f050011
			public const int abc_shareactionprovider_share_with_application = 2131034129;
			
			// aapt resource value: 0x7f0500b5
			public const int about_body = 2131034293;
			
			// aapt resource value: 0x7f0500b3
			public const int about_eula = 2131034291;
			
			// aapt resource value: 0x7f0500b4
			public const int about_licenses = 2131034292;
			
			// aapt resource value: 0x7f050089
			public const int add_to_schedule = 2131034249;
			
			// aapt resource value: 0x7f05008b
			public const int add_to_schedule_desc = 2131034251;
			
			// aapt resource value: 0x7f05005f
			public const int all_tracks = 2131034207;
			
			// aapt resource value: 0x7f050061
			public const int all_tracks_office_hours = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int all_tracks_sandbox = 2131034210;
			
			// aapt resource value: 0x7f050060
			public const int all_tracks_sessions = 2131034208;
			
			// aapt resource value: 0x7f050064
			public const int all_tracks_subtitle_office_hours = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int all_tracks_subtitle_sandbox = 2131034213;
			
			// aapt resource value: 0x7f050063
			public const int all_tracks_subtitle_sessions = 2131034211;
			
			// aapt resource value: 0x7f050035
			public const int app_name = 2131034165;
			
			// aapt resource value: 0x7f050028
			public const int auth_client_needs_enabling_title = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int auth_client_needs_installation_title = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int auth_client_needs_update_title = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int auth_client_play_services_err_notification_msg = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int auth_client_requested_by_msg = 2131034156;
			
			// aapt resource value: 0x7f050027
			public const int auth_client_using_bad_version_title = 2131034151;
			
			// aapt resource value: 0x7f050034
			public const int blank_field_warning = 2131034164;
			
			// aapt resource value: 0x7f05004b
			public const int btn_announcements = 2131034187;
			
			// aapt resource value: 0x7f050047
			public const int btn_map = 2131034183;
			
			// aapt resource value: 0x7f050046
			public const int btn_schedule = 2131034182;
			
			// aapt resource value: 0x7f050048
			public const int btn_sessions = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int btn_starred = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int btn_vendors = 2131034186;
			
			// aapt resource value: 0x7f0500ac
			public const int calltoaction_wifi_configure = 2131034284;
			
			// aapt resource value: 0x7f0500ad
			public const int calltoaction_wifi_settings = 2131034285;
			
			// aapt resource value: 0x7f0500c5
			public const int close_detail_pane = 2131034309;
			
			// aapt resource value: 0x7f050070
			public const int codelab_room = 2131034224;
			
			// aapt resource value: 0x7f050084
			public const int codelab_title_template = 2131034244;
			
			// aapt resource value: 0x7f050019
			public const int common_google_play_services_enable_button = 2131034137;
			
			// aapt resource value: 0x7f050018
			public const int common_google_play_services_enable_text = 2131034136;
			
			// aapt resource value: 0x7f050017
			public const int common_google_play_services_enable_title = 2131034135;
			
			// aapt resource value: 0x7f050016
			public const int common_google_play_services_install_button = 2131034134;
			
			// aapt resource value: 0x7f050014
			public const int common_google_play_services_install_text_phone = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int common_google_play_services_install_text_tablet = 2131034133;
			
			// aapt resource value: 0x7f050013
			public const int common_google_play_services_install_title = 2131034131;
			
			// aapt resource value: 0x7f05001f
			public const int common_google_play_services_invalid_account_text = 2131034143;
			
			// aapt resource value: 0x7f05001e
			public const int common_google_play_services_invalid_account_title = 2131034142;
			
			// aapt resource value: 0x7f05001d
			public const int common_google_play_services_network_error_text = 2131034141;
			
			// aapt resource value: 0x7f05001c
			public const int common_google_play_services_network_error_title = 2131034140;
			
			// aapt resource value: 0x7f050020
			public const int common_google_play_services_unknown_issue = 2131034144;
			
			// aapt resource value: 0x7f050023
			public const int common_google_play_services_unsupported_date_text = 2131034147;
			
			// aapt resource value: 0x7f050022
			public const int common_google_play_services_unsupported_text = 2131034146;
			
			// aapt resource value: 0x7f050021
			public const int common_google_play_services_unsupported_title = 2131034145;
			
			// aapt resource value: 0x7f050024
			public const int common_google_play_services_update_button = 2131034148;
			
			// aapt resource value: 0x7f05001b
			public const int common_google_play_services_update_text = 2131034139;
			
			// aapt resource value: 0x7f05001a
			public const int common_google_play_services_update_title = 2131034138;
			
			// aapt resource value: 0x7f050025
			public const int common_signin_button_text = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int common_signin_button_text_long = 2131034150;
			
			// aapt resource value: 0x7f0500e5
			public const int dashclock_extension_description = 2131034341;
			
			// aapt resource value: 0x7f050040
			public const int description_about = 2131034176;
			
			// aapt resource value: 0x7f05003f
			public const int description_add_account = 2131034175;
			
			// aapt resource value: 0x7f05003b
			public const int description_add_schedule = 2131034171;
			
			// aapt resource value: 0x7f050044
			public const int description_captions = 2131034180;
			
			// aapt resource value: 0x7f0500a6
			public const int description_choose_account = 2131034278;
			
			// aapt resource value: 0x7f05003e
			public const int description_compose = 2131034174;
			
			// aapt resource value: 0x7f050041
			public const int description_configure_wifi = 2131034177;
			
			// aapt resource value: 0x7f050038
			public const int description_map = 2131034168;
			
			// aapt resource value: 0x7f050045
			public const int description_presentation = 2131034181;
			
			// aapt resource value: 0x7f050039
			public const int description_refresh = 2131034169;
			
			// aapt resource value: 0x7f05003c
			public const int description_remove_schedule = 2131034172;
			
			// aapt resource value: 0x7f050037
			public const int description_search = 2131034167;
			
			// aapt resource value: 0x7f050042
			public const int description_settings = 2131034178;
			
			// aapt resource value: 0x7f0500a8
			public const int description_setup_attendee_mode_body = 2131034280;
			
			// aapt resource value: 0x7f0500a7
			public const int description_setup_attendee_mode_header = 2131034279;
			
			// aapt resource value: 0x7f0500aa
			public const int description_setup_wifi_body = 2131034282;
			
			// aapt resource value: 0x7f0500a9
			public const int description_setup_wifi_header = 2131034281;
			
			// aapt resource value: 0x7f05003a
			public const int description_share = 2131034170;
			
			// aapt resource value: 0x7f0500ab
			public const int description_sign_in_main = 2131034283;
			
			// aapt resource value: 0x7f050043
			public const int description_sign_out = 2131034179;
			
			// aapt resource value: 0x7f05003d
			public const int description_social_stream = 2131034173;
			
			// aapt resource value: 0x7f0500b0
			public const int empty_accounts = 2131034288;
			
			// aapt resource value: 0x7f05006c
			public const int empty_announcements = 2131034220;
			
			// aapt resource value: 0x7f05006e
			public const int empty_captions = 2131034222;
			
			// aapt resource value: 0x7f050068
			public const int empty_live_streamed_sessions = 2131034216;
			
			// aapt resource value: 0x7f05006a
			public const int empty_sandbox = 2131034218;
			
			// aapt resource value: 0x7f050069
			public const int empty_session_detail = 2131034217;
			
			// aapt resource value: 0x7f050067
			public const int empty_sessions = 2131034215;
			
			// aapt resource value: 0x7f05006b
			public const int empty_social_stream = 2131034219;
			
			// aapt resource value: 0x7f05006d
			public const int empty_waiting_for_sync = 2131034221;
			
			// aapt resource value: 0x7f0500be
			public const int empty_widget_text = 2131034302;
			
			// aapt resource value: 0x7f0500bf
			public const int empty_widget_text_signed_out = 2131034303;
			
			// aapt resource value: 0x7f0500b6
			public const int eula_text = 2131034294;
			
			// aapt resource value: 0x7f05002e
			public const int ga_appversion = 2131034158;
			
			// aapt resource value: 0x7f05002d
			public const int ga_trackingId = 2131034157;
			
			// aapt resource value: 0x7f050071
			public const int keynote_room = 2131034225;
			
			// aapt resource value: 0x7f050030
			public const int label_email_address = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int label_password = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int label_sign_in = 2131034162;
			
			// aapt resource value: 0x7f0500c1
			public const int live_available_badge = 2131034305;
			
			// aapt resource value: 0x7f0500c2
			public const int live_now_badge = 2131034306;
			
			// aapt resource value: 0x7f0500ba
			public const int loading = 2131034298;
			
			// aapt resource value: 0x7f0500a1
			public const int map_at = 2131034273;
			
			// aapt resource value: 0x7f05009d
			public const int map_floorcontrol_1 = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int map_floorcontrol_2 = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int map_floorcontrol_3 = 2131034271;
			
			// aapt resource value: 0x7f0500a5
			public const int map_infowindow_text_empty = 2131034277;
			
			// aapt resource value: 0x7f0500a2
			public const int map_now_playing = 2131034274;
			
			// aapt resource value: 0x7f0500a4
			public const int map_now_sandbox = 2131034276;
			
			// aapt resource value: 0x7f0500a3
			public const int map_touch_to_see_sandbox = 2131034275;
			
			// aapt resource value: 0x7f0500a0
			public const int map_touch_to_see_session = 2131034272;
			
			// aapt resource value: 0x7f050036
			public const int maperror = 2131034166;
			
			// aapt resource value: 0x7f05002f
			public const int maps_api_key = 2131034159;
			
			// aapt resource value: 0x7f050033
			public const int message_signing_in = 2131034163;
			
			// aapt resource value: 0x7f0500c7
			public const int more_announcements = 2131034311;
			
			// aapt resource value: 0x7f0500c6
			public const int more_sessions = 2131034310;
			
			// aapt resource value: 0x7f050002
			public const int mr_media_route_button_content_description = 2131034114;
			
			// aapt resource value: 0x7f050004
			public const int mr_media_route_chooser_searching = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int mr_media_route_chooser_title = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int mr_media_route_controller_disconnect = 2131034117;
			
			// aapt resource value: 0x7f050000
			public const int mr_system_route_name = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int mr_user_route_category_name = 2131034113;
			
			// aapt resource value: 0x7f050091
			public const int news_will_appear_here = 2131034257;
			
			// aapt resource value: 0x7f0500b1
			public const int no_connection_cant_login = 2131034289;
			
			// aapt resource value: 0x7f0500c0
			public const int now_playing_badge = 2131034304;
			
			// aapt resource value: 0x7f0500df
			public const int number_1 = 2131034335;
			
			// aapt resource value: 0x7f0500e0
			public const int number_2 = 2131034336;
			
			// aapt resource value: 0x7f0500e1
			public const int number_3 = 2131034337;
			
			// aapt resource value: 0x7f0500e2
			public const int number_4 = 2131034338;
			
			// aapt resource value: 0x7f0500e3
			public const int number_5 = 2131034339;
			
			// aapt resource value: 0x7f0500b9
			public const int ok = 2131034297;
			
			// aapt resource value: 0x7f050066
			public const int other_tracks = 2131034214;
			
			// aapt resource value: 0x7f050093
			public const int permission_write = 2131034259;
			
			// aapt resource value: 0x7f0500c8
			public const int plus_one_description_standard = 2131034312;
			
			// aapt resource value: 0x7f0500cc
			public const int pref_attendee_at_venue_description = 2131034316;
			
			// aapt resource value: 0x7f0500cb
			public const int pref_attendee_at_venue_title = 2131034315;
			
			// aapt resource value: 0x7f0500ca
			public const int pref_local_times_description = 2131034314;
			
			// aapt resource value: 0x7f0500c9
			public const int pref_local_times_title = 2131034313;
			
			// aapt resource value: 0x7f05008a
			public const int remove_from_schedule = 2131034250;
			
			// aapt resource value: 0x7f05008c
			public const int remove_from_schedule_desc = 2131034252;
			
			// aapt resource value: 0x7f0500bb
			public const int retry = 2131034299;
			
			// aapt resource value: 0x7f050099
			public const int schedule_block_title_code_labs = 2131034265;
			
			// aapt resource value: 0x7f05009b
			public const int schedule_block_title_keynote = 2131034267;
			
			// aapt resource value: 0x7f05009a
			public const int schedule_block_title_office_hours = 2131034266;
			
			// aapt resource value: 0x7f05009c
			public const int schedule_block_title_sandbox = 2131034268;
			
			// aapt resource value: 0x7f050098
			public const int schedule_block_title_sessions = 2131034264;
			
			// aapt resource value: 0x7f050097
			public const int schedule_conflict_subtitle = 2131034263;
			
			// aapt resource value: 0x7f050096
			public const int schedule_conflict_title = 2131034262;
			
			// aapt resource value: 0x7f050095
			public const int schedule_empty_slot_subtitle = 2131034261;
			
			// aapt resource value: 0x7f050094
			public const int schedule_empty_slot_title_template = 2131034260;
			
			// aapt resource value: 0x7f050086
			public const int search_hint = 2131034246;
			
			// aapt resource value: 0x7f050085
			public const int search_label = 2131034245;
			
			// aapt resource value: 0x7f0500dc
			public const int session_feedback_6months = 2131034332;
			
			// aapt resource value: 0x7f0500d7
			public const int session_feedback_advanced = 2131034327;
			
			// aapt resource value: 0x7f0500d6
			public const int session_feedback_basic = 2131034326;
			
			// aapt resource value: 0x7f0500d5
			public const int session_feedback_content = 2131034325;
			
			// aapt resource value: 0x7f0500d2
			public const int session_feedback_great = 2131034322;
			
			// aapt resource value: 0x7f0500d1
			public const int session_feedback_notgreat = 2131034321;
			
			// aapt resource value: 0x7f0500d3
			public const int session_feedback_notrel = 2131034323;
			
			// aapt resource value: 0x7f0500e4
			public const int session_feedback_other = 2131034340;
			
			// aapt resource value: 0x7f0500da
			public const int session_feedback_outstanding = 2131034330;
			
			// aapt resource value: 0x7f0500d9
			public const int session_feedback_poor = 2131034329;
			
			// aapt resource value: 0x7f0500dd
			public const int session_feedback_probably = 2131034333;
			
			// aapt resource value: 0x7f0500de
			public const int session_feedback_probnot = 2131034334;
			
			// aapt resource value: 0x7f0500d4
			public const int session_feedback_rel = 2131034324;
			
			// aapt resource value: 0x7f0500d0
			public const int session_feedback_relevance = 2131034320;
			
			// aapt resource value: 0x7f0500d8
			public const int session_feedback_speaker_quality = 2131034328;
			
			// aapt resource value: 0x7f0500ce
			public const int session_feedback_submitlink = 2131034318;
			
			// aapt resource value: 0x7f0500db
			public const int session_feedback_tell_us = 2131034331;
			
			// aapt resource value: 0x7f0500c3
			public const int session_finished = 2131034307;
			
			// aapt resource value: 0x7f05007a
			public const int session_link_livestream = 2131034234;
			
			// aapt resource value: 0x7f050075
			public const int session_link_main = 2131034229;
			
			// aapt resource value: 0x7f050077
			public const int session_link_moderator = 2131034231;
			
			// aapt resource value: 0x7f050079
			public const int session_link_notes = 2131034233;
			
			// aapt resource value: 0x7f050078
			public const int session_link_pdf = 2131034232;
			
			// aapt resource value: 0x7f050076
			public const int session_link_youtube = 2131034230;
			
			// aapt resource value: 0x7f050072
			public const int session_links = 2131034226;
			
			// aapt resource value: 0x7f05007e
			public const int session_livestream_captions = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int session_livestream_error_init = 2131034239;
			
			// aapt resource value: 0x7f050080
			public const int session_livestream_error_playback = 2131034240;
			
			// aapt resource value: 0x7f05007d
			public const int session_livestream_info = 2131034237;
			
			// aapt resource value: 0x7f050082
			public const int session_livestream_keynote_desc = 2131034242;
			
			// aapt resource value: 0x7f050081
			public const int session_livestream_keynote_title = 2131034241;
			
			// aapt resource value: 0x7f050083
			public const int session_livestream_play_pause = 2131034243;
			
			// aapt resource value: 0x7f05007b
			public const int session_livestream_title = 2131034235;
			
			// aapt resource value: 0x7f05007c
			public const int session_livestream_track_title = 2131034236;
			
			// aapt resource value: 0x7f0500b7
			public const int session_notification_text_1 = 2131034295;
			
			// aapt resource value: 0x7f0500cf
			public const int session_rating_label = 2131034319;
			
			// aapt resource value: 0x7f050073
			public const int session_requirements = 2131034227;
			
			// aapt resource value: 0x7f050074
			public const int session_speakers = 2131034228;
			
			// aapt resource value: 0x7f05005e
			public const int session_subtitle = 2131034206;
			
			// aapt resource value: 0x7f050088
			public const int share_livestream_template = 2131034248;
			
			// aapt resource value: 0x7f050087
			public const int share_template = 2131034247;
			
			// aapt resource value: 0x7f0500b8
			public const int snooze_x_min = 2131034296;
			
			// aapt resource value: 0x7f0500c4
			public const int speaker_googleplus_profile = 2131034308;
			
			// aapt resource value: 0x7f0500bc
			public const int stream_error = 2131034300;
			
			// aapt resource value: 0x7f0500bd
			public const int stream_originally_shared = 2131034301;
			
			// aapt resource value: 0x7f0500b2
			public const int taking_a_while = 2131034290;
			
			// aapt resource value: 0x7f050056
			public const int title_about = 2131034198;
			
			// aapt resource value: 0x7f050055
			public const int title_announcements = 2131034197;
			
			// aapt resource value: 0x7f05005c
			public const int title_explore = 2131034204;
			
			// aapt resource value: 0x7f050053
			public const int title_map = 2131034195;
			
			// aapt resource value: 0x7f05005b
			public const int title_my_schedule = 2131034203;
			
			// aapt resource value: 0x7f050050
			public const int title_office_hours = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int title_sandbox = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int title_sandbox_detail = 2131034194;
			
			// aapt resource value: 0x7f050059
			public const int title_search = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int title_search_query = 2131034202;
			
			// aapt resource value: 0x7f05004d
			public const int title_session_detail = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int title_session_feedback = 2131034190;
			
			// aapt resource value: 0x7f05004c
			public const int title_sessions = 2131034188;
			
			// aapt resource value: 0x7f050057
			public const int title_settings = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int title_share = 2131034200;
			
			// aapt resource value: 0x7f05005d
			public const int title_stream = 2131034205;
			
			// aapt resource value: 0x7f050054
			public const int title_tagstream = 2131034196;
			
			// aapt resource value: 0x7f05004f
			public const int title_tracks = 2131034191;
			
			// aapt resource value: 0x7f05006f
			public const int unknown_room = 2131034223;
			
			// aapt resource value: 0x7f050092
			public const int welcome_to_google_i_o = 2131034258;
			
			// aapt resource value: 0x7f05008d
			public const int whats_on_countdown_title_0 = 2131034253;
			
			// aapt resource value: 0x7f05008e
			public const int whats_on_thank_you_short = 2131034254;
			
			// aapt resource value: 0x7f050090
			public const int whats_on_thank_you_subtitle = 2131034256;
			
			// aapt resource value: 0x7f05008f
			public const int whats_on_thank_you_title = 2131034255;
			
			// aapt resource value: 0x7f0500ae
			public const int wifi_dialog_button_configure = 2131034286;
			
			// aapt resource value: 0x7f0500af
			public const int wifi_dialog_button_settings = 2131034287;
			
			// aapt resource value: 0x7f0500cd
			public const int wifi_install_error_message = 2131034317;
			
			// aapt resource value: 0x7f0500e6
			public const int directions_service_url = 2131034342;
			
			// aapt resource value: 0x7f0500e7
			public const int task_service_url = 2131034343;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f06009a
			public const int ActionBar = 2131099802;
			
			// aapt resource value: 0x7f060099
			public const int ActionBar_Accounts = 2131099801;
			
			// aapt resource value: 0x7f060096
			public const int ActionBar_Home = 2131099798;
			
			// aapt resource value: 0x7f06009c
			public const int ActionBar_TabText = 2131099804;
			
			// aapt resource value: 0x7f06009d
			public const int ActionBar_TabView = 2131099805;
			
			// aapt resource value: 0x7f06009b
			public const int ActionBar_TitleText = 2131099803;
			
			// aapt resource value: 0x7f0600b9
			public const int Announcement = 2131099833;
			
			// aapt resource value: 0x7f0600bb
			public const int AnnouncementSubTitle = 2131099835;
			
			// aapt resource value: 0x7f0600ba
			public const int AnnouncementTitle = 2131099834;
			
			// aapt resource value: 0x7f0600e9
			public const int AvatarLarge = 2131099881;
			
			// aapt resource value: 0x7f0600ea
			public const int AvatarMedium = 2131099882;
			
			// aapt resource value: 0x7f0600eb
			public const int AvatarSmall = 2131099883;
			
			// aapt resource value: 0x7f0600ef
			public const int BootstrapButton = 2131099887;
			
			// aapt resource value: 0x7f060087
			public const int Compat_ButtonBar = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int Compat_ButtonBarButton = 2131099784;
			
			// aapt resource value: 0x7f060089
			public const int Compat_IndeterminateProgress = 2131099785;
			
			// aapt resource value: 0x7f0600a4
			public const int ComplexListItem = 2131099812;
			
			// aapt resource value: 0x7f0600a5
			public const int ComplexListItem_Inset = 2131099813;
			
			// aapt resource value: 0x7f0600a6
			public const int ComplexListItem_Inset_Small = 2131099814;
			
			// aapt resource value: 0x7f0600a7
			public const int ComplexListItemContent = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public const int ComplexListItemContent_Inset = 2131099816;
			
			// aapt resource value: 0x7f06008d
			public const int DashboardButton = 2131099789;
			
			// aapt resource value: 0x7f0600b0
			public const int EmptyText = 2131099824;
			
			// aapt resource value: 0x7f0600c2
			public const int FeedbackQuestion = 2131099842;
			
			// aapt resource value: 0x7f0600c3
			public const int FeedbackQuestionGuideText = 2131099843;
			
			// aapt resource value: 0x7f0600c4
			public const int FeedbackQuestionGuideText_Right = 2131099844;
			
			// aapt resource value: 0x7f0600c5
			public const int FeedbackRatingBarLabel = 2131099845;
			
			// aapt resource value: 0x7f0600e6
			public const int FeedbackRatingBarLabelFive = 2131099878;
			
			// aapt resource value: 0x7f0600e5
			public const int FeedbackRatingBarLabelFour = 2131099877;
			
			// aapt resource value: 0x7f0600e2
			public const int FeedbackRatingBarLabelOne = 2131099874;
			
			// aapt resource value: 0x7f0600e4
			public const int FeedbackRatingBarLabelThree = 2131099876;
			
			// aapt resource value: 0x7f0600e3
			public const int FeedbackRatingBarLabelTwo = 2131099875;
			
			// aapt resource value: 0x7f06008e
			public const int FrameworkRoot_ActionBar = 2131099790;
			
			// aapt resource value: 0x7f060090
			public const int FrameworkRoot_ActionBar_TabBar = 2131099792;
			
			// aapt resource value: 0x7f060091
			public const int FrameworkRoot_ActionBar_TabText = 2131099793;
			
			// aapt resource value: 0x7f060092
			public const int FrameworkRoot_ActionBar_TabView = 2131099794;
			
			// aapt resource value: 0x7f06008f
			public const int FrameworkRoot_ActionBar_TitleText = 2131099791;
			
			// aapt resource value: 0x7f06008b
			public const int FrameworkRoot_Base = 2131099787;
			
			// aapt resource value: 0x7f0600c6
			public const int FrameworkRoot_EditText = 2131099846;
			
			// aapt resource value: 0x7f0600c7
			public const int FrameworkRoot_RadioButton = 2131099847;
			
			// aapt resource value: 0x7f06008c
			public const int FrameworkRoot_Theme = 2131099788;
			
			// aapt resource value: 0x7f0600ee
			public const int ListItem = 2131099886;
			
			// aapt resource value: 0x7f06009f
			public const int ListItemContainerBase = 2131099807;
			
			// aapt resource value: 0x7f0600e1
			public const int ListItemSessionLink = 2131099873;
			
			// aapt resource value: 0x7f0600ac
			public const int ListItemSubtitle = 2131099820;
			
			// aapt resource value: 0x7f0600af
			public const int ListItemSubtitle_Inverse = 2131099823;
			
			// aapt resource value: 0x7f0600ad
			public const int ListItemSubtitleBold = 2131099821;
			
			// aapt resource value: 0x7f0600a9
			public const int ListItemTitle = 2131099817;
			
			// aapt resource value: 0x7f0600aa
			public const int ListItemTitle_ComplexContent = 2131099818;
			
			// aapt resource value: 0x7f0600ab
			public const int ListItemTitle_ComplexContent_Inset = 2131099819;
			
			// aapt resource value: 0x7f0600ae
			public const int ListItemTitle_Inverse = 2131099822;
			
			// aapt resource value: 0x7f0600ed
			public const int ListSubtitleText = 2131099885;
			
			// aapt resource value: 0x7f0600ec
			public const int ListView = 2131099884;
			
			// aapt resource value: 0x7f0600bd
			public const int LoginHelpText = 2131099837;
			
			// aapt resource value: 0x7f0600c1
			public const int MapFloorSelectorButton = 2131099841;
			
			// aapt resource value: 0x7f0600be
			public const int MapInfoText = 2131099838;
			
			// aapt resource value: 0x7f0600c0
			public const int MapInfoTextSub = 2131099840;
			
			// aapt resource value: 0x7f0600bf
			public const int MapRoomTitle = 2131099839;
			
			// aapt resource value: 0x7f06008a
			public const int NoParent = 2131099786;
			
			// aapt resource value: 0x7f0600b6
			public const int SessionAbstract = 2131099830;
			
			// aapt resource value: 0x7f0600da
			public const int SessionDetailHeader = 2131099866;
			
			// aapt resource value: 0x7f0600db
			public const int SessionDetailPlusOne = 2131099867;
			
			// aapt resource value: 0x7f0600dd
			public const int SessionDetailSubtitle = 2131099869;
			
			// aapt resource value: 0x7f0600dc
			public const int SessionDetailTitle = 2131099868;
			
			// aapt resource value: 0x7f0600e8
			public const int ShadowText = 2131099880;
			
			// aapt resource value: 0x7f0600e7
			public const int SignInEditText = 2131099879;
			
			// aapt resource value: 0x7f0600a0
			public const int SimpleListItem = 2131099808;
			
			// aapt resource value: 0x7f0600a2
			public const int SimpleListItem_Inset = 2131099810;
			
			// aapt resource value: 0x7f0600a3
			public const int SimpleListItem_Inset_Small = 2131099811;
			
			// aapt resource value: 0x7f0600a1
			public const int SimpleListItem_Small = 2131099809;
			
			// aapt resource value: 0x7f0600bc
			public const int SlidingPaneContent_ExpandedInLandscape = 2131099836;
			
			// aapt resource value: 0x7f0600e0
			public const int SpeakerDetailAbstract = 2131099872;
			
			// aapt resource value: 0x7f0600df
			public const int SpeakerDetailHeader = 2131099871;
			
			// aapt resource value: 0x7f0600de
			public const int SpeakerDetailImage = 2131099870;
			
			// aapt resource value: 0x7f0600ca
			public const int StreamActivity = 2131099850;
			
			// aapt resource value: 0x7f0600d9
			public const int StreamComments = 2131099865;
			
			// aapt resource value: 0x7f0600cb
			public const int StreamContainer = 2131099851;
			
			// aapt resource value: 0x7f0600cd
			public const int StreamContent = 2131099853;
			
			// aapt resource value: 0x7f0600d6
			public const int StreamInteractionsContainer = 2131099862;
			
			// aapt resource value: 0x7f0600d2
			public const int StreamMediaBackground = 2131099858;
			
			// aapt resource value: 0x7f0600d1
			public const int StreamMediaContainer = 2131099857;
			
			// aapt resource value: 0x7f0600d3
			public const int StreamMediaOverlay = 2131099859;
			
			// aapt resource value: 0x7f0600d5
			public const int StreamMediaSubtitle = 2131099861;
			
			// aapt resource value: 0x7f0600d4
			public const int StreamMediaTitle = 2131099860;
			
			// aapt resource value: 0x7f0600cf
			public const int StreamOriginalAuthor = 2131099855;
			
			// aapt resource value: 0x7f0600ce
			public const int StreamOriginalContainer = 2131099854;
			
			// aapt resource value: 0x7f0600d0
			public const int StreamOriginalContent = 2131099856;
			
			// aapt resource value: 0x7f0600d7
			public const int StreamPlusOnes = 2131099863;
			
			// aapt resource value: 0x7f0600d8
			public const int StreamShares = 2131099864;
			
			// aapt resource value: 0x7f0600cc
			public const int StreamUserImage = 2131099852;
			
			// aapt resource value: 0x7f060067
			public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131099751;
			
			// aapt resource value: 0x7f060071
			public const int TextAppearance_AppCompat_Base_SearchResult = 2131099761;
			
			// aapt resource value: 0x7f060073
			public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131099763;
			
			// aapt resource value: 0x7f060072
			public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131099762;
			
			// aapt resource value: 0x7f06006d
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131099758;
			
			// aapt resource value: 0x7f060074
			public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131099764;
			
			// aapt resource value: 0x7f060076
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131099766;
			
			// aapt resource value: 0x7f060075
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131099765;
			
			// aapt resource value: 0x7f06006f
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131099759;
			
			// aapt resource value: 0x7f060070
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131099760;
			
			// aapt resource value: 0x7f060039
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131099705;
			
			// aapt resource value: 0x7f060038
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131099704;
			
			// aapt resource value: 0x7f060034
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131099701;
			
			// aapt resource value: 0x7f060037
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131099703;
			
			// aapt resource value: 0x7f060036
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131099702;
			
			// aapt resource value: 0x7f06001e
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131099678;
			
			// aapt resource value: 0x7f06000a
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131099658;
			
			// aapt resource value: 0x7f06000c
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131099660;
			
			// aapt resource value: 0x7f060009
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131099657;
			
			// aapt resource value: 0x7f06000b
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131099659;
			
			// aapt resource value: 0x7f060022
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131099682;
			
			// aapt resource value: 0x7f060024
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131099684;
			
			// aapt resource value: 0x7f060021
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131099681;
			
			// aapt resource value: 0x7f060023
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131099683;
			
			// aapt resource value: 0x7f060058
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131099736;
			
			// aapt resource value: 0x7f06005a
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131099738;
			
			// aapt resource value: 0x7f06005c
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131099740;
			
			// aapt resource value: 0x7f060059
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131099737;
			
			// aapt resource value: 0x7f06005b
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131099739;
			
			// aapt resource value: 0x7f060055
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131099733;
			
			// aapt resource value: 0x7f060057
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131099735;
			
			// aapt resource value: 0x7f060054
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131099732;
			
			// aapt resource value: 0x7f060056
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131099734;
			
			// aapt resource value: 0x7f060065
			public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131099749;
			
			// aapt resource value: 0x7f060025
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131099685;
			
			// aapt resource value: 0x7f060032
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131099699;
			
			// aapt resource value: 0x7f060066
			public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131099750;
			
			// aapt resource value: 0x7f06002c
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131099692;
			
			// aapt resource value: 0x7f0600b5
			public const int TextBody = 2131099829;
			
			// aapt resource value: 0x7f0600b1
			public const int TextHeader = 2131099825;
			
			// aapt resource value: 0x7f0600b3
			public const int TextHeader2 = 2131099827;
			
			// aapt resource value: 0x7f0600b4
			public const int TextHeader3 = 2131099828;
			
			// aapt resource value: 0x7f0600b2
			public const int TextHeaderSub = 2131099826;
			
			// aapt resource value: 0x7f06007b
			public const int Theme_AppCompat = 2131099771;
			
			// aapt resource value: 0x7f060085
			public const int Theme_AppCompat_Base_CompactMenu = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131099782;
			
			// aapt resource value: 0x7f06007e
			public const int Theme_AppCompat_CompactMenu = 2131099774;
			
			// aapt resource value: 0x7f06007f
			public const int Theme_AppCompat_CompactMenu_Dialog = 2131099775;
			
			// aapt resource value: 0x7f06007c
			public const int Theme_AppCompat_Light = 2131099772;
			
			// aapt resource value: 0x7f06007d
			public const int Theme_AppCompat_Light_DarkActionBar = 2131099773;
			
			// aapt resource value: 0x7f060080
			public const int Theme_Base = 2131099776;
			
			// aapt resource value: 0x7f060082
			public const int Theme_Base_AppCompat = 2131099778;
			
			// aapt resource value: 0x7f060083
			public const int Theme_Base_AppCompat_Light = 2131099779;
			
			// aapt resource value: 0x7f060084
			public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131099780;
			
			// aapt resource value: 0x7f060081
			public const int Theme_Base_Light = 2131099777;
			
			// aapt resource value: 0x7f060093
			public const int Theme_IOSched = 2131099795;
			
			// aapt resource value: 0x7f060098
			public const int Theme_IOSched_Accounts = 2131099800;
			
			// aapt resource value: 0x7f060094
			public const int Theme_IOSched_GreyBackground = 2131099796;
			
			// aapt resource value: 0x7f060095
			public const int Theme_IOSched_Home = 2131099797;
			
			// aapt resource value: 0x7f06009e
			public const int Theme_IOSched_Livestream = 2131099806;
			
			// aapt resource value: 0x7f060097
			public const int Theme_IOSched_PlusStream = 2131099799;
			
			// aapt resource value: 0x7f060002
			public const int Theme_MediaRouter = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int Theme_MediaRouter_Light = 2131099651;
			
			// aapt resource value: 0x7f0600f1
			public const int Theme_Splash = 2131099889;
			
			// aapt resource value: 0x7f0600f0
			public const int TimerChronometer = 2131099888;
			
			// aapt resource value: 0x7f0600b7
			public const int WhatsOnItemBase = 2131099831;
			
			// aapt resource value: 0x7f0600b8
			public const int WhatsOnStaticItem = 2131099832;
			
			// aapt resource value: 0x7f060004
			public const int Widget_AppCompat_ActionBar = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int Widget_AppCompat_ActionBar_Solid = 2131099654;
			
			// aapt resource value: 0x7f060015
			public const int Widget_AppCompat_ActionBar_TabBar = 2131099669;
			
			// aapt resource value: 0x7f06001b
			public const int Widget_AppCompat_ActionBar_TabText = 2131099675;
			
			// aapt resource value: 0x7f060018
			public const int Widget_AppCompat_ActionBar_TabView = 2131099672;
			
			// aapt resource value: 0x7f06000f
			public const int Widget_AppCompat_ActionButton = 2131099663;
			
			// aapt resource value: 0x7f060011
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131099665;
			
			// aapt resource value: 0x7f060013
			public const int Widget_AppCompat_ActionButton_Overflow = 2131099667;
			
			// aapt resource value: 0x7f06001f
			public const int Widget_AppCompat_ActionMode = 2131099679;
			
			// aapt resource value: 0x7f06003c
			public const int Widget_AppCompat_ActivityChooserView = 2131099708;
			
			// aapt resource value: 0x7f06003a
			public const int Widget_AppCompat_AutoCompleteTextView = 2131099706;
			
			// aapt resource value: 0x7f06003e
			public const int Widget_AppCompat_Base_ActionBar = 2131099710;
			
			// aapt resource value: 0x7f060040
			public const int Widget_AppCompat_Base_ActionBar_Solid = 2131099712;
			
			// aapt resource value: 0x7f060049
			public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131099721;
			
			// aapt resource value: 0x7f06004f
			public const int Widget_AppCompat_Base_ActionBar_TabText = 2131099727;
			
			// aapt resource value: 0x7f06004c
			public const int Widget_AppCompat_Base_ActionBar_TabView = 2131099724;
			
			// aapt resource value: 0x7f060043
			public const int Widget_AppCompat_Base_ActionButton = 2131099715;
			
			// aapt resource value: 0x7f060045
			public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131099717;
			
			// aapt resource value: 0x7f060047
			public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131099719;
			
			// aapt resource value: 0x7f060052
			public const int Widget_AppCompat_Base_ActionMode = 2131099730;
			
			// aapt resource value: 0x7f060079
			public const int Widget_AppCompat_Base_ActivityChooserView = 2131099769;
			
			// aapt resource value: 0x7f060077
			public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131099767;
			
			// aapt resource value: 0x7f060061
			public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131099745;
			
			// aapt resource value: 0x7f060069
			public const int Widget_AppCompat_Base_ListPopupWindow = 2131099753;
			
			// aapt resource value: 0x7f060063
			public const int Widget_AppCompat_Base_ListView_DropDown = 2131099747;
			
			// aapt resource value: 0x7f060068
			public const int Widget_AppCompat_Base_ListView_Menu = 2131099752;
			
			// aapt resource value: 0x7f06006b
			public const int Widget_AppCompat_Base_PopupMenu = 2131099755;
			
			// aapt resource value: 0x7f06005e
			public const int Widget_AppCompat_Base_ProgressBar = 2131099742;
			
			// aapt resource value: 0x7f06005d
			public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131099741;
			
			// aapt resource value: 0x7f06005f
			public const int Widget_AppCompat_Base_Spinner = 2131099743;
			
			// aapt resource value: 0x7f060028
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131099688;
			
			// aapt resource value: 0x7f060005
			public const int Widget_AppCompat_Light_ActionBar = 2131099653;
			
			// aapt resource value: 0x7f060007
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131099656;
			
			// aapt resource value: 0x7f060016
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131099671;
			
			// aapt resource value: 0x7f06001c
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131099677;
			
			// aapt resource value: 0x7f060019
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131099674;
			
			// aapt resource value: 0x7f060010
			public const int Widget_AppCompat_Light_ActionButton = 2131099664;
			
			// aapt resource value: 0x7f060012
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131099666;
			
			// aapt resource value: 0x7f060014
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131099668;
			
			// aapt resource value: 0x7f060020
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131099680;
			
			// aapt resource value: 0x7f06003d
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131099709;
			
			// aapt resource value: 0x7f06003b
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131099707;
			
			// aapt resource value: 0x7f06003f
			public const int Widget_AppCompat_Light_Base_ActionBar = 2131099711;
			
			// aapt resource value: 0x7f060041
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131099714;
			
			// aapt resource value: 0x7f06004a
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131099723;
			
			// aapt resource value: 0x7f060050
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131099729;
			
			// aapt resource value: 0x7f06004d
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131099726;
			
			// aapt resource value: 0x7f060044
			public const int Widget_AppCompat_Light_Base_ActionButton = 2131099716;
			
			// aapt resource value: 0x7f060046
			public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131099718;
			
			// aapt resource value: 0x7f060048
			public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131099720;
			
			// aapt resource value: 0x7f060053
			public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131099731;
			
			// aapt resource value: 0x7f06007a
			public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131099770;
			
			// aapt resource value: 0x7f060078
			public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131099768;
			
			// aapt resource value: 0x7f060062
			public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131099746;
			
			// aapt resource value: 0x7f06006a
			public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131099754;
			
			// aapt resource value: 0x7f060064
			public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131099748;
			
			// aapt resource value: 0x7f06006c
			public const int Widget_AppCompat_Light_Base_PopupMenu = 2131099756;
			
			// aapt resource value: 0x7f060060
			public const int Widget_AppCompat_Light_Base_Spinner = 2131099744;
			
			// aapt resource value: 0x7f060029
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131099689;
			
			// aapt resource value: 0x7f06002e
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131099694;
			
			// aapt resource value: 0x7f06002b
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131099691;
			
			// aapt resource value: 0x7f060030
			public const int Widget_AppCompat_Light_PopupMenu = 2131099696;
			
			// aapt resource value: 0x7f060027
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131099687;
			
			// aapt resource value: 0x7f06002d
			public const int Widget_AppCompat_ListPopupWindow = 2131099693;
			
			// aapt resource value: 0x7f06002a
			public const int Widget_AppCompat_ListView_DropDown = 2131099690;
			
			// aapt resource value: 0x7f060031
			public const int Widget_AppCompat_ListView_Menu = 2131099697;
			
			// aapt resource value: 0x7f06002f
			public const int Widget_AppCompat_PopupMenu = 2131099695;
			
			// aapt resource value: 0x7f06000e
			public const int Widget_AppCompat_ProgressBar = 2131099662;
			
			// aapt resource value: 0x7f06000d
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131099661;
			
			// aapt resource value: 0x7f060026
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131099686;
			
			// aapt resource value: 0x7f0600c8
			public const int Widget_IOSched_EditText = 2131099848;
			
			// aapt resource value: 0x7f0600c9
			public const int Widget_IOSched_RadioButton = 2131099849;
			
			// aapt resource value: 0x7f060001
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int Widget_MediaRouter_MediaRouteButton = 2131099648;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: 10
			public const int ActionBar_background = 10;
			
			// aapt resource value: 12
			public const int ActionBar_backgroundSplit = 12;
			
			// aapt resource value: 11
			public const int ActionBar_backgroundStacked = 11;
			
			// aapt resource value: 13
			public const int ActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 3
			public const int ActionBar_displayOptions = 3;
			
			// aapt resource value: 9
			public const int ActionBar_divider = 9;
			
			// aapt resource value: 1
			public const int ActionBar_height = 1;
			
			// aapt resource value: 14
			public const int ActionBar_homeLayout = 14;
			
			// aapt resource value: 7
			public const int ActionBar_icon = 7;
			
			// aapt resource value: 16
			public const int ActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 18
			public const int ActionBar_itemPadding = 18;
			
			// aapt resource value: 8
			public const int ActionBar_logo = 8;
			
			// aapt resource value: 2
			public const int ActionBar_navigationMode = 2;
			
			// aapt resource value: 17
			public const int ActionBar_progressBarPadding = 17;
			
			// aapt resource value: 15
			public const int ActionBar_progressBarStyle = 15;
			
			// aapt resource value: 4
			public const int ActionBar_subtitle = 4;
			
			// aapt resource value: 6
			public const int ActionBar_subtitleTextStyle = 6;
			
			// aapt resource value: 0
			public const int ActionBar_title = 0;
			
			// aapt resource value: 5
			public const int ActionBar_titleTextStyle = 5;
			
			// aapt resource value: 0
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			// aapt resource value: 0
			public const int ActionBarWindow_windowActionBar = 0;
			
			// aapt resource value: 1
			public const int ActionBarWindow_windowActionBarOverlay = 1;
			
			// aapt resource value: 2
			public const int ActionBarWindow_windowSplitActionBar = 2;
			
			// aapt resource value: 0
			public const int ActionMenuItemView_android_minWidth = 0;
			
			// aapt resource value: 3
			public const int ActionMode_background = 3;
			
			// aapt resource value: 4
			public const int ActionMode_backgroundSplit = 4;
			
			// aapt resource value: 0
			public const int ActionMode_height = 0;
			
			// aapt resource value: 2
			public const int ActionMode_subtitleTextStyle = 2;
			
			// aapt resource value: 1
			public const int ActionMode_titleTextStyle = 1;
			
			// aapt resource value: 1
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			// aapt resource value: 0
			public const int ActivityChooserView_initialActivityCount = 0;
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			// aapt resource value: 2
			public const int BaseTheme_activatableItemBackground = 2;
			
			// aapt resource value: 3
			public const int BaseTheme_emptyText = 3;
			
			// aapt resource value: 0
			public const int BaseTheme_textHeaderMaxLines = 0;
			
			// aapt resource value: 1
			public const int BaseTheme_trackAbstractMaxLines = 1;
			
			// aapt resource value: 1
			public const int BezelImageView_borderDrawable = 1;
			
			// aapt resource value: 2
			public const int BezelImageView_desaturateOnPress = 2;
			
			// aapt resource value: 0
			public const int BezelImageView_maskDrawable = 0;
			
			// aapt resource value: 0
			public const int CompatTextView_textAllCaps = 0;
			
			// aapt resource value: 0
			public const int LinearLayoutICS_divider = 0;
			
			// aapt resource value: 2
			public const int LinearLayoutICS_dividerPadding = 2;
			
			// aapt resource value: 1
			public const int LinearLayoutICS_showDividers = 1;
			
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
			
			// aapt resource value: 1
			public const int MediaRouteButton_android_minHeight = 1;
			
			// aapt resource value: 0
			public const int MediaRouteButton_android_minWidth = 0;
			
			// aapt resource value: 2
			public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
			
			// aapt resource value: 5
			public const int MenuGroup_android_checkableBehavior = 5;
			
			// aapt resource value: 0
			public const int MenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public const int MenuGroup_android_id = 1;
			
			// aapt resource value: 3
			public const int MenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public const int MenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 2
			public const int MenuGroup_android_visible = 2;
			
			// aapt resource value: 14
			public const int MenuItem_actionLayout = 14;
			
			// aapt resource value: 16
			public const int MenuItem_actionProviderClass = 16;
			
			// aapt resource value: 15
			public const int MenuItem_actionViewClass = 15;
			
			// aapt resource value: 9
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 11
			public const int MenuItem_android_checkable = 11;
			
			// aapt resource value: 3
			public const int MenuItem_android_checked = 3;
			
			// aapt resource value: 1
			public const int MenuItem_android_enabled = 1;
			
			// aapt resource value: 0
			public const int MenuItem_android_icon = 0;
			
			// aapt resource value: 2
			public const int MenuItem_android_id = 2;
			
			// aapt resource value: 5
			public const int MenuItem_android_menuCategory = 5;
			
			// aapt resource value: 10
			public const int MenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 12
			public const int MenuItem_android_onClick = 12;
			
			// aapt resource value: 6
			public const int MenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 7
			public const int MenuItem_android_title = 7;
			
			// aapt resource value: 8
			public const int MenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 4
			public const int MenuItem_android_visible = 4;
			
			// aapt resource value: 13
			public const int MenuItem_showAsAction = 13;
			
			// aapt resource value: 4
			public const int MenuView_android_headerBackground = 4;
			
			// aapt resource value: 2
			public const int MenuView_android_horizontalDivider = 2;
			
			// aapt resource value: 5
			public const int MenuView_android_itemBackground = 5;
			
			// aapt resource value: 6
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 1
			public const int MenuView_android_itemTextAppearance = 1;
			
			// aapt resource value: 7
			public const int MenuView_android_preserveIconSpacing = 7;
			
			// aapt resource value: 3
			public const int MenuView_android_verticalDivider = 3;
			
			// aapt resource value: 0
			public const int MenuView_android_windowAnimationStyle = 0;
			
			// aapt resource value: 2
			public const int SearchView_android_imeOptions = 2;
			
			// aapt resource value: 1
			public const int SearchView_android_inputType = 1;
			
			// aapt resource value: 0
			public const int SearchView_android_maxWidth = 0;
			
			// aapt resource value: 3
			public const int SearchView_iconifiedByDefault = 3;
			
			// aapt resource value: 4
			public const int SearchView_queryHint = 4;
			
			// aapt resource value: 4
			public const int Spinner_android_dropDownHorizontalOffset = 4;
			
			// aapt resource value: 1
			public const int Spinner_android_dropDownSelector = 1;
			
			// aapt resource value: 5
			public const int Spinner_android_dropDownVerticalOffset = 5;
			
			// aapt resource value: 3
			public const int Spinner_android_dropDownWidth = 3;
			
			// aapt resource value: 0
			public const int Spinner_android_gravity = 0;
			
			// aapt resource value: 2
			public const int Spinner_android_popupBackground = 2;
			
			// aapt resource value: 9
			public const int Spinner_disableChildrenWhenDisabled = 9;
			
			// aapt resource value: 8
			public const int Spinner_popupPromptView = 8;
			
			// aapt resource value: 6
			public const int Spinner_prompt = 6;
			
			// aapt resource value: 7
			public const int Spinner_spinnerMode = 7;
			
			// aapt resource value: 0
			public const int Theme_actionDropDownStyle = 0;
			
			// aapt resource value: 1
			public const int Theme_dropdownListPreferredItemHeight = 1;
			
			// aapt resource value: 5
			public const int Theme_listChoiceBackgroundIndicator = 5;
			
			// aapt resource value: 4
			public const int Theme_panelMenuListTheme = 4;
			
			// aapt resource value: 3
			public const int Theme_panelMenuListWidth = 3;
			
			// aapt resource value: 2
			public const int Theme_popupMenuStyle = 2;
			
			// aapt resource value: 0
			public const int View_android_focusable = 0;
			
			// aapt resource value: 2
			public const int View_paddingEnd = 2;
			
			// aapt resource value: 1
			public const int View_paddingStart = 1;
			
			public static int[] ActionBar = new int[] {
					2130772006, 2130772007, 2130772008, 2130772009, 2130772010, 2130772011, 2130772012, 2130772013, 2130772014, 2130772015,
					2130772016, 2130772017, 2130772018, 2130772019, 2130772020, 2130772021, 2130772022, 2130772023, 2130772024};
			
			public static int[] ActionBarLayout = new int[] {
					16842931};
			
			public static int[] ActionBarWindow = new int[] {
					2130771973, 2130771974, 2130771975};
			
			public static int[] ActionMenuItemView = new int[] {
					16843071};
			
			public static int[] ActionMenuView;
			
			public static int[] ActionMode = new int[] {
					2130772007, 2130772011, 2130772012, 2130772016, 2130772018};
			
			public static int[] ActivityChooserView = new int[] {
					2130772075, 2130772076};
			
			public static int[] AdsAttrs = new int[] {
					2130772079, 2130772080, 2130772081};
			
			public static int[] BaseTheme = new int[] {
					2130772096, 2130772097, 2130772098, 2130772099};
			
			public static int[] BezelImageView = new int[] {
					2130772100, 2130772101, 2130772102};
			
			public static int[] CompatTextView = new int[] {
					2130772078};
			
			public static int[] LinearLayoutICS = new int[] {
					2130772015, 2130772054, 2130772055};
			
			public static int[] MapAttrs = new int[] {
					2130772082, 2130772083, 2130772084, 2130772085, 2130772086, 2130772087, 2130772088, 2130772089, 2130772090, 2130772091,
					2130772092, 2130772093, 2130772094, 2130772095};
			
			public static int[] MediaRouteButton = new int[] {
					16843071, 16843072, 2130771968};
			
			public static int[] MenuGroup = new int[] {
					16842766, 16842960, 16843156, 16843230, 16843231, 16843232};
			
			public static int[] MenuItem = new int[] {
					16842754, 16842766, 16842960, 16843014, 16843156, 16843230, 16843231, 16843233, 16843234, 16843235,
					16843236, 16843237, 16843375, 2130772046, 2130772047, 2130772048, 2130772049};
			
			public static int[] MenuView = new int[] {
					16842926, 16843052, 16843053, 16843054, 16843055, 16843056, 16843057, 16844079};
			
			public static int[] SearchView = new int[] {
					16843039, 16843296, 16843364, 2130772059, 2130772060};
			
			public static int[] Spinner = new int[] {
					16842927, 16843125, 16843126, 16843362, 16843436, 16843437, 2130772050, 2130772051, 2130772052, 2130772053};
			
			public static int[] Theme = new int[] {
					2130772040, 2130772041, 2130772042, 2130772043, 2130772044, 2130772045};
			
			public static int[] View = new int[] {
					16842970, 2130772025, 2130772026};
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591
namespace QuaviNoAndroid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Animation {
			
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
		
		public class Attribute {
			
			// aapt resource value: 0x7f010014
			public const int actionBarDivider = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int actionBarItemBackground = 2130771989;
			
			// aapt resource value: 0x7f010013
			public const int actionBarSize = 2130771987;
			
			// aapt resource value: 0x7f010011
			public const int actionBarSplitStyle = 2130771985;
			
			// aapt resource value: 0x7f010010
			public const int actionBarStyle = 2130771984;
			
			// aapt resource value: 0x7f01000d
			public const int actionBarTabBarStyle = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int actionBarTabStyle = 2130771980;
			
			// aapt resource value: 0x7f01000e
			public const int actionBarTabTextStyle = 2130771982;
			
			// aapt resource value: 0x7f010012
			public const int actionBarWidgetTheme = 2130771986;
			
			// aapt resource value: 0x7f01001b
			public const int actionButtonStyle = 2130771995;
			
			// aapt resource value: 0x7f01004c
			public const int actionDropDownStyle = 2130772044;
			
			// aapt resource value: 0x7f010053
			public const int actionLayout = 2130772051;
			
			// aapt resource value: 0x7f010016
			public const int actionMenuTextAppearance = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int actionMenuTextColor = 2130771991;
			
			// aapt resource value: 0x7f010041
			public const int actionModeBackground = 2130772033;
			
			// aapt resource value: 0x7f010040
			public const int actionModeCloseButtonStyle = 2130772032;
			
			// aapt resource value: 0x7f010043
			public const int actionModeCloseDrawable = 2130772035;
			
			// aapt resource value: 0x7f010045
			public const int actionModeCopyDrawable = 2130772037;
			
			// aapt resource value: 0x7f010044
			public const int actionModeCutDrawable = 2130772036;
			
			// aapt resource value: 0x7f010049
			public const int actionModeFindDrawable = 2130772041;
			
			// aapt resource value: 0x7f010046
			public const int actionModePasteDrawable = 2130772038;
			
			// aapt resource value: 0x7f01004b
			public const int actionModePopupWindowStyle = 2130772043;
			
			// aapt resource value: 0x7f010047
			public const int actionModeSelectAllDrawable = 2130772039;
			
			// aapt resource value: 0x7f010048
			public const int actionModeShareDrawable = 2130772040;
			
			// aapt resource value: 0x7f010042
			public const int actionModeSplitBackground = 2130772034;
			
			// aapt resource value: 0x7f01003f
			public const int actionModeStyle = 2130772031;
			
			// aapt resource value: 0x7f01004a
			public const int actionModeWebSearchDrawable = 2130772042;
			
			// aapt resource value: 0x7f01000f
			public const int actionOverflowButtonStyle = 2130771983;
			
			// aapt resource value: 0x7f010055
			public const int actionProviderClass = 2130772053;
			
			// aapt resource value: 0x7f010054
			public const int actionViewClass = 2130772052;
			
			// aapt resource value: 0x7f010071
			public const int activityChooserViewStyle = 2130772081;
			
			// aapt resource value: 0x7f010073
			public const int adSize = 2130772083;
			
			// aapt resource value: 0x7f010074
			public const int adSizes = 2130772084;
			
			// aapt resource value: 0x7f010075
			public const int adUnitId = 2130772085;
			
			// aapt resource value: 0x7f010034
			public const int background = 2130772020;
			
			// aapt resource value: 0x7f010036
			public const int backgroundSplit = 2130772022;
			
			// aapt resource value: 0x7f010035
			public const int backgroundStacked = 2130772021;
			
			// aapt resource value: 0x7f01001d
			public const int buttonBarButtonStyle = 2130771997;
			
			// aapt resource value: 0x7f01001c
			public const int buttonBarStyle = 2130771996;
			
			// aapt resource value: 0x7f01008b
			public const int buyButtonAppearance = 2130772107;
			
			// aapt resource value: 0x7f010088
			public const int buyButtonHeight = 2130772104;
			
			// aapt resource value: 0x7f01008a
			public const int buyButtonText = 2130772106;
			
			// aapt resource value: 0x7f010089
			public const int buyButtonWidth = 2130772105;
			
			// aapt resource value: 0x7f010077
			public const int cameraBearing = 2130772087;
			
			// aapt resource value: 0x7f010078
			public const int cameraTargetLat = 2130772088;
			
			// aapt resource value: 0x7f010079
			public const int cameraTargetLng = 2130772089;
			
			// aapt resource value: 0x7f01007a
			public const int cameraTilt = 2130772090;
			
			// aapt resource value: 0x7f01007b
			public const int cameraZoom = 2130772091;
			
			// aapt resource value: 0x7f010037
			public const int customNavigationLayout = 2130772023;
			
			// aapt resource value: 0x7f010059
			public const int disableChildrenWhenDisabled = 2130772057;
			
			// aapt resource value: 0x7f01002d
			public const int displayOptions = 2130772013;
			
			// aapt resource value: 0x7f010033
			public const int divider = 2130772019;
			
			// aapt resource value: 0x7f010020
			public const int dividerHorizontal = 2130772000;
			
			// aapt resource value: 0x7f01005b
			public const int dividerPadding = 2130772059;
			
			// aapt resource value: 0x7f01001f
			public const int dividerVertical = 2130771999;
			
			// aapt resource value: 0x7f010026
			public const int dropDownListViewStyle = 2130772006;
			
			// aapt resource value: 0x7f01004d
			public const int dropdownListPreferredItemHeight = 2130772045;
			
			// aapt resource value: 0x7f010085
			public const int environment = 2130772101;
			
			// aapt resource value: 0x7f010070
			public const int expandActivityOverflowButtonDrawable = 2130772080;
			
			// aapt resource value: 0x7f010000
			public const int externalRouteEnabledDrawable = 2130771968;
			
			// aapt resource value: 0x7f010087
			public const int fragmentMode = 2130772103;
			
			// aapt resource value: 0x7f010086
			public const int fragmentStyle = 2130772102;
			
			// aapt resource value: 0x7f01002b
			public const int height = 2130772011;
			
			// aapt resource value: 0x7f010018
			public const int homeAsUpIndicator = 2130771992;
			
			// aapt resource value: 0x7f010038
			public const int homeLayout = 2130772024;
			
			// aapt resource value: 0x7f010031
			public const int icon = 2130772017;
			
			// aapt resource value: 0x7f01005f
			public const int iconifiedByDefault = 2130772063;
			
			// aapt resource value: 0x7f01003a
			public const int indeterminateProgressStyle = 2130772026;
			
			// aapt resource value: 0x7f01006f
			public const int initialActivityCount = 2130772079;
			
			// aapt resource value: 0x7f01005e
			public const int isLightTheme = 2130772062;
			
			// aapt resource value: 0x7f01003c
			public const int itemPadding = 2130772028;
			
			// aapt resource value: 0x7f010051
			public const int listChoiceBackgroundIndicator = 2130772049;
			
			// aapt resource value: 0x7f010027
			public const int listPopupWindowStyle = 2130772007;
			
			// aapt resource value: 0x7f010021
			public const int listPreferredItemHeight = 2130772001;
			
			// aapt resource value: 0x7f010023
			public const int listPreferredItemHeightLarge = 2130772003;
			
			// aapt resource value: 0x7f010022
			public const int listPreferredItemHeightSmall = 2130772002;
			
			// aapt resource value: 0x7f010024
			public const int listPreferredItemPaddingLeft = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int listPreferredItemPaddingRight = 2130772005;
			
			// aapt resource value: 0x7f010032
			public const int logo = 2130772018;
			
			// aapt resource value: 0x7f010076
			public const int mapType = 2130772086;
			
			// aapt resource value: 0x7f01008e
			public const int maskedWalletDetailsBackground = 2130772110;
			
			// aapt resource value: 0x7f010090
			public const int maskedWalletDetailsButtonBackground = 2130772112;
			
			// aapt resource value: 0x7f01008f
			public const int maskedWalletDetailsButtonTextAppearance = 2130772111;
			
			// aapt resource value: 0x7f01008d
			public const int maskedWalletDetailsHeaderTextAppearance = 2130772109;
			
			// aapt resource value: 0x7f010092
			public const int maskedWalletDetailsLogoImageType = 2130772114;
			
			// aapt resource value: 0x7f010091
			public const int maskedWalletDetailsLogoTextColor = 2130772113;
			
			// aapt resource value: 0x7f01008c
			public const int maskedWalletDetailsTextAppearance = 2130772108;
			
			// aapt resource value: 0x7f010001
			public const int mediaRouteButtonStyle = 2130771969;
			
			// aapt resource value: 0x7f010003
			public const int mediaRouteConnectingDrawable = 2130771971;
			
			// aapt resource value: 0x7f010002
			public const int mediaRouteOffDrawable = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int mediaRouteOnDrawable = 2130771972;
			
			// aapt resource value: 0x7f01002c
			public const int navigationMode = 2130772012;
			
			// aapt resource value: 0x7f01003e
			public const int paddingEnd = 2130772030;
			
			// aapt resource value: 0x7f01003d
			public const int paddingStart = 2130772029;
			
			// aapt resource value: 0x7f010050
			public const int panelMenuListTheme = 2130772048;
			
			// aapt resource value: 0x7f01004f
			public const int panelMenuListWidth = 2130772047;
			
			// aapt resource value: 0x7f01004e
			public const int popupMenuStyle = 2130772046;
			
			// aapt resource value: 0x7f010058
			public const int popupPromptView = 2130772056;
			
			// aapt resource value: 0x7f01003b
			public const int progressBarPadding = 2130772027;
			
			// aapt resource value: 0x7f010039
			public const int progressBarStyle = 2130772025;
			
			// aapt resource value: 0x7f010056
			public const int prompt = 2130772054;
			
			// aapt resource value: 0x7f010060
			public const int queryHint = 2130772064;
			
			// aapt resource value: 0x7f010061
			public const int searchDropdownBackground = 2130772065;
			
			// aapt resource value: 0x7f01006a
			public const int searchResultListItemHeight = 2130772074;
			
			// aapt resource value: 0x7f01006e
			public const int searchViewAutoCompleteTextView = 2130772078;
			
			// aapt resource value: 0x7f010062
			public const int searchViewCloseIcon = 2130772066;
			
			// aapt resource value: 0x7f010066
			public const int searchViewEditQuery = 2130772070;
			
			// aapt resource value: 0x7f010067
			public const int searchViewEditQueryBackground = 2130772071;
			
			// aapt resource value: 0x7f010063
			public const int searchViewGoIcon = 2130772067;
			
			// aapt resource value: 0x7f010064
			public const int searchViewSearchIcon = 2130772068;
			
			// aapt resource value: 0x7f010068
			public const int searchViewTextField = 2130772072;
			
			// aapt resource value: 0x7f010069
			public const int searchViewTextFieldRight = 2130772073;
			
			// aapt resource value: 0x7f010065
			public const int searchViewVoiceIcon = 2130772069;
			
			// aapt resource value: 0x7f01001e
			public const int selectableItemBackground = 2130771998;
			
			// aapt resource value: 0x7f010052
			public const int showAsAction = 2130772050;
			
			// aapt resource value: 0x7f01005a
			public const int showDividers = 2130772058;
			
			// aapt resource value: 0x7f01005d
			public const int spinnerDropDownItemStyle = 2130772061;
			
			// aapt resource value: 0x7f010057
			public const int spinnerMode = 2130772055;
			
			// aapt resource value: 0x7f01005c
			public const int spinnerStyle = 2130772060;
			
			// aapt resource value: 0x7f01002e
			public const int subtitle = 2130772014;
			
			// aapt resource value: 0x7f010030
			public const int subtitleTextStyle = 2130772016;
			
			// aapt resource value: 0x7f010072
			public const int textAllCaps = 2130772082;
			
			// aapt resource value: 0x7f010019
			public const int textAppearanceLargePopupMenu = 2130771993;
			
			// aapt resource value: 0x7f010028
			public const int textAppearanceListItem = 2130772008;
			
			// aapt resource value: 0x7f010029
			public const int textAppearanceListItemSmall = 2130772009;
			
			// aapt resource value: 0x7f01006c
			public const int textAppearanceSearchResultSubtitle = 2130772076;
			
			// aapt resource value: 0x7f01006b
			public const int textAppearanceSearchResultTitle = 2130772075;
			
			// aapt resource value: 0x7f01001a
			public const int textAppearanceSmallPopupMenu = 2130771994;
			
			// aapt resource value: 0x7f01006d
			public const int textColorSearchUrl = 2130772077;
			
			// aapt resource value: 0x7f010084
			public const int theme = 2130772100;
			
			// aapt resource value: 0x7f01002a
			public const int title = 2130772010;
			
			// aapt resource value: 0x7f01002f
			public const int titleTextStyle = 2130772015;
			
			// aapt resource value: 0x7f01007c
			public const int uiCompass = 2130772092;
			
			// aapt resource value: 0x7f01007d
			public const int uiRotateGestures = 2130772093;
			
			// aapt resource value: 0x7f01007e
			public const int uiScrollGestures = 2130772094;
			
			// aapt resource value: 0x7f01007f
			public const int uiTiltGestures = 2130772095;
			
			// aapt resource value: 0x7f010080
			public const int uiZoomControls = 2130772096;
			
			// aapt resource value: 0x7f010081
			public const int uiZoomGestures = 2130772097;
			
			// aapt resource value: 0x7f010082
			public const int useViewLifecycle = 2130772098;
			
			// aapt resource value: 0x7f010083
			public const int zOrderOnTop = 2130772099;
			
			// aapt resource value: 0x7f010005
			public const int windowActionBar = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int windowActionBarOverlay = 2130771974;
			
			// aapt resource value: 0x7f01000b
			public const int windowFixedHeightMajor = 2130771979;
			
			// aapt resource value: 0x7f010009
			public const int windowFixedHeightMinor = 2130771977;
			
			// aapt resource value: 0x7f010008
			public const int windowFixedWidthMajor = 2130771976;
			
			// aapt resource value: 0x7f01000a
			public const int windowFixedWidthMinor = 2130771978;
			
			// aapt resource value: 0x7f010007
			public const int windowSplitActionBar = 2130771975;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f080000
			public const int abc_action_bar_embed_tabs_pre_jb = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int abc_action_bar_expanded_action_views_exclusive = 2131230721;
			
			// aapt resource value: 0x7f080005
			public const int abc_config_actionMenuItemAllCaps = 2131230725;
			
			// aapt resource value: 0x7f080004
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131230724;
			
			// aapt resource value: 0x7f080003
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131230723;
			
			// aapt resource value: 0x7f080002
			public const int abc_split_action_bar_is_narrow = 2131230722;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f09001a
			public const int abc_search_url_text_holo = 2131296282;
			
			// aapt resource value: 0x7f090000
			public const int abc_search_url_text_normal = 2131296256;
			
			// aapt resource value: 0x7f090002
			public const int abc_search_url_text_pressed = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int abc_search_url_text_selected = 2131296257;
			
			// aapt resource value: 0x7f09000c
			public const int common_action_bar_splitter = 2131296268;
			
			// aapt resource value: 0x7f090003
			public const int common_signin_btn_dark_text_default = 2131296259;
			
			// aapt resource value: 0x7f090005
			public const int common_signin_btn_dark_text_disabled = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int common_signin_btn_dark_text_focused = 2131296262;
			
			// aapt resource value: 0x7f090004
			public const int common_signin_btn_dark_text_pressed = 2131296260;
			
			// aapt resource value: 0x7f09000b
			public const int common_signin_btn_default_background = 2131296267;
			
			// aapt resource value: 0x7f090007
			public const int common_signin_btn_light_text_default = 2131296263;
			
			// aapt resource value: 0x7f090009
			public const int common_signin_btn_light_text_disabled = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int common_signin_btn_light_text_focused = 2131296266;
			
			// aapt resource value: 0x7f090008
			public const int common_signin_btn_light_text_pressed = 2131296264;
			
			// aapt resource value: 0x7f09001b
			public const int common_signin_btn_text_dark = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int common_signin_btn_text_light = 2131296284;
			
			// aapt resource value: 0x7f090012
			public const int wallet_bright_foreground_disabled_holo_light = 2131296274;
			
			// aapt resource value: 0x7f09000d
			public const int wallet_bright_foreground_holo_dark = 2131296269;
			
			// aapt resource value: 0x7f090013
			public const int wallet_bright_foreground_holo_light = 2131296275;
			
			// aapt resource value: 0x7f09000f
			public const int wallet_dim_foreground_disabled_holo_dark = 2131296271;
			
			// aapt resource value: 0x7f09000e
			public const int wallet_dim_foreground_holo_dark = 2131296270;
			
			// aapt resource value: 0x7f090011
			public const int wallet_dim_foreground_inverse_disabled_holo_dark = 2131296273;
			
			// aapt resource value: 0x7f090010
			public const int wallet_dim_foreground_inverse_holo_dark = 2131296272;
			
			// aapt resource value: 0x7f090017
			public const int wallet_highlighted_text_holo_dark = 2131296279;
			
			// aapt resource value: 0x7f090016
			public const int wallet_highlighted_text_holo_light = 2131296278;
			
			// aapt resource value: 0x7f090015
			public const int wallet_hint_foreground_holo_dark = 2131296277;
			
			// aapt resource value: 0x7f090014
			public const int wallet_hint_foreground_holo_light = 2131296276;
			
			// aapt resource value: 0x7f090018
			public const int wallet_holo_blue_light = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int wallet_link_text_light = 2131296281;
			
			// aapt resource value: 0x7f09001d
			public const int wallet_primary_text_holo_light = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int wallet_secondary_text_holo_dark = 2131296286;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0a0002
			public const int abc_action_bar_default_height = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int abc_action_bar_icon_vertical_padding = 2131361795;
			
			// aapt resource value: 0x7f0a000a
			public const int abc_action_bar_progress_bar_size = 2131361802;
			
			// aapt resource value: 0x7f0a0009
			public const int abc_action_bar_stacked_max_height = 2131361801;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_action_bar_stacked_tab_max_width = 2131361793;
			
			// aapt resource value: 0x7f0a0007
			public const int abc_action_bar_subtitle_bottom_margin = 2131361799;
			
			// aapt resource value: 0x7f0a0005
			public const int abc_action_bar_subtitle_text_size = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int abc_action_bar_subtitle_top_margin = 2131361798;
			
			// aapt resource value: 0x7f0a0004
			public const int abc_action_bar_title_text_size = 2131361796;
			
			// aapt resource value: 0x7f0a0008
			public const int abc_action_button_min_width = 2131361800;
			
			// aapt resource value: 0x7f0a0000
			public const int abc_config_prefDialogWidth = 2131361792;
			
			// aapt resource value: 0x7f0a0010
			public const int abc_dropdownitem_icon_width = 2131361808;
			
			// aapt resource value: 0x7f0a000e
			public const int abc_dropdownitem_text_padding_left = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int abc_dropdownitem_text_padding_right = 2131361807;
			
			// aapt resource value: 0x7f0a000b
			public const int abc_panel_menu_list_width = 2131361803;
			
			// aapt resource value: 0x7f0a000d
			public const int abc_search_view_preferred_width = 2131361805;
			
			// aapt resource value: 0x7f0a000c
			public const int abc_search_view_text_min_width = 2131361804;
			
			// aapt resource value: 0x7f0a0013
			public const int dialog_fixed_height_major = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int dialog_fixed_height_minor = 2131361812;
			
			// aapt resource value: 0x7f0a0011
			public const int dialog_fixed_width_major = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int dialog_fixed_width_minor = 2131361810;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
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
			public const int accept = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int box1 = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int box2 = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int calib = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int calib_help0 = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int calib_help1 = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int calib_help1_paper = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int calib_help2 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int calib_help3 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int calib_help4 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int calib_help4_paper = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int calib_help5 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int calib_help5_paper = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int camera = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int circle = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int close = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int common_signin_btn_icon_dark = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int common_signin_btn_icon_disabled_dark = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int common_signin_btn_icon_disabled_focus_light = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int common_signin_btn_icon_disabled_light = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int common_signin_btn_icon_focus_dark = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int common_signin_btn_icon_focus_light = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int common_signin_btn_icon_light = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int common_signin_btn_icon_normal_dark = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int common_signin_btn_icon_normal_light = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int common_signin_btn_icon_pressed_dark = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int common_signin_btn_icon_pressed_light = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int common_signin_btn_text_dark = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int common_signin_btn_text_disabled_dark = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int common_signin_btn_text_disabled_focus_dark = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int common_signin_btn_text_disabled_focus_light = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int common_signin_btn_text_disabled_light = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int common_signin_btn_text_focus_dark = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int common_signin_btn_text_focus_light = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int common_signin_btn_text_light = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int common_signin_btn_text_normal_dark = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int common_signin_btn_text_normal_light = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int common_signin_btn_text_pressed_dark = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int common_signin_btn_text_pressed_light = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int cylinder = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int erase = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int erase_small = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int flash = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int flashauto = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int height = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int helpmeasureground = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int helpmeasureplane = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int helpmeasurewall = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int helpselectplane = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int helpselectwall = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int ic_action_overflow = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int ic_action_social_share = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int ic_plusone_medium_off_client = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ic_plusone_small_off_client = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int ic_plusone_standard_off_client = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ic_plusone_tall_off_client = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int Icon = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int Iconpro = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int length = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int load = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int mail = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int mailfree = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int measurementhelp1 = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int measurementhelp2 = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int measurementhelp2parground = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int measurementhelp2wall = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int mr_ic_audio_vol = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int mr_ic_media_route_connecting_holo_dark = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int mr_ic_media_route_connecting_holo_light = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int mr_ic_media_route_disabled_holo_dark = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int mr_ic_media_route_disabled_holo_light = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int mr_ic_media_route_holo_dark = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int mr_ic_media_route_holo_light = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int mr_ic_media_route_off_holo_dark = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int mr_ic_media_route_off_holo_light = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int mr_ic_media_route_on_0_holo_dark = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int mr_ic_media_route_on_0_holo_light = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int mr_ic_media_route_on_1_holo_dark = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int mr_ic_media_route_on_1_holo_light = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int mr_ic_media_route_on_2_holo_dark = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int mr_ic_media_route_on_2_holo_light = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int mr_ic_media_route_on_holo_dark = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int mr_ic_media_route_on_holo_light = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int nocalib = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int noflash = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int normal = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int normaloff = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int notes = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int onground = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int onplane = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int onwall = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int photohelpground = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int photohelppargrnd = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int photohelpwall = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int plane = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int planeoff = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int powered_by_google_dark = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int powered_by_google_light = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int quit = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int rectangle = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int save = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int savefree = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int saveimg = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int saveimgfree = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int savemenu = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int settings = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int zoom = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int A4Paper = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int box = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int circumference = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int CreditCard = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int cylin = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int doubleindicator = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int help_custom = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int indicator = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int overwall = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int papir_29_7 = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int Refdist_A4Paper = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int Refdist_CreditCard = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int selectplane = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int selectprojectpipe = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int sidewall = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int surface = 2130837714;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0c00b7
			public const int NameLabel = 2131493047;
			
			// aapt resource value: 0x7f0c00b9
			public const int NotesLabel = 2131493049;
			
			// aapt resource value: 0x7f0c00b6
			public const int TaskDetailsHeader = 2131493046;
			
			// aapt resource value: 0x7f0c00d7
			public const int a_More = 2131493079;
			
			// aapt resource value: 0x7f0c002e
			public const int action_bar = 2131492910;
			
			// aapt resource value: 0x7f0c0001
			public const int action_bar_activity_content = 2131492865;
			
			// aapt resource value: 0x7f0c002d
			public const int action_bar_container = 2131492909;
			
			// aapt resource value: 0x7f0c0031
			public const int action_bar_overlay_layout = 2131492913;
			
			// aapt resource value: 0x7f0c002c
			public const int action_bar_root = 2131492908;
			
			// aapt resource value: 0x7f0c0035
			public const int action_bar_subtitle = 2131492917;
			
			// aapt resource value: 0x7f0c0034
			public const int action_bar_title = 2131492916;
			
			// aapt resource value: 0x7f0c002f
			public const int action_context_bar = 2131492911;
			
			// aapt resource value: 0x7f0c0002
			public const int action_menu_divider = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int action_menu_presenter = 2131492867;
			
			// aapt resource value: 0x7f0c0036
			public const int action_mode_close_button = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int activity_chooser_view_content = 2131492919;
			
			// aapt resource value: 0x7f0c00af
			public const int adHolder = 2131493039;
			
			// aapt resource value: 0x7f0c000f
			public const int always = 2131492879;
			
			// aapt resource value: 0x7f0c0016
			public const int beginning = 2131492886;
			
			// aapt resource value: 0x7f0c0026
			public const int book_now = 2131492902;
			
			// aapt resource value: 0x7f0c00a9
			public const int btnBack = 2131493033;
			
			// aapt resource value: 0x7f0c0096
			public const int btnCalibrate = 2131493014;
			
			// aapt resource value: 0x7f0c0078
			public const int btnCancel = 2131492984;
			
			// aapt resource value: 0x7f0c00bb
			public const int btnCancelDelete = 2131493051;
			
			// aapt resource value: 0x7f0c005e
			public const int btnClear = 2131492958;
			
			// aapt resource value: 0x7f0c006d
			public const int btnContinue = 2131492973;
			
			// aapt resource value: 0x7f0c00c0
			public const int btnDone = 2131493056;
			
			// aapt resource value: 0x7f0c0058
			public const int btnFinish = 2131492952;
			
			// aapt resource value: 0x7f0c005d
			public const int btnFinishFCalib = 2131492957;
			
			// aapt resource value: 0x7f0c0075
			public const int btnFinishSnap = 2131492981;
			
			// aapt resource value: 0x7f0c00a3
			public const int btnFocus = 2131493027;
			
			// aapt resource value: 0x7f0c0066
			public const int btnOk = 2131492966;
			
			// aapt resource value: 0x7f0c00a1
			public const int btnOrientation = 2131493025;
			
			// aapt resource value: 0x7f0c009f
			public const int btnRefHeight = 2131493023;
			
			// aapt resource value: 0x7f0c00a8
			public const int btnReset = 2131493032;
			
			// aapt resource value: 0x7f0c0093
			public const int btnSave = 2131493011;
			
			// aapt resource value: 0x7f0c0059
			public const int btnSkip = 2131492953;
			
			// aapt resource value: 0x7f0c008b
			public const int btnUndo = 2131493003;
			
			// aapt resource value: 0x7f0c009d
			public const int btnUnit = 2131493021;
			
			// aapt resource value: 0x7f0c0050
			public const int bullet1 = 2131492944;
			
			// aapt resource value: 0x7f0c0061
			public const int bullet2 = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int bullet3 = 2131492962;
			
			// aapt resource value: 0x7f0c0084
			public const int bullet4 = 2131492996;
			
			// aapt resource value: 0x7f0c0086
			public const int bullet5 = 2131492998;
			
			// aapt resource value: 0x7f0c0022
			public const int buyButton = 2131492898;
			
			// aapt resource value: 0x7f0c0027
			public const int buy_now = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int buy_with_google = 2131492904;
			
			// aapt resource value: 0x7f0c00a6
			public const int cbMute = 2131493030;
			
			// aapt resource value: 0x7f0c00a5
			public const int cbShowHelp = 2131493029;
			
			// aapt resource value: 0x7f0c003f
			public const int checkbox = 2131492927;
			
			// aapt resource value: 0x7f0c0029
			public const int classic = 2131492905;
			
			// aapt resource value: 0x7f0c0010
			public const int collapseActionView = 2131492880;
			
			// aapt resource value: 0x7f0c006c
			public const int crls_image = 2131492972;
			
			// aapt resource value: 0x7f0c003a
			public const int default_activity_button = 2131492922;
			
			// aapt resource value: 0x7f0c0014
			public const int dialog = 2131492884;
			
			// aapt resource value: 0x7f0c0009
			public const int disableHome = 2131492873;
			
			// aapt resource value: 0x7f0c0015
			public const int dropdown = 2131492885;
			
			// aapt resource value: 0x7f0c0042
			public const int edit_query = 2131492930;
			
			// aapt resource value: 0x7f0c0017
			public const int end = 2131492887;
			
			// aapt resource value: 0x7f0c009a
			public const int etFileName = 2131493018;
			
			// aapt resource value: 0x7f0c0092
			public const int etNotes = 2131493010;
			
			// aapt resource value: 0x7f0c0095
			public const int etObjName = 2131493013;
			
			// aapt resource value: 0x7f0c0064
			public const int etRefHeight = 2131492964;
			
			// aapt resource value: 0x7f0c006b
			public const int etRefLength = 2131492971;
			
			// aapt resource value: 0x7f0c0038
			public const int expand_activities_button = 2131492920;
			
			// aapt resource value: 0x7f0c003e
			public const int expanded_menu = 2131492926;
			
			// aapt resource value: 0x7f0c00c7
			public const int geometry = 2131493063;
			
			// aapt resource value: 0x7f0c002a
			public const int grayscale = 2131492906;
			
			// aapt resource value: 0x7f0c007e
			public const int hcrdf_iv = 2131492990;
			
			// aapt resource value: 0x7f0c007c
			public const int hcrdf_tv1 = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int hcrdf_tv2 = 2131492989;
			
			// aapt resource value: 0x7f0c0080
			public const int hcsif_iv = 2131492992;
			
			// aapt resource value: 0x7f0c007f
			public const int hcsif_tvobject = 2131492991;
			
			// aapt resource value: 0x7f0c001d
			public const int holo_dark = 2131492893;
			
			// aapt resource value: 0x7f0c001e
			public const int holo_light = 2131492894;
			
			// aapt resource value: 0x7f0c0000
			public const int home = 2131492864;
			
			// aapt resource value: 0x7f0c000a
			public const int homeAsUp = 2131492874;
			
			// aapt resource value: 0x7f0c001a
			public const int hybrid = 2131492890;
			
			// aapt resource value: 0x7f0c00ae
			public const int ibtnClose = 2131493038;
			
			// aapt resource value: 0x7f0c00b1
			public const int ibtnMeasurementList = 2131493041;
			
			// aapt resource value: 0x7f0c00b0
			public const int ibtnSettings = 2131493040;
			
			// aapt resource value: 0x7f0c003c
			public const int icon = 2131492924;
			
			// aapt resource value: 0x7f0c0011
			public const int ifRoom = 2131492881;
			
			// aapt resource value: 0x7f0c0039
			public const int image = 2131492921;
			
			// aapt resource value: 0x7f0c0056
			public const int imageView1 = 2131492950;
			
			// aapt resource value: 0x7f0c005b
			public const int ivImage = 2131492955;
			
			// aapt resource value: 0x7f0c00a4
			public const int iv_focus = 2131493028;
			
			// aapt resource value: 0x7f0c007a
			public const int iv_icon = 2131492986;
			
			// aapt resource value: 0x7f0c00a2
			public const int iv_orientation = 2131493026;
			
			// aapt resource value: 0x7f0c00a0
			public const int iv_refheight = 2131493024;
			
			// aapt resource value: 0x7f0c009e
			public const int iv_unit = 2131493022;
			
			// aapt resource value: 0x7f0c005a
			public const int linearLayout1 = 2131492954;
			
			// aapt resource value: 0x7f0c005c
			public const int linearLayout2 = 2131492956;
			
			// aapt resource value: 0x7f0c0006
			public const int listMode = 2131492870;
			
			// aapt resource value: 0x7f0c003b
			public const int list_item = 2131492923;
			
			// aapt resource value: 0x7f0c006a
			public const int ll_RefLength = 2131492970;
			
			// aapt resource value: 0x7f0c00ad
			public const int ll_admenu = 2131493037;
			
			// aapt resource value: 0x7f0c00b5
			public const int ll_reccalibrate = 2131493045;
			
			// aapt resource value: 0x7f0c00b4
			public const int ll_snap = 2131493044;
			
			// aapt resource value: 0x7f0c0079
			public const int lstItemTask = 2131492985;
			
			// aapt resource value: 0x7f0c008a
			public const int lstTasks = 2131493002;
			
			// aapt resource value: 0x7f0c00c1
			public const int mainMenu = 2131493057;
			
			// aapt resource value: 0x7f0c009b
			public const int mainlayout = 2131493019;
			
			// aapt resource value: 0x7f0c0024
			public const int match_parent = 2131492900;
			
			// aapt resource value: 0x7f0c0089
			public const int mdf_btnDelete = 2131493001;
			
			// aapt resource value: 0x7f0c0088
			public const int mdf_btnOk = 2131493000;
			
			// aapt resource value: 0x7f0c0085
			public const int mdf_tvArea = 2131492997;
			
			// aapt resource value: 0x7f0c0083
			public const int mdf_tvHeight = 2131492995;
			
			// aapt resource value: 0x7f0c0081
			public const int mdf_tvLength = 2131492993;
			
			// aapt resource value: 0x7f0c0087
			public const int mdf_tvVolume = 2131492999;
			
			// aapt resource value: 0x7f0c0082
			public const int mdf_tvWidth = 2131492994;
			
			// aapt resource value: 0x7f0c00c2
			public const int meastype = 2131493058;
			
			// aapt resource value: 0x7f0c0090
			public const int media_route_control_frame = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int media_route_disconnect_button = 2131493009;
			
			// aapt resource value: 0x7f0c008d
			public const int media_route_list = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int media_route_volume_layout = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int media_route_volume_slider = 2131493007;
			
			// aapt resource value: 0x7f0c00cd
			public const int mi_box = 2131493069;
			
			// aapt resource value: 0x7f0c00ce
			public const int mi_box2 = 2131493070;
			
			// aapt resource value: 0x7f0c00cc
			public const int mi_circle = 2131493068;
			
			// aapt resource value: 0x7f0c00cf
			public const int mi_cylinder = 2131493071;
			
			// aapt resource value: 0x7f0c00d8
			public const int mi_erase = 2131493080;
			
			// aapt resource value: 0x7f0c00d2
			public const int mi_load = 2131493074;
			
			// aapt resource value: 0x7f0c00d5
			public const int mi_mail = 2131493077;
			
			// aapt resource value: 0x7f0c00ca
			public const int mi_normalground = 2131493066;
			
			// aapt resource value: 0x7f0c00d6
			public const int mi_notes = 2131493078;
			
			// aapt resource value: 0x7f0c00c9
			public const int mi_onground = 2131493065;
			
			// aapt resource value: 0x7f0c00cb
			public const int mi_planerect = 2131493067;
			
			// aapt resource value: 0x7f0c00db
			public const int mi_quit = 2131493083;
			
			// aapt resource value: 0x7f0c00d3
			public const int mi_save = 2131493075;
			
			// aapt resource value: 0x7f0c00d4
			public const int mi_saveimg = 2131493076;
			
			// aapt resource value: 0x7f0c00d9
			public const int mi_settings = 2131493081;
			
			// aapt resource value: 0x7f0c00c4
			public const int mi_typeonground = 2131493060;
			
			// aapt resource value: 0x7f0c00c5
			public const int mi_typeonwall = 2131493061;
			
			// aapt resource value: 0x7f0c00c6
			public const int mi_typeparground = 2131493062;
			
			// aapt resource value: 0x7f0c00da
			public const int mi_zoom = 2131493082;
			
			// aapt resource value: 0x7f0c0018
			public const int middle = 2131492888;
			
			// aapt resource value: 0x7f0c002b
			public const int monochrome = 2131492907;
			
			// aapt resource value: 0x7f0c0012
			public const int never = 2131492882;
			
			// aapt resource value: 0x7f0c0019
			public const int none = 2131492889;
			
			// aapt resource value: 0x7f0c0007
			public const int normal = 2131492871;
			
			// aapt resource value: 0x7f0c001f
			public const int production = 2131492895;
			
			// aapt resource value: 0x7f0c0004
			public const int progress_circular = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int progress_horizontal = 2131492869;
			
			// aapt resource value: 0x7f0c006e
			public const int rGRefHeightUnit = 2131492974;
			
			// aapt resource value: 0x7f0c0041
			public const int radio = 2131492929;
			
			// aapt resource value: 0x7f0c00bd
			public const int radioGroup1 = 2131493053;
			
			// aapt resource value: 0x7f0c0070
			public const int rbCentimeter = 2131492976;
			
			// aapt resource value: 0x7f0c0073
			public const int rbFeet = 2131492979;
			
			// aapt resource value: 0x7f0c0072
			public const int rbInch = 2131492978;
			
			// aapt resource value: 0x7f0c006f
			public const int rbMeter = 2131492975;
			
			// aapt resource value: 0x7f0c0071
			public const int rbMillimeter = 2131492977;
			
			// aapt resource value: 0x7f0c0074
			public const int rbYard = 2131492980;
			
			// aapt resource value: 0x7f0c00bf
			public const int rbZoomHigh = 2131493055;
			
			// aapt resource value: 0x7f0c00be
			public const int rbZoomNormal = 2131493054;
			
			// aapt resource value: 0x7f0c0057
			public const int relativeLayout1 = 2131492951;
			
			// aapt resource value: 0x7f0c008c
			public const int rlMainLayout = 2131493004;
			
			// aapt resource value: 0x7f0c0020
			public const int sandbox = 2131492896;
			
			// aapt resource value: 0x7f0c001b
			public const int satellite = 2131492891;
			
			// aapt resource value: 0x7f0c00d0
			public const int saveshare = 2131493072;
			
			// aapt resource value: 0x7f0c0044
			public const int search_badge = 2131492932;
			
			// aapt resource value: 0x7f0c0043
			public const int search_bar = 2131492931;
			
			// aapt resource value: 0x7f0c0045
			public const int search_button = 2131492933;
			
			// aapt resource value: 0x7f0c004a
			public const int search_close_btn = 2131492938;
			
			// aapt resource value: 0x7f0c0046
			public const int search_edit_frame = 2131492934;
			
			// aapt resource value: 0x7f0c004c
			public const int search_go_btn = 2131492940;
			
			// aapt resource value: 0x7f0c0047
			public const int search_mag_icon = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int search_plate = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int search_src_text = 2131492937;
			
			// aapt resource value: 0x7f0c004d
			public const int search_voice_btn = 2131492941;
			
			// aapt resource value: 0x7f0c0023
			public const int selectionDetails = 2131492899;
			
			// aapt resource value: 0x7f0c0040
			public const int shortcut = 2131492928;
			
			// aapt resource value: 0x7f0c000b
			public const int showCustom = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int showHome = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int showTitle = 2131492877;
			
			// aapt resource value: 0x7f0c00b2
			public const int spFlash = 2131493042;
			
			// aapt resource value: 0x7f0c0069
			public const int sp_RefObject = 2131492969;
			
			// aapt resource value: 0x7f0c0030
			public const int split_action_bar = 2131492912;
			
			// aapt resource value: 0x7f0c0021
			public const int strict_sandbox = 2131492897;
			
			// aapt resource value: 0x7f0c00c8
			public const int submenu_geometry = 2131493064;
			
			// aapt resource value: 0x7f0c00c3
			public const int submenu_ground = 2131493059;
			
			// aapt resource value: 0x7f0c00d1
			public const int submenu_save = 2131493073;
			
			// aapt resource value: 0x7f0c004b
			public const int submit_area = 2131492939;
			
			// aapt resource value: 0x7f0c0094
			public const int tObjName = 2131493012;
			
			// aapt resource value: 0x7f0c0060
			public const int tRefHeight = 2131492960;
			
			// aapt resource value: 0x7f0c0065
			public const int tRefUnit = 2131492965;
			
			// aapt resource value: 0x7f0c00a7
			public const int tVempty = 2131493031;
			
			// aapt resource value: 0x7f0c0008
			public const int tabMode = 2131492872;
			
			// aapt resource value: 0x7f0c001c
			public const int terrain = 2131492892;
			
			// aapt resource value: 0x7f0c009c
			public const int textView0 = 2131493020;
			
			// aapt resource value: 0x7f0c004e
			public const int textView1 = 2131492942;
			
			// aapt resource value: 0x7f0c0055
			public const int textView10 = 2131492949;
			
			// aapt resource value: 0x7f0c004f
			public const int textView2 = 2131492943;
			
			// aapt resource value: 0x7f0c0063
			public const int textView20 = 2131492963;
			
			// aapt resource value: 0x7f0c0051
			public const int textView3 = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int textView4 = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int textView5 = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int textView6 = 2131492948;
			
			// aapt resource value: 0x7f0c0068
			public const int textView7 = 2131492968;
			
			// aapt resource value: 0x7f0c007b
			public const int textView8 = 2131492987;
			
			// aapt resource value: 0x7f0c003d
			public const int title = 2131492925;
			
			// aapt resource value: 0x7f0c0032
			public const int top_action_bar = 2131492914;
			
			// aapt resource value: 0x7f0c00ac
			public const int tvAccuracy = 2131493036;
			
			// aapt resource value: 0x7f0c0076
			public const int tvAngleX = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int tvAngleZ = 2131492983;
			
			// aapt resource value: 0x7f0c00ab
			public const int tvCopyright = 2131493035;
			
			// aapt resource value: 0x7f0c0099
			public const int tvFile = 2131493017;
			
			// aapt resource value: 0x7f0c00b3
			public const int tvFlash = 2131493043;
			
			// aapt resource value: 0x7f0c0097
			public const int tvFolder = 2131493015;
			
			// aapt resource value: 0x7f0c0098
			public const int tvFolderName = 2131493016;
			
			// aapt resource value: 0x7f0c005f
			public const int tvHelp = 2131492959;
			
			// aapt resource value: 0x7f0c0067
			public const int tvRefDistance = 2131492967;
			
			// aapt resource value: 0x7f0c00aa
			public const int tvVersion = 2131493034;
			
			// aapt resource value: 0x7f0c00bc
			public const int txtDescription = 2131493052;
			
			// aapt resource value: 0x7f0c00b8
			public const int txtName = 2131493048;
			
			// aapt resource value: 0x7f0c00ba
			public const int txtNotes = 2131493050;
			
			// aapt resource value: 0x7f0c0033
			public const int up = 2131492915;
			
			// aapt resource value: 0x7f0c000e
			public const int useLogo = 2131492878;
			
			// aapt resource value: 0x7f0c0013
			public const int withText = 2131492883;
			
			// aapt resource value: 0x7f0c0025
			public const int wrap_content = 2131492901;
			
			// aapt resource value: 0x7f0c00dc
			public const int btn_undo = 2131493084;
			
			// aapt resource value: 0x7f0c00dd
			public const int btnLensDistortion = 2131493085;
			
			// aapt resource value: 0x7f0c00de
			public const int button_clear = 2131493086;
			
			// aapt resource value: 0x7f0c00df
			public const int button_finish = 2131493087;
			
			// aapt resource value: 0x7f0c00e0
			public const int buttonOK = 2131493088;
			
			// aapt resource value: 0x7f0c00e1
			public const int finishBtn = 2131493089;
			
			// aapt resource value: 0x7f0c00e2
			public const int finishButton = 2131493090;
			
			// aapt resource value: 0x7f0c00e3
			public const int image_page5 = 2131493091;
			
			// aapt resource value: 0x7f0c00e4
			public const int image_view = 2131493092;
			
			// aapt resource value: 0x7f0c00e5
			public const int ivhelp = 2131493093;
			
			// aapt resource value: 0x7f0c00e6
			public const int layRefLength = 2131493094;
			
			// aapt resource value: 0x7f0c00e7
			public const int lblRefUnit = 2131493095;
			
			// aapt resource value: 0x7f0c00e8
			public const int menuitegroundImage = 2131493096;
			
			// aapt resource value: 0x7f0c00e9
			public const int menuitemBox = 2131493097;
			
			// aapt resource value: 0x7f0c00ea
			public const int menuitemCircumference = 2131493098;
			
			// aapt resource value: 0x7f0c00eb
			public const int menuitemCylinder = 2131493099;
			
			// aapt resource value: 0x7f0c00ec
			public const int menuitemHeight = 2131493100;
			
			// aapt resource value: 0x7f0c00ed
			public const int menuitemJobList = 2131493101;
			
			// aapt resource value: 0x7f0c00ee
			public const int menuitemLength = 2131493102;
			
			// aapt resource value: 0x7f0c00ef
			public const int menuitemPipe = 2131493103;
			
			// aapt resource value: 0x7f0c00f0
			public const int menuitemPlane = 2131493104;
			
			// aapt resource value: 0x7f0c00f1
			public const int menuitemSaveMeas = 2131493105;
			
			// aapt resource value: 0x7f0c00f2
			public const int menuitemSurface = 2131493106;
			
			// aapt resource value: 0x7f0c00f3
			public const int menuitemWall = 2131493107;
			
			// aapt resource value: 0x7f0c00f4
			public const int menuitemWallImage = 2131493108;
			
			// aapt resource value: 0x7f0c00f5
			public const int screenshot = 2131493109;
			
			// aapt resource value: 0x7f0c00f6
			public const int sensorView = 2131493110;
			
			// aapt resource value: 0x7f0c00f7
			public const int skipButton = 2131493111;
			
			// aapt resource value: 0x7f0c00f8
			public const int SnapButton = 2131493112;
			
			// aapt resource value: 0x7f0c00f9
			public const int sp_flash = 2131493113;
			
			// aapt resource value: 0x7f0c00fa
			public const int spRefObject = 2131493114;
			
			// aapt resource value: 0x7f0c00fb
			public const int submenuitemClearimage = 2131493115;
			
			// aapt resource value: 0x7f0c00fc
			public const int submenuitemEmail = 2131493116;
			
			// aapt resource value: 0x7f0c00fd
			public const int submenuitemgeometry = 2131493117;
			
			// aapt resource value: 0x7f0c00fe
			public const int submenuitemLeaveMeasurement = 2131493118;
			
			// aapt resource value: 0x7f0c00ff
			public const int submenuitemmeasurementEnlarge = 2131493119;
			
			// aapt resource value: 0x7f0c0100
			public const int submenuitemNotes = 2131493120;
			
			// aapt resource value: 0x7f0c0101
			public const int submenuitemSavejpg = 2131493121;
			
			// aapt resource value: 0x7f0c0102
			public const int submenuitemSetupmeasurement = 2131493122;
			
			// aapt resource value: 0x7f0c0103
			public const int taskListView = 2131493123;
			
			// aapt resource value: 0x7f0c0104
			public const int text = 2131493124;
			
			// aapt resource value: 0x7f0c0105
			public const int text1 = 2131493125;
			
			// aapt resource value: 0x7f0c0106
			public const int text2 = 2131493126;
			
			// aapt resource value: 0x7f0c0107
			public const int txt_date = 2131493127;
			
			// aapt resource value: 0x7f0c0108
			public const int txt_name = 2131493128;
			
			// aapt resource value: 0x7f0c0109
			public const int txtAngleX = 2131493129;
			
			// aapt resource value: 0x7f0c010a
			public const int txtAngleZ = 2131493130;
			
			// aapt resource value: 0x7f0c010b
			public const int txtLH = 2131493131;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_max_action_buttons = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int google_play_services_version = 2131427329;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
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
			public const int abc_simple_decor = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int CalibAngleXScreen = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int CalibAngleZScreen = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int CalibFScreen = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int CalibMouthHeightFragment = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int CalibRefLengthScreen = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int CalibRefUnitFragment = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int CalibSnapImageScreen = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int ClearMeasurementFragment = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int FlashSpinnerItem = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int HelpCalibAngleZFragment = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int HelpCalibRefDistFragment = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int HelpCalibSnapImageFragment = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int HelpMeasureGroundFragment = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int HelpMeasurePlaneFragment = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int HelpMeasureWallFragment = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int HelpSelectPlaneFragment = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int HelpSelectWallFragment = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int HelpSnapImageFragment = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int MeasurementDetailFragment = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int MeasurementList = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int MeasurementListFragment = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int MeasureOnGroundScreenFreeNEW = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int mr_media_route_chooser_dialog = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int mr_media_route_controller_dialog = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int mr_media_route_list_item = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int NotesFragment = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int ObjectNameFragment = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int RecCalibrateFragment = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int SaveFileDialogFragement = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int SetupScreen = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int SnapImageScreen = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int SnapImageScreenOLD = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int support_simple_spinner_dropdown_item = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int TaskDetails = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int TaskListItem = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int ZoomFragment = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int CalibAngleXLayout = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int CalibAngleZ_Help_Screen = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int Calibration_Help_Screen = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int CalibRefCameraInfoLayout = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int CalibSnapRefDist_Help_Screen = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int Measure_Help_Screen = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int MeasureLayout = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int MeasurementListItems = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int SingleLayout = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int snapchess = 2130903109;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0d0000
			public const int MenuMeasure = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int actionbarmenulist = 2131558401;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f050000
			public const int advance = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int error = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int shutter = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int camera_click = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int photoclick = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int slidewhistle_ticket = 2131034117;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f060007
			public const int abc_action_bar_home_description = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int abc_action_bar_up_description = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int abc_action_menu_overflow_description = 2131099657;
			
			// aapt resource value: 0x7f060006
			public const int abc_action_mode_done = 2131099654;
			
			// aapt resource value: 0x7f060010
			public const int abc_activity_chooser_view_see_all = 2131099664;
			
			// aapt resource value: 0x7f06000f
			public const int abc_activitychooserview_choose_application = 2131099663;
			
			// aapt resource value: 0x7f06000c
			public const int abc_searchview_description_clear = 2131099660;
			
			// aapt resource value: 0x7f06000b
			public const int abc_searchview_description_query = 2131099659;
			
			// aapt resource value: 0x7f06000a
			public const int abc_searchview_description_search = 2131099658;
			
			// aapt resource value: 0x7f06000d
			public const int abc_searchview_description_submit = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int abc_searchview_description_voice = 2131099662;
			
			// aapt resource value: 0x7f060012
			public const int abc_shareactionprovider_share_with = 2131099666;
			
			// aapt resource value: 0x7f060011
			public const int abc_shareactionprovider_share_with_application = 2131099665;
			
			// aapt resource value: 0x7f0600f1
			public const int allow = 2131099889;
			
			// aapt resource value: 0x7f0600f2
			public const int application_error = 2131099890;
			
			// aapt resource value: 0x7f060014
			public const int auth_client_needs_enabling_title = 2131099668;
			
			// aapt resource value: 0x7f060015
			public const int auth_client_needs_installation_title = 2131099669;
			
			// aapt resource value: 0x7f060016
			public const int auth_client_needs_update_title = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int auth_client_play_services_err_notification_msg = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int auth_client_requested_by_msg = 2131099672;
			
			// aapt resource value: 0x7f060013
			public const int auth_client_using_bad_version_title = 2131099667;
			
			// aapt resource value: 0x7f0600f6
			public const int buy_button = 2131099894;
			
			// aapt resource value: 0x7f060042
			public const int c7sis_btnFinishSnap = 2131099714;
			
			// aapt resource value: 0x7f060044
			public const int c7sis_tv1 = 2131099716;
			
			// aapt resource value: 0x7f060045
			public const int c7sis_tv2 = 2131099717;
			
			// aapt resource value: 0x7f060043
			public const int c7sis_tvHelp = 2131099715;
			
			// aapt resource value: 0x7f060047
			public const int c9fs_btnClear = 2131099719;
			
			// aapt resource value: 0x7f060046
			public const int c9fs_btnFinishFCalib = 2131099718;
			
			// aapt resource value: 0x7f060048
			public const int c9fs_tvHelp = 2131099720;
			
			// aapt resource value: 0x7f06003d
			public const int caxs_btnFinish = 2131099709;
			
			// aapt resource value: 0x7f06003f
			public const int caxs_btnFinishDone = 2131099711;
			
			// aapt resource value: 0x7f06003e
			public const int caxs_btnFinishProc = 2131099710;
			
			// aapt resource value: 0x7f060040
			public const int caxs_btnRetry = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int caxs_btnSkip = 2131099713;
			
			// aapt resource value: 0x7f060035
			public const int caxs_tv1 = 2131099701;
			
			// aapt resource value: 0x7f060036
			public const int caxs_tv3 = 2131099702;
			
			// aapt resource value: 0x7f060037
			public const int caxs_tv4 = 2131099703;
			
			// aapt resource value: 0x7f060038
			public const int caxs_tv5 = 2131099704;
			
			// aapt resource value: 0x7f060039
			public const int caxs_tv6 = 2131099705;
			
			// aapt resource value: 0x7f06003a
			public const int caxs_tv7 = 2131099706;
			
			// aapt resource value: 0x7f06003b
			public const int caxs_tv8 = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public const int caxs_tv9 = 2131099708;
			
			// aapt resource value: 0x7f060034
			public const int cazs_btnFinish = 2131099700;
			
			// aapt resource value: 0x7f060033
			public const int cazs_tv1 = 2131099699;
			
			// aapt resource value: 0x7f0600ed
			public const int check_license = 2131099885;
			
			// aapt resource value: 0x7f0600ef
			public const int checking_license = 2131099887;
			
			// aapt resource value: 0x7f06009e
			public const int cmf_btnCancel = 2131099806;
			
			// aapt resource value: 0x7f06009d
			public const int cmf_btnClear = 2131099805;
			
			// aapt resource value: 0x7f06009c
			public const int cmf_tvTitle = 2131099804;
			
			// aapt resource value: 0x7f0600e1
			public const int cmhf_btnOk = 2131099873;
			
			// aapt resource value: 0x7f0600e0
			public const int cmhf_tRefHeight = 2131099872;
			
			// aapt resource value: 0x7f0600db
			public const int cmhf_title = 2131099867;
			
			// aapt resource value: 0x7f0600dd
			public const int cmhf_tv1 = 2131099869;
			
			// aapt resource value: 0x7f0600de
			public const int cmhf_tv2 = 2131099870;
			
			// aapt resource value: 0x7f0600df
			public const int cmhf_tv3 = 2131099871;
			
			// aapt resource value: 0x7f0600dc
			public const int cmhf_tvHelp = 2131099868;
			
			// aapt resource value: 0x7f060024
			public const int common_google_play_services_enable_button = 2131099684;
			
			// aapt resource value: 0x7f060023
			public const int common_google_play_services_enable_text = 2131099683;
			
			// aapt resource value: 0x7f060022
			public const int common_google_play_services_enable_title = 2131099682;
			
			// aapt resource value: 0x7f06001d
			public const int common_google_play_services_error_notification_requested_by_msg = 2131099677;
			
			// aapt resource value: 0x7f060021
			public const int common_google_play_services_install_button = 2131099681;
			
			// aapt resource value: 0x7f06001f
			public const int common_google_play_services_install_text_phone = 2131099679;
			
			// aapt resource value: 0x7f060020
			public const int common_google_play_services_install_text_tablet = 2131099680;
			
			// aapt resource value: 0x7f06001e
			public const int common_google_play_services_install_title = 2131099678;
			
			// aapt resource value: 0x7f06002a
			public const int common_google_play_services_invalid_account_text = 2131099690;
			
			// aapt resource value: 0x7f060029
			public const int common_google_play_services_invalid_account_title = 2131099689;
			
			// aapt resource value: 0x7f06001c
			public const int common_google_play_services_needs_enabling_title = 2131099676;
			
			// aapt resource value: 0x7f060028
			public const int common_google_play_services_network_error_text = 2131099688;
			
			// aapt resource value: 0x7f060027
			public const int common_google_play_services_network_error_title = 2131099687;
			
			// aapt resource value: 0x7f06001a
			public const int common_google_play_services_notification_needs_installation_title = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public const int common_google_play_services_notification_needs_update_title = 2131099675;
			
			// aapt resource value: 0x7f060019
			public const int common_google_play_services_notification_ticker = 2131099673;
			
			// aapt resource value: 0x7f06002b
			public const int common_google_play_services_unknown_issue = 2131099691;
			
			// aapt resource value: 0x7f06002e
			public const int common_google_play_services_unsupported_date_text = 2131099694;
			
			// aapt resource value: 0x7f06002d
			public const int common_google_play_services_unsupported_text = 2131099693;
			
			// aapt resource value: 0x7f06002c
			public const int common_google_play_services_unsupported_title = 2131099692;
			
			// aapt resource value: 0x7f06002f
			public const int common_google_play_services_update_button = 2131099695;
			
			// aapt resource value: 0x7f060026
			public const int common_google_play_services_update_text = 2131099686;
			
			// aapt resource value: 0x7f060025
			public const int common_google_play_services_update_title = 2131099685;
			
			// aapt resource value: 0x7f060030
			public const int common_signin_button_text = 2131099696;
			
			// aapt resource value: 0x7f060031
			public const int common_signin_button_text_long = 2131099697;
			
			// aapt resource value: 0x7f0600ec
			public const int crlf_btnContinue = 2131099884;
			
			// aapt resource value: 0x7f0600e7
			public const int crlf_sp1 = 2131099879;
			
			// aapt resource value: 0x7f0600e8
			public const int crlf_sp2 = 2131099880;
			
			// aapt resource value: 0x7f0600e9
			public const int crlf_sp3 = 2131099881;
			
			// aapt resource value: 0x7f0600eb
			public const int crlf_tRefLength = 2131099883;
			
			// aapt resource value: 0x7f0600ea
			public const int crlf_tRefObject = 2131099882;
			
			// aapt resource value: 0x7f0600e2
			public const int crlf_title = 2131099874;
			
			// aapt resource value: 0x7f0600e4
			public const int crlf_tv1 = 2131099876;
			
			// aapt resource value: 0x7f0600e5
			public const int crlf_tv2 = 2131099877;
			
			// aapt resource value: 0x7f0600e6
			public const int crlf_tv3 = 2131099878;
			
			// aapt resource value: 0x7f0600e3
			public const int crlf_tvHelp = 2131099875;
			
			// aapt resource value: 0x7f0600da
			public const int cruf_btnOk = 2131099866;
			
			// aapt resource value: 0x7f0600d5
			public const int cruf_rbCentimeter = 2131099861;
			
			// aapt resource value: 0x7f0600d8
			public const int cruf_rbFeet = 2131099864;
			
			// aapt resource value: 0x7f0600d7
			public const int cruf_rbInch = 2131099863;
			
			// aapt resource value: 0x7f0600d4
			public const int cruf_rbMeter = 2131099860;
			
			// aapt resource value: 0x7f0600d6
			public const int cruf_rbMillimeter = 2131099862;
			
			// aapt resource value: 0x7f0600d9
			public const int cruf_rbYard = 2131099865;
			
			// aapt resource value: 0x7f0600d2
			public const int cruf_title = 2131099858;
			
			// aapt resource value: 0x7f0600d3
			public const int cruf_tv1 = 2131099859;
			
			// aapt resource value: 0x7f0600f0
			public const int dont_allow = 2131099888;
			
			// aapt resource value: 0x7f0600ab
			public const int hcazf_btnOk = 2131099819;
			
			// aapt resource value: 0x7f0600a7
			public const int hcazf_title = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public const int hcazf_tv1 = 2131099816;
			
			// aapt resource value: 0x7f0600a9
			public const int hcazf_tv2 = 2131099817;
			
			// aapt resource value: 0x7f0600aa
			public const int hcazf_tv3 = 2131099818;
			
			// aapt resource value: 0x7f0600b7
			public const int hcrdf_btnOk = 2131099831;
			
			// aapt resource value: 0x7f0600b3
			public const int hcrdf_title = 2131099827;
			
			// aapt resource value: 0x7f0600b6
			public const int hcrdf_tv1_obj = 2131099830;
			
			// aapt resource value: 0x7f0600b4
			public const int hcrdf_tv1_paper = 2131099828;
			
			// aapt resource value: 0x7f0600b5
			public const int hcrdf_tv2_paper = 2131099829;
			
			// aapt resource value: 0x7f0600b2
			public const int hcsif_btnOk = 2131099826;
			
			// aapt resource value: 0x7f0600ac
			public const int hcsif_title = 2131099820;
			
			// aapt resource value: 0x7f0600ad
			public const int hcsif_tv1 = 2131099821;
			
			// aapt resource value: 0x7f0600ae
			public const int hcsif_tv2 = 2131099822;
			
			// aapt resource value: 0x7f0600af
			public const int hcsif_tv3 = 2131099823;
			
			// aapt resource value: 0x7f0600b1
			public const int hcsif_tv4_obj = 2131099825;
			
			// aapt resource value: 0x7f0600b0
			public const int hcsif_tv4_paper = 2131099824;
			
			// aapt resource value: 0x7f0600b8
			public const int hmgf_title = 2131099832;
			
			// aapt resource value: 0x7f0600b9
			public const int hmgf_tv1 = 2131099833;
			
			// aapt resource value: 0x7f0600ba
			public const int hmgf_tv2 = 2131099834;
			
			// aapt resource value: 0x7f0600bb
			public const int hmgf_tv3 = 2131099835;
			
			// aapt resource value: 0x7f0600bc
			public const int hmgf_tv4 = 2131099836;
			
			// aapt resource value: 0x7f0600bd
			public const int hmgf_tv5 = 2131099837;
			
			// aapt resource value: 0x7f0600cc
			public const int hmpf_title = 2131099852;
			
			// aapt resource value: 0x7f0600cd
			public const int hmpf_tv1 = 2131099853;
			
			// aapt resource value: 0x7f0600ce
			public const int hmpf_tv2 = 2131099854;
			
			// aapt resource value: 0x7f0600cf
			public const int hmpf_tv3 = 2131099855;
			
			// aapt resource value: 0x7f0600d0
			public const int hmpf_tv4 = 2131099856;
			
			// aapt resource value: 0x7f0600d1
			public const int hmpf_tv5 = 2131099857;
			
			// aapt resource value: 0x7f0600c1
			public const int hmwf_title = 2131099841;
			
			// aapt resource value: 0x7f0600c2
			public const int hmwf_tv1 = 2131099842;
			
			// aapt resource value: 0x7f0600c3
			public const int hmwf_tv2 = 2131099843;
			
			// aapt resource value: 0x7f0600c4
			public const int hmwf_tv3 = 2131099844;
			
			// aapt resource value: 0x7f0600c5
			public const int hmwf_tv4 = 2131099845;
			
			// aapt resource value: 0x7f0600c6
			public const int hmwf_tv5 = 2131099846;
			
			// aapt resource value: 0x7f060070
			public const int hsif_btnContinue = 2131099760;
			
			// aapt resource value: 0x7f06006c
			public const int hsif_title = 2131099756;
			
			// aapt resource value: 0x7f06006d
			public const int hsif_tv1 = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int hsif_tv2 = 2131099758;
			
			// aapt resource value: 0x7f06006f
			public const int hsif_tv3 = 2131099759;
			
			// aapt resource value: 0x7f0600c7
			public const int hspf_title = 2131099847;
			
			// aapt resource value: 0x7f0600c8
			public const int hspf_tv1 = 2131099848;
			
			// aapt resource value: 0x7f0600c9
			public const int hspf_tv2 = 2131099849;
			
			// aapt resource value: 0x7f0600ca
			public const int hspf_tv3 = 2131099850;
			
			// aapt resource value: 0x7f0600cb
			public const int hspf_tv4 = 2131099851;
			
			// aapt resource value: 0x7f0600be
			public const int hswf_title = 2131099838;
			
			// aapt resource value: 0x7f0600bf
			public const int hswf_tv1 = 2131099839;
			
			// aapt resource value: 0x7f0600c0
			public const int hswf_tv2 = 2131099840;
			
			// aapt resource value: 0x7f060052
			public const int mail_subject = 2131099730;
			
			// aapt resource value: 0x7f060053
			public const int mail_text1 = 2131099731;
			
			// aapt resource value: 0x7f060054
			public const int mail_text2 = 2131099732;
			
			// aapt resource value: 0x7f060055
			public const int mail_text3 = 2131099733;
			
			// aapt resource value: 0x7f060056
			public const int mail_text4 = 2131099734;
			
			// aapt resource value: 0x7f06008e
			public const int mdf_btnDelete = 2131099790;
			
			// aapt resource value: 0x7f06008d
			public const int mdf_btnOk = 2131099789;
			
			// aapt resource value: 0x7f06008b
			public const int mdf_tvArea = 2131099787;
			
			// aapt resource value: 0x7f060088
			public const int mdf_tvDiameter = 2131099784;
			
			// aapt resource value: 0x7f06008a
			public const int mdf_tvHeight = 2131099786;
			
			// aapt resource value: 0x7f060087
			public const int mdf_tvLength = 2131099783;
			
			// aapt resource value: 0x7f060086
			public const int mdf_tvTitle = 2131099782;
			
			// aapt resource value: 0x7f06008c
			public const int mdf_tvVolume = 2131099788;
			
			// aapt resource value: 0x7f060089
			public const int mdf_tvWidth = 2131099785;
			
			// aapt resource value: 0x7f060060
			public const int mi_box = 2131099744;
			
			// aapt resource value: 0x7f060061
			public const int mi_box2 = 2131099745;
			
			// aapt resource value: 0x7f06005f
			public const int mi_circle = 2131099743;
			
			// aapt resource value: 0x7f060062
			public const int mi_cylinder = 2131099746;
			
			// aapt resource value: 0x7f060065
			public const int mi_erase = 2131099749;
			
			// aapt resource value: 0x7f060067
			public const int mi_load = 2131099751;
			
			// aapt resource value: 0x7f060069
			public const int mi_mail = 2131099753;
			
			// aapt resource value: 0x7f06005b
			public const int mi_normalground = 2131099739;
			
			// aapt resource value: 0x7f06005d
			public const int mi_normalwall = 2131099741;
			
			// aapt resource value: 0x7f06006a
			public const int mi_notes = 2131099754;
			
			// aapt resource value: 0x7f06005a
			public const int mi_onground = 2131099738;
			
			// aapt resource value: 0x7f06005c
			public const int mi_onwall = 2131099740;
			
			// aapt resource value: 0x7f06005e
			public const int mi_planerect = 2131099742;
			
			// aapt resource value: 0x7f06006b
			public const int mi_quit = 2131099755;
			
			// aapt resource value: 0x7f060066
			public const int mi_save = 2131099750;
			
			// aapt resource value: 0x7f060068
			public const int mi_saveimg = 2131099752;
			
			// aapt resource value: 0x7f060063
			public const int mi_settings = 2131099747;
			
			// aapt resource value: 0x7f060057
			public const int mi_typeonground = 2131099735;
			
			// aapt resource value: 0x7f060058
			public const int mi_typeonwall = 2131099736;
			
			// aapt resource value: 0x7f060059
			public const int mi_typeparground = 2131099737;
			
			// aapt resource value: 0x7f060064
			public const int mi_zoom = 2131099748;
			
			// aapt resource value: 0x7f06004c
			public const int ml_btnUndo = 2131099724;
			
			// aapt resource value: 0x7f060049
			public const int ml_title = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int ml_tv1 = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int ml_tv3 = 2131099723;
			
			// aapt resource value: 0x7f060002
			public const int mr_media_route_button_content_description = 2131099650;
			
			// aapt resource value: 0x7f060004
			public const int mr_media_route_chooser_searching = 2131099652;
			
			// aapt resource value: 0x7f060003
			public const int mr_media_route_chooser_title = 2131099651;
			
			// aapt resource value: 0x7f060005
			public const int mr_media_route_controller_disconnect = 2131099653;
			
			// aapt resource value: 0x7f060000
			public const int mr_system_route_name = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int mr_user_route_category_name = 2131099649;
			
			// aapt resource value: 0x7f060096
			public const int nf_btnCancel = 2131099798;
			
			// aapt resource value: 0x7f060095
			public const int nf_btnSave = 2131099797;
			
			// aapt resource value: 0x7f060094
			public const int nf_tvTitle = 2131099796;
			
			// aapt resource value: 0x7f060093
			public const int onf_btnCancel = 2131099795;
			
			// aapt resource value: 0x7f060092
			public const int onf_btnSave = 2131099794;
			
			// aapt resource value: 0x7f060090
			public const int onf_tObjName = 2131099792;
			
			// aapt resource value: 0x7f060091
			public const int onf_tObjType = 2131099793;
			
			// aapt resource value: 0x7f06008f
			public const int onf_tvTitle = 2131099791;
			
			// aapt resource value: 0x7f0600f8
			public const int quit_button = 2131099896;
			
			// aapt resource value: 0x7f0600a6
			public const int rcf_btnCalibrate = 2131099814;
			
			// aapt resource value: 0x7f0600a5
			public const int rcf_btnOk = 2131099813;
			
			// aapt resource value: 0x7f0600a4
			public const int rcf_tvText = 2131099812;
			
			// aapt resource value: 0x7f0600a3
			public const int rcf_tvTitle = 2131099811;
			
			// aapt resource value: 0x7f0600ee
			public const int reset_license = 2131099886;
			
			// aapt resource value: 0x7f0600f7
			public const int retry_button = 2131099895;
			
			// aapt resource value: 0x7f06009b
			public const int sfdf_btnCancel = 2131099803;
			
			// aapt resource value: 0x7f06009a
			public const int sfdf_btnSave = 2131099802;
			
			// aapt resource value: 0x7f060099
			public const int sfdf_tvFile = 2131099801;
			
			// aapt resource value: 0x7f060098
			public const int sfdf_tvFolder = 2131099800;
			
			// aapt resource value: 0x7f060097
			public const int sfdf_tvTitle = 2131099799;
			
			// aapt resource value: 0x7f060071
			public const int sis_btnFinishSnap = 2131099761;
			
			// aapt resource value: 0x7f060075
			public const int sis_siAuto = 2131099765;
			
			// aapt resource value: 0x7f060074
			public const int sis_siOff = 2131099764;
			
			// aapt resource value: 0x7f060073
			public const int sis_siOn = 2131099763;
			
			// aapt resource value: 0x7f060072
			public const int sis_tvFlash = 2131099762;
			
			// aapt resource value: 0x7f060085
			public const int ss_btnBack = 2131099781;
			
			// aapt resource value: 0x7f06007d
			public const int ss_btnFocus = 2131099773;
			
			// aapt resource value: 0x7f06007e
			public const int ss_btnLensDistortion = 2131099774;
			
			// aapt resource value: 0x7f06007c
			public const int ss_btnOrientation = 2131099772;
			
			// aapt resource value: 0x7f06007b
			public const int ss_btnRefHeight = 2131099771;
			
			// aapt resource value: 0x7f060080
			public const int ss_btnReset = 2131099776;
			
			// aapt resource value: 0x7f06007a
			public const int ss_btnUnit = 2131099770;
			
			// aapt resource value: 0x7f06007f
			public const int ss_cbCalibrated = 2131099775;
			
			// aapt resource value: 0x7f060082
			public const int ss_cbMute = 2131099778;
			
			// aapt resource value: 0x7f060081
			public const int ss_cbShowHelp = 2131099777;
			
			// aapt resource value: 0x7f060077
			public const int ss_col1 = 2131099767;
			
			// aapt resource value: 0x7f060078
			public const int ss_col2 = 2131099768;
			
			// aapt resource value: 0x7f060076
			public const int ss_title = 2131099766;
			
			// aapt resource value: 0x7f060083
			public const int ss_tvAccuracy = 2131099779;
			
			// aapt resource value: 0x7f060084
			public const int ss_tvCopyright = 2131099780;
			
			// aapt resource value: 0x7f060079
			public const int ss_tvSetup = 2131099769;
			
			// aapt resource value: 0x7f06004e
			public const int tt_missfeature = 2131099726;
			
			// aapt resource value: 0x7f06004d
			public const int tt_objnamecat = 2131099725;
			
			// aapt resource value: 0x7f060050
			public const int tt_reflength = 2131099728;
			
			// aapt resource value: 0x7f06004f
			public const int tt_saved = 2131099727;
			
			// aapt resource value: 0x7f060051
			public const int tt_setrefheight = 2131099729;
			
			// aapt resource value: 0x7f0600f4
			public const int unlicensed_dialog_body = 2131099892;
			
			// aapt resource value: 0x7f0600f5
			public const int unlicensed_dialog_retry_body = 2131099893;
			
			// aapt resource value: 0x7f0600f3
			public const int unlicensed_dialog_title = 2131099891;
			
			// aapt resource value: 0x7f060032
			public const int wallet_buy_button_place_holder = 2131099698;
			
			// aapt resource value: 0x7f0600a2
			public const int zf_btnDone = 2131099810;
			
			// aapt resource value: 0x7f0600a1
			public const int zf_rbZoomHigh = 2131099809;
			
			// aapt resource value: 0x7f0600a0
			public const int zf_rbZoomNormal = 2131099808;
			
			// aapt resource value: 0x7f06009f
			public const int zf_tvTitle = 2131099807;
			
			// aapt resource value: 0x7f0600f9
			public const int calib_title_angle_z = 2131099897;
			
			// aapt resource value: 0x7f0600fa
			public const int calibration_help_ready_a4 = 2131099898;
			
			// aapt resource value: 0x7f0600fb
			public const int calibration_help_ready_card = 2131099899;
			
			// aapt resource value: 0x7f0600fc
			public const int calibration_help_ready_ref_dist_a4 = 2131099900;
			
			// aapt resource value: 0x7f0600fd
			public const int calibration_help_ready_ref_dist_card_1 = 2131099901;
			
			// aapt resource value: 0x7f0600fe
			public const int calibration_help_ready_ref_dist_card_2 = 2131099902;
			
			// aapt resource value: 0x7f0600ff
			public const int CalibScreenCard = 2131099903;
			
			// aapt resource value: 0x7f060100
			public const int CalibScreenLetter = 2131099904;
			
			// aapt resource value: 0x7f060101
			public const int CalibScreenOtherObject = 2131099905;
			
			// aapt resource value: 0x7f060102
			public const int calibstep2string = 2131099906;
			
			// aapt resource value: 0x7f060103
			public const int calibstep3string = 2131099907;
			
			// aapt resource value: 0x7f060104
			public const int calibstep4string = 2131099908;
			
			// aapt resource value: 0x7f060105
			public const int flash_auto = 2131099909;
			
			// aapt resource value: 0x7f060106
			public const int flash_off = 2131099910;
			
			// aapt resource value: 0x7f060107
			public const int flash_on = 2131099911;
			
			// aapt resource value: 0x7f060108
			public const int geoheight = 2131099912;
			
			// aapt resource value: 0x7f060109
			public const int geolength = 2131099913;
			
			// aapt resource value: 0x7f06010a
			public const int geoline = 2131099914;
			
			// aapt resource value: 0x7f06010b
			public const int geowidth = 2131099915;
			
			// aapt resource value: 0x7f06010c
			public const int help = 2131099916;
			
			// aapt resource value: 0x7f06010d
			public const int help_ref_distance = 2131099917;
			
			// aapt resource value: 0x7f06010e
			public const int mailheader_projectNo = 2131099918;
			
			// aapt resource value: 0x7f06010f
			public const int message_attachement = 2131099919;
			
			// aapt resource value: 0x7f060110
			public const int message_job_saved = 2131099920;
			
			// aapt resource value: 0x7f060111
			public const int message_mailmeasurements = 2131099921;
			
			// aapt resource value: 0x7f060112
			public const int RefLengthNoRefLength = 2131099922;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f070067
			public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131165287;
			
			// aapt resource value: 0x7f070071
			public const int TextAppearance_AppCompat_Base_SearchResult = 2131165297;
			
			// aapt resource value: 0x7f070073
			public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131165299;
			
			// aapt resource value: 0x7f070072
			public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131165298;
			
			// aapt resource value: 0x7f07006d
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131165294;
			
			// aapt resource value: 0x7f070074
			public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131165300;
			
			// aapt resource value: 0x7f070076
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131165302;
			
			// aapt resource value: 0x7f070075
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131165301;
			
			// aapt resource value: 0x7f07006f
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131165295;
			
			// aapt resource value: 0x7f070070
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131165296;
			
			// aapt resource value: 0x7f070039
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131165241;
			
			// aapt resource value: 0x7f070038
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131165240;
			
			// aapt resource value: 0x7f070034
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131165237;
			
			// aapt resource value: 0x7f070037
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131165239;
			
			// aapt resource value: 0x7f070036
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131165238;
			
			// aapt resource value: 0x7f07001e
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131165214;
			
			// aapt resource value: 0x7f07000a
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131165194;
			
			// aapt resource value: 0x7f07000c
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131165196;
			
			// aapt resource value: 0x7f070009
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131165193;
			
			// aapt resource value: 0x7f07000b
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131165195;
			
			// aapt resource value: 0x7f070022
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131165218;
			
			// aapt resource value: 0x7f070024
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131165220;
			
			// aapt resource value: 0x7f070021
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131165217;
			
			// aapt resource value: 0x7f070023
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131165219;
			
			// aapt resource value: 0x7f070058
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131165272;
			
			// aapt resource value: 0x7f07005a
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131165274;
			
			// aapt resource value: 0x7f07005c
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131165276;
			
			// aapt resource value: 0x7f070059
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131165273;
			
			// aapt resource value: 0x7f07005b
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131165275;
			
			// aapt resource value: 0x7f070055
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131165269;
			
			// aapt resource value: 0x7f070057
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131165271;
			
			// aapt resource value: 0x7f070054
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131165268;
			
			// aapt resource value: 0x7f070056
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131165270;
			
			// aapt resource value: 0x7f070065
			public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131165285;
			
			// aapt resource value: 0x7f070025
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131165221;
			
			// aapt resource value: 0x7f070032
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131165235;
			
			// aapt resource value: 0x7f070066
			public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131165286;
			
			// aapt resource value: 0x7f07002c
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131165228;
			
			// aapt resource value: 0x7f07007b
			public const int Theme_AppCompat = 2131165307;
			
			// aapt resource value: 0x7f070087
			public const int Theme_AppCompat_Base_CompactMenu = 2131165319;
			
			// aapt resource value: 0x7f070088
			public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131165320;
			
			// aapt resource value: 0x7f070080
			public const int Theme_AppCompat_CompactMenu = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int Theme_AppCompat_CompactMenu_Dialog = 2131165313;
			
			// aapt resource value: 0x7f07007e
			public const int Theme_AppCompat_DialogWhenLarge = 2131165310;
			
			// aapt resource value: 0x7f07007c
			public const int Theme_AppCompat_Light = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public const int Theme_AppCompat_Light_DarkActionBar = 2131165309;
			
			// aapt resource value: 0x7f07007f
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131165311;
			
			// aapt resource value: 0x7f070082
			public const int Theme_Base = 2131165314;
			
			// aapt resource value: 0x7f070084
			public const int Theme_Base_AppCompat = 2131165316;
			
			// aapt resource value: 0x7f07008b
			public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131165323;
			
			// aapt resource value: 0x7f07008c
			public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131165324;
			
			// aapt resource value: 0x7f070089
			public const int Theme_Base_AppCompat_DialogWhenLarge = 2131165321;
			
			// aapt resource value: 0x7f07008d
			public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131165325;
			
			// aapt resource value: 0x7f070085
			public const int Theme_Base_AppCompat_Light = 2131165317;
			
			// aapt resource value: 0x7f070086
			public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131165318;
			
			// aapt resource value: 0x7f07008a
			public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131165322;
			
			// aapt resource value: 0x7f07008e
			public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131165326;
			
			// aapt resource value: 0x7f070083
			public const int Theme_Base_Light = 2131165315;
			
			// aapt resource value: 0x7f07008f
			public const int Theme_IAPTheme = 2131165327;
			
			// aapt resource value: 0x7f070002
			public const int Theme_MediaRouter = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int Theme_MediaRouter_Light = 2131165187;
			
			// aapt resource value: 0x7f070092
			public const int WalletFragmentDefaultButtonTextAppearance = 2131165330;
			
			// aapt resource value: 0x7f070091
			public const int WalletFragmentDefaultDetailsHeaderTextAppearance = 2131165329;
			
			// aapt resource value: 0x7f070090
			public const int WalletFragmentDefaultDetailsTextAppearance = 2131165328;
			
			// aapt resource value: 0x7f070093
			public const int WalletFragmentDefaultStyle = 2131165331;
			
			// aapt resource value: 0x7f070004
			public const int Widget_AppCompat_ActionBar = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int Widget_AppCompat_ActionBar_Solid = 2131165190;
			
			// aapt resource value: 0x7f070015
			public const int Widget_AppCompat_ActionBar_TabBar = 2131165205;
			
			// aapt resource value: 0x7f07001b
			public const int Widget_AppCompat_ActionBar_TabText = 2131165211;
			
			// aapt resource value: 0x7f070018
			public const int Widget_AppCompat_ActionBar_TabView = 2131165208;
			
			// aapt resource value: 0x7f07000f
			public const int Widget_AppCompat_ActionButton = 2131165199;
			
			// aapt resource value: 0x7f070011
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131165201;
			
			// aapt resource value: 0x7f070013
			public const int Widget_AppCompat_ActionButton_Overflow = 2131165203;
			
			// aapt resource value: 0x7f07001f
			public const int Widget_AppCompat_ActionMode = 2131165215;
			
			// aapt resource value: 0x7f07003c
			public const int Widget_AppCompat_ActivityChooserView = 2131165244;
			
			// aapt resource value: 0x7f07003a
			public const int Widget_AppCompat_AutoCompleteTextView = 2131165242;
			
			// aapt resource value: 0x7f07003e
			public const int Widget_AppCompat_Base_ActionBar = 2131165246;
			
			// aapt resource value: 0x7f070040
			public const int Widget_AppCompat_Base_ActionBar_Solid = 2131165248;
			
			// aapt resource value: 0x7f070049
			public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131165257;
			
			// aapt resource value: 0x7f07004f
			public const int Widget_AppCompat_Base_ActionBar_TabText = 2131165263;
			
			// aapt resource value: 0x7f07004c
			public const int Widget_AppCompat_Base_ActionBar_TabView = 2131165260;
			
			// aapt resource value: 0x7f070043
			public const int Widget_AppCompat_Base_ActionButton = 2131165251;
			
			// aapt resource value: 0x7f070045
			public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131165253;
			
			// aapt resource value: 0x7f070047
			public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131165255;
			
			// aapt resource value: 0x7f070052
			public const int Widget_AppCompat_Base_ActionMode = 2131165266;
			
			// aapt resource value: 0x7f070079
			public const int Widget_AppCompat_Base_ActivityChooserView = 2131165305;
			
			// aapt resource value: 0x7f070077
			public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131165303;
			
			// aapt resource value: 0x7f070061
			public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131165281;
			
			// aapt resource value: 0x7f070069
			public const int Widget_AppCompat_Base_ListPopupWindow = 2131165289;
			
			// aapt resource value: 0x7f070063
			public const int Widget_AppCompat_Base_ListView_DropDown = 2131165283;
			
			// aapt resource value: 0x7f070068
			public const int Widget_AppCompat_Base_ListView_Menu = 2131165288;
			
			// aapt resource value: 0x7f07006b
			public const int Widget_AppCompat_Base_PopupMenu = 2131165291;
			
			// aapt resource value: 0x7f07005e
			public const int Widget_AppCompat_Base_ProgressBar = 2131165278;
			
			// aapt resource value: 0x7f07005d
			public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131165277;
			
			// aapt resource value: 0x7f07005f
			public const int Widget_AppCompat_Base_Spinner = 2131165279;
			
			// aapt resource value: 0x7f070028
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131165224;
			
			// aapt resource value: 0x7f070005
			public const int Widget_AppCompat_Light_ActionBar = 2131165189;
			
			// aapt resource value: 0x7f070007
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131165192;
			
			// aapt resource value: 0x7f070016
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131165207;
			
			// aapt resource value: 0x7f07001c
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131165213;
			
			// aapt resource value: 0x7f070019
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131165209;
			
			// aapt resource value: 0x7f07001a
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131165210;
			
			// aapt resource value: 0x7f070010
			public const int Widget_AppCompat_Light_ActionButton = 2131165200;
			
			// aapt resource value: 0x7f070012
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131165202;
			
			// aapt resource value: 0x7f070014
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131165204;
			
			// aapt resource value: 0x7f070020
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131165216;
			
			// aapt resource value: 0x7f07003d
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131165245;
			
			// aapt resource value: 0x7f07003b
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131165243;
			
			// aapt resource value: 0x7f07003f
			public const int Widget_AppCompat_Light_Base_ActionBar = 2131165247;
			
			// aapt resource value: 0x7f070041
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131165250;
			
			// aapt resource value: 0x7f07004a
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131165259;
			
			// aapt resource value: 0x7f070050
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131165265;
			
			// aapt resource value: 0x7f07004d
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131165262;
			
			// aapt resource value: 0x7f070044
			public const int Widget_AppCompat_Light_Base_ActionButton = 2131165252;
			
			// aapt resource value: 0x7f070046
			public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131165254;
			
			// aapt resource value: 0x7f070048
			public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131165256;
			
			// aapt resource value: 0x7f070053
			public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131165267;
			
			// aapt resource value: 0x7f07007a
			public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131165306;
			
			// aapt resource value: 0x7f070078
			public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131165304;
			
			// aapt resource value: 0x7f070062
			public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131165282;
			
			// aapt resource value: 0x7f07006a
			public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131165290;
			
			// aapt resource value: 0x7f070064
			public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131165284;
			
			// aapt resource value: 0x7f07006c
			public const int Widget_AppCompat_Light_Base_PopupMenu = 2131165292;
			
			// aapt resource value: 0x7f070060
			public const int Widget_AppCompat_Light_Base_Spinner = 2131165280;
			
			// aapt resource value: 0x7f070029
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131165225;
			
			// aapt resource value: 0x7f07002e
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131165230;
			
			// aapt resource value: 0x7f07002b
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131165227;
			
			// aapt resource value: 0x7f070030
			public const int Widget_AppCompat_Light_PopupMenu = 2131165232;
			
			// aapt resource value: 0x7f070027
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131165223;
			
			// aapt resource value: 0x7f07002d
			public const int Widget_AppCompat_ListPopupWindow = 2131165229;
			
			// aapt resource value: 0x7f07002a
			public const int Widget_AppCompat_ListView_DropDown = 2131165226;
			
			// aapt resource value: 0x7f070031
			public const int Widget_AppCompat_ListView_Menu = 2131165233;
			
			// aapt resource value: 0x7f07002f
			public const int Widget_AppCompat_PopupMenu = 2131165231;
			
			// aapt resource value: 0x7f07000e
			public const int Widget_AppCompat_ProgressBar = 2131165198;
			
			// aapt resource value: 0x7f07000d
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131165197;
			
			// aapt resource value: 0x7f070026
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131165222;
			
			// aapt resource value: 0x7f070001
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int Widget_MediaRouter_MediaRouteButton = 2131165184;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] ActionBar = new int[] {
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026,
					2130772027,
					2130772028};
			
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
			
			public static int[] ActionBarLayout = new int[] {
					16842931};
			
			// aapt resource value: 0
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			public static int[] ActionBarWindow = new int[] {
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			public static int[] ActionMenuItemView = new int[] {
					16843071};
			
			public static int[] ActionMenuView;
			
			// aapt resource value: 0
			public const int ActionBarWindow_windowActionBar = 0;
			
			// aapt resource value: 1
			public const int ActionBarWindow_windowActionBarOverlay = 1;
			
			// aapt resource value: 6
			public const int ActionBarWindow_windowFixedHeightMajor = 6;
			
			// aapt resource value: 4
			public const int ActionBarWindow_windowFixedHeightMinor = 4;
			
			// aapt resource value: 3
			public const int ActionBarWindow_windowFixedWidthMajor = 3;
			
			// aapt resource value: 5
			public const int ActionBarWindow_windowFixedWidthMinor = 5;
			
			// aapt resource value: 2
			public const int ActionBarWindow_windowSplitActionBar = 2;
			
			// aapt resource value: 0
			public const int ActionMenuItemView_android_minWidth = 0;
			
			public static int[] ActionMode = new int[] {
					2130772011,
					2130772015,
					2130772016,
					2130772020,
					2130772022};
			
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
			
			public static int[] ActivityChooserView = new int[] {
					2130772079,
					2130772080};
			
			// aapt resource value: 1
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			// aapt resource value: 0
			public const int ActivityChooserView_initialActivityCount = 0;
			
			public static int[] AdsAttrs = new int[] {
					2130772083,
					2130772084,
					2130772085};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			public static int[] CompatTextView = new int[] {
					2130772082};
			
			// aapt resource value: 0
			public const int CompatTextView_textAllCaps = 0;
			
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
			
			public static int[] WalletFragmentOptions = new int[] {
					2130772100,
					2130772101,
					2130772102,
					2130772103};
			
			public static int[] View = new int[] {
					16842970,
					2130772029,
					2130772030};
			
			// aapt resource value: 2
			public const int View_paddingEnd = 2;
			
			// aapt resource value: 1
			public const int View_paddingStart = 1;
			
			// aapt resource value: 1
			public const int WalletFragmentOptions_environment = 1;
			
			// aapt resource value: 3
			public const int WalletFragmentOptions_fragmentMode = 3;
			
			// aapt resource value: 2
			public const int WalletFragmentOptions_fragmentStyle = 2;
			
			// aapt resource value: 0
			public const int WalletFragmentOptions_theme = 0;
			
			public static int[] WalletFragmentStyle = new int[] {
					2130772104,
					2130772105,
					2130772106,
					2130772107,
					2130772108,
					2130772109,
					2130772110,
					2130772111,
					2130772112,
					2130772113,
					2130772114};
			
			// aapt resource value: 3
			public const int WalletFragmentStyle_buyButtonAppearance = 3;
			
			// aapt resource value: 0
			public const int WalletFragmentStyle_buyButtonHeight = 0;
			
			// aapt resource value: 2
			public const int WalletFragmentStyle_buyButtonText = 2;
			
			// aapt resource value: 1
			public const int WalletFragmentStyle_buyButtonWidth = 1;
			
			// aapt resource value: 6
			public const int WalletFragmentStyle_maskedWalletDetailsBackground = 6;
			
			// aapt resource value: 8
			public const int WalletFragmentStyle_maskedWalletDetailsButtonBackground = 8;
			
			// aapt resource value: 7
			public const int WalletFragmentStyle_maskedWalletDetailsButtonTextAppearance = 7;
			
			// aapt resource value: 5
			public const int WalletFragmentStyle_maskedWalletDetailsHeaderTextAppearance = 5;
			
			// aapt resource value: 10
			public const int WalletFragmentStyle_maskedWalletDetailsLogoImageType = 10;
			
			// aapt resource value: 9
			public const int WalletFragmentStyle_maskedWalletDetailsLogoTextColor = 9;
			
			// aapt resource value: 4
			public const int WalletFragmentStyle_maskedWalletDetailsTextAppearance = 4;
			
			public static int[] MapAttrs = new int[] {
					2130772086,
					2130772087,
					2130772088,
					2130772089,
					2130772090,
					2130772091,
					2130772092,
					2130772093,
					2130772094,
					2130772095,
					2130772096,
					2130772097,
					2130772098,
					2130772099};
			
			public static int[] LinearLayoutICS = new int[] {
					2130772019,
					2130772058,
					2130772059};
			
			// aapt resource value: 0
			public const int LinearLayoutICS_divider = 0;
			
			// aapt resource value: 2
			public const int LinearLayoutICS_dividerPadding = 2;
			
			// aapt resource value: 1
			public const int LinearLayoutICS_showDividers = 1;
			
			public static int[] MediaRouteButton = new int[] {
					16843071,
					16843072,
					2130771968};
			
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
			
			public static int[] MenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
			
			public static int[] MenuItem = new int[] {
					16842754,
					16842766,
					16842960,
					16843014,
					16843156,
					16843230,
					16843231,
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843375,
					2130772050,
					2130772051,
					2130772052,
					2130772053};
			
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
			
			public static int[] MenuView = new int[] {
					16842926,
					16843052,
					16843053,
					16843054,
					16843055,
					16843056,
					16843057,
					16843754};
			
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
			
			public static int[] SearchView = new int[] {
					16843039,
					16843296,
					16843364,
					2130772063,
					2130772064};
			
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
			
			public static int[] Spinner = new int[] {
					16842927,
					16843125,
					16843126,
					16843362,
					16843436,
					16843437,
					2130772054,
					2130772055,
					2130772056,
					2130772057};
			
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
			
			public static int[] Theme = new int[] {
					2130772044,
					2130772045,
					2130772046,
					2130772047,
					2130772048,
					2130772049};
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591

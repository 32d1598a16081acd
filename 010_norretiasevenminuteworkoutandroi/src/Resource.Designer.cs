#pragma warning disable 1591

namespace norretia.sevenminuteworkout.android {
    
    
    /// <summary>
    ///  Wrapper for resource values
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        public static void UpdateIdValues() {
            global::AndroidHUD.Resource.Attribute.barColor = 2130772093;
            global::AndroidHUD.Resource.Attribute.barLength = 2130772101;
            global::AndroidHUD.Resource.Attribute.barWidth = 2130772100;
            global::AndroidHUD.Resource.Attribute.circleColor = 2130772098;
            global::AndroidHUD.Resource.Attribute.delayMillis = 2130772097;
            global::AndroidHUD.Resource.Attribute.radius = 2130772099;
            global::AndroidHUD.Resource.Attribute.rimColor = 2130772094;
            global::AndroidHUD.Resource.Attribute.rimWidth = 2130772095;
            global::AndroidHUD.Resource.Attribute.spinSpeed = 2130772096;
            global::AndroidHUD.Resource.Attribute.text = 2130772090;
            global::AndroidHUD.Resource.Attribute.textColor = 2130772091;
            global::AndroidHUD.Resource.Attribute.textSize = 2130772092;
            global::AndroidHUD.Resource.Drawable.ic_errorstatus = 2130837628;
            global::AndroidHUD.Resource.Drawable.ic_successstatus = 2130837634;
            global::AndroidHUD.Resource.Drawable.roundedbg = 2130837637;
            global::AndroidHUD.Resource.Drawable.roundedbgdark = 2130837638;
            global::AndroidHUD.Resource.Id.loadingImage = 2131034201;
            global::AndroidHUD.Resource.Id.loadingProgressBar = 2131034199;
            global::AndroidHUD.Resource.Id.loadingProgressWheel = 2131034202;
            global::AndroidHUD.Resource.Id.textViewStatus = 2131034200;
            global::AndroidHUD.Resource.Layout.loading = 2130903069;
            global::AndroidHUD.Resource.Layout.loadingimage = 2130903070;
            global::AndroidHUD.Resource.Layout.loadingprogress = 2130903071;
            global::AndroidHUD.Resource.String.library_name = 2131361831;
            global::AndroidHUD.Resource.Styleable.ProgressWheel = global::norretia.sevenminuteworkout.android.Resource.Styleable.ProgressWheel;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_barColor = 3;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_barLength = 11;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_barWidth = 10;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_circleColor = 8;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_delayMillis = 7;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_radius = 9;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_rimColor = 4;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_rimWidth = 5;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_spinSpeed = 6;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_text = 0;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_textColor = 1;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_textSize = 2;
        }
        
        /// <summary>
        ///  Animation resource definitions
        /// </summary>
        public class Animation {
            
            public const int abc_fade_in = 2130968576;
            
            public const int abc_fade_out = 2130968577;
            
            public const int abc_slide_in_bottom = 2130968578;
            
            public const int abc_slide_in_top = 2130968579;
            
            public const int abc_slide_out_bottom = 2130968580;
            
            public const int abc_slide_out_top = 2130968581;
            
            public const int circle_animation = 2130968583;
            
            public const int pulse = 2130968582;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        /// <summary>
        ///  Attribute resource definitions
        /// </summary>
        public class Attribute {
            
            public const int actionBarDivider = 2130771979;
            
            public const int actionBarItemBackground = 2130771980;
            
            public const int actionBarSize = 2130771978;
            
            public const int actionBarSplitStyle = 2130771976;
            
            public const int actionBarStyle = 2130771975;
            
            public const int actionBarTabBarStyle = 2130771972;
            
            public const int actionBarTabStyle = 2130771971;
            
            public const int actionBarTabTextStyle = 2130771973;
            
            public const int actionBarWidgetTheme = 2130771977;
            
            public const int actionButtonStyle = 2130771986;
            
            public const int actionDropDownStyle = 2130772035;
            
            public const int actionLayout = 2130772042;
            
            public const int actionMenuTextAppearance = 2130771981;
            
            public const int actionMenuTextColor = 2130771982;
            
            public const int actionModeBackground = 2130772024;
            
            public const int actionModeCloseButtonStyle = 2130772023;
            
            public const int actionModeCloseDrawable = 2130772026;
            
            public const int actionModeCopyDrawable = 2130772028;
            
            public const int actionModeCutDrawable = 2130772027;
            
            public const int actionModeFindDrawable = 2130772032;
            
            public const int actionModePasteDrawable = 2130772029;
            
            public const int actionModePopupWindowStyle = 2130772034;
            
            public const int actionModeSelectAllDrawable = 2130772030;
            
            public const int actionModeShareDrawable = 2130772031;
            
            public const int actionModeSplitBackground = 2130772025;
            
            public const int actionModeStyle = 2130772022;
            
            public const int actionModeWebSearchDrawable = 2130772033;
            
            public const int actionOverflowButtonStyle = 2130771974;
            
            public const int actionProviderClass = 2130772044;
            
            public const int actionViewClass = 2130772043;
            
            public const int activityChooserViewStyle = 2130772072;
            
            public const int adSize = 2130772074;
            
            public const int adUnitId = 2130772075;
            
            public const int background = 2130772011;
            
            public const int backgroundSplit = 2130772013;
            
            public const int backgroundStacked = 2130772012;
            
            public const int barColor = 2130772093;
            
            public const int barLength = 2130772101;
            
            public const int barWidth = 2130772100;
            
            public const int buttonBarButtonStyle = 2130771988;
            
            public const int buttonBarStyle = 2130771987;
            
            public const int cameraBearing = 2130772077;
            
            public const int cameraTargetLat = 2130772078;
            
            public const int cameraTargetLng = 2130772079;
            
            public const int cameraTilt = 2130772080;
            
            public const int cameraZoom = 2130772081;
            
            public const int circleColor = 2130772098;
            
            public const int customNavigationLayout = 2130772014;
            
            public const int delayMillis = 2130772097;
            
            public const int disableChildrenWhenDisabled = 2130772048;
            
            public const int displayOptions = 2130772004;
            
            public const int divider = 2130772010;
            
            public const int dividerHorizontal = 2130771991;
            
            public const int dividerPadding = 2130772050;
            
            public const int dividerVertical = 2130771990;
            
            public const int dropDownListViewStyle = 2130771997;
            
            public const int dropdownListPreferredItemHeight = 2130772036;
            
            public const int expandActivityOverflowButtonDrawable = 2130772071;
            
            public const int height = 2130772002;
            
            public const int homeAsUpIndicator = 2130771983;
            
            public const int homeLayout = 2130772015;
            
            public const int icon = 2130772008;
            
            public const int iconifiedByDefault = 2130772054;
            
            public const int indeterminateProgressStyle = 2130772017;
            
            public const int initialActivityCount = 2130772070;
            
            public const int isLightTheme = 2130772053;
            
            public const int itemPadding = 2130772019;
            
            public const int listChoiceBackgroundIndicator = 2130772040;
            
            public const int listPopupWindowStyle = 2130771998;
            
            public const int listPreferredItemHeight = 2130771992;
            
            public const int listPreferredItemHeightLarge = 2130771994;
            
            public const int listPreferredItemHeightSmall = 2130771993;
            
            public const int listPreferredItemPaddingLeft = 2130771995;
            
            public const int listPreferredItemPaddingRight = 2130771996;
            
            public const int logo = 2130772009;
            
            public const int mapType = 2130772076;
            
            public const int navigationMode = 2130772003;
            
            public const int paddingEnd = 2130772021;
            
            public const int paddingStart = 2130772020;
            
            public const int panelMenuListTheme = 2130772039;
            
            public const int panelMenuListWidth = 2130772038;
            
            public const int popupMenuStyle = 2130772037;
            
            public const int popupPromptView = 2130772047;
            
            public const int progressBarPadding = 2130772018;
            
            public const int progressBarStyle = 2130772016;
            
            public const int prompt = 2130772045;
            
            public const int queryHint = 2130772055;
            
            public const int radius = 2130772099;
            
            public const int rimColor = 2130772094;
            
            public const int rimWidth = 2130772095;
            
            public const int searchDropdownBackground = 2130772056;
            
            public const int searchResultListItemHeight = 2130772065;
            
            public const int searchViewAutoCompleteTextView = 2130772069;
            
            public const int searchViewCloseIcon = 2130772057;
            
            public const int searchViewEditQuery = 2130772061;
            
            public const int searchViewEditQueryBackground = 2130772062;
            
            public const int searchViewGoIcon = 2130772058;
            
            public const int searchViewSearchIcon = 2130772059;
            
            public const int searchViewTextField = 2130772063;
            
            public const int searchViewTextFieldRight = 2130772064;
            
            public const int searchViewVoiceIcon = 2130772060;
            
            public const int selectableItemBackground = 2130771989;
            
            public const int showAsAction = 2130772041;
            
            public const int showDividers = 2130772049;
            
            public const int spinSpeed = 2130772096;
            
            public const int spinnerDropDownItemStyle = 2130772052;
            
            public const int spinnerMode = 2130772046;
            
            public const int spinnerStyle = 2130772051;
            
            public const int subtitle = 2130772005;
            
            public const int subtitleTextStyle = 2130772007;
            
            public const int text = 2130772090;
            
            public const int textAllCaps = 2130772073;
            
            public const int textAppearanceLargePopupMenu = 2130771984;
            
            public const int textAppearanceListItem = 2130771999;
            
            public const int textAppearanceListItemSmall = 2130772000;
            
            public const int textAppearanceSearchResultSubtitle = 2130772067;
            
            public const int textAppearanceSearchResultTitle = 2130772066;
            
            public const int textAppearanceSmallPopupMenu = 2130771985;
            
            public const int textColor = 2130772091;
            
            public const int textColorSearchUrl = 2130772068;
            
            public const int textSize = 2130772092;
            
            public const int title = 2130772001;
            
            public const int titleTextStyle = 2130772006;
            
            public const int uiCompass = 2130772082;
            
            public const int uiRotateGestures = 2130772083;
            
            public const int uiScrollGestures = 2130772084;
            
            public const int uiTiltGestures = 2130772085;
            
            public const int uiZoomControls = 2130772086;
            
            public const int uiZoomGestures = 2130772087;
            
            public const int useViewLifecycle = 2130772088;
            
            public const int windowActionBar = 2130771968;
            
            public const int windowActionBarOverlay = 2130771969;
            
            public const int windowSplitActionBar = 2130771970;
            
            public const int zOrderOnTop = 2130772089;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        /// <summary>
        ///  Boolean resource definitions
        /// </summary>
        public class Boolean {
            
            public const int abc_action_bar_embed_tabs_pre_jb = 2131099648;
            
            public const int abc_action_bar_expanded_action_views_exclusive = 2131099649;
            
            public const int abc_config_actionMenuItemAllCaps = 2131099653;
            
            public const int abc_config_allowActionMenuItemTextWithIcon = 2131099652;
            
            public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131099651;
            
            public const int abc_split_action_bar_is_narrow = 2131099650;
            
            public const int ga_autoActivityTracking = 2131099654;
            
            public const int ga_debug = 2131099655;
            
            public const int ga_reportUncaughtExceptions = 2131099656;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
        
        /// <summary>
        ///  Color resource definitions
        /// </summary>
        public class Color {
            
            public const int abc_search_url_text_holo = 2131165203;
            
            public const int abc_search_url_text_normal = 2131165184;
            
            public const int abc_search_url_text_pressed = 2131165186;
            
            public const int abc_search_url_text_selected = 2131165185;
            
            public const int accent_color = 2131165197;
            
            public const int accent_dark_color = 2131165198;
            
            public const int common_action_bar_splitter = 2131165196;
            
            public const int common_signin_btn_dark_text_default = 2131165187;
            
            public const int common_signin_btn_dark_text_disabled = 2131165189;
            
            public const int common_signin_btn_dark_text_focused = 2131165190;
            
            public const int common_signin_btn_dark_text_pressed = 2131165188;
            
            public const int common_signin_btn_default_background = 2131165195;
            
            public const int common_signin_btn_light_text_default = 2131165191;
            
            public const int common_signin_btn_light_text_disabled = 2131165193;
            
            public const int common_signin_btn_light_text_focused = 2131165194;
            
            public const int common_signin_btn_light_text_pressed = 2131165192;
            
            public const int common_signin_btn_text_dark = 2131165204;
            
            public const int common_signin_btn_text_light = 2131165205;
            
            public const int gray_color = 2131165199;
            
            public const int gray_dark_color = 2131165200;
            
            public const int light_color = 2131165201;
            
            public const int transparent = 2131165202;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        /// <summary>
        ///  Dimension resource definitions
        /// </summary>
        public class Dimension {
            
            public const int abc_action_bar_default_height = 2131230722;
            
            public const int abc_action_bar_icon_vertical_padding = 2131230723;
            
            public const int abc_action_bar_stacked_max_height = 2131230729;
            
            public const int abc_action_bar_stacked_tab_max_width = 2131230721;
            
            public const int abc_action_bar_subtitle_bottom_margin = 2131230727;
            
            public const int abc_action_bar_subtitle_text_size = 2131230725;
            
            public const int abc_action_bar_subtitle_top_margin = 2131230726;
            
            public const int abc_action_bar_title_text_size = 2131230724;
            
            public const int abc_action_button_min_width = 2131230728;
            
            public const int abc_config_prefDialogWidth = 2131230720;
            
            public const int abc_dropdownitem_icon_width = 2131230735;
            
            public const int abc_dropdownitem_text_padding_left = 2131230733;
            
            public const int abc_dropdownitem_text_padding_right = 2131230734;
            
            public const int abc_panel_menu_list_width = 2131230730;
            
            public const int abc_search_view_preferred_width = 2131230732;
            
            public const int abc_search_view_text_min_width = 2131230731;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        /// <summary>
        ///  Drawable resource definitions
        /// </summary>
        public class Drawable {
            
            public const int Icon = 2130837649;
            
            public const int StatusCircle = 2130837650;
            
            public const int StatusCircleRed = 2130837651;
            
            public const int abc_ab_bottom_solid_dark_holo = 2130837504;
            
            public const int abc_ab_bottom_solid_light_holo = 2130837505;
            
            public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
            
            public const int abc_ab_bottom_transparent_light_holo = 2130837507;
            
            public const int abc_ab_share_pack_holo_dark = 2130837508;
            
            public const int abc_ab_share_pack_holo_light = 2130837509;
            
            public const int abc_ab_solid_dark_holo = 2130837510;
            
            public const int abc_ab_solid_light_holo = 2130837511;
            
            public const int abc_ab_stacked_solid_dark_holo = 2130837512;
            
            public const int abc_ab_stacked_solid_light_holo = 2130837513;
            
            public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
            
            public const int abc_ab_stacked_transparent_light_holo = 2130837515;
            
            public const int abc_ab_transparent_dark_holo = 2130837516;
            
            public const int abc_ab_transparent_light_holo = 2130837517;
            
            public const int abc_cab_background_bottom_holo_dark = 2130837518;
            
            public const int abc_cab_background_bottom_holo_light = 2130837519;
            
            public const int abc_cab_background_top_holo_dark = 2130837520;
            
            public const int abc_cab_background_top_holo_light = 2130837521;
            
            public const int abc_ic_ab_back_holo_dark = 2130837522;
            
            public const int abc_ic_ab_back_holo_light = 2130837523;
            
            public const int abc_ic_cab_done_holo_dark = 2130837524;
            
            public const int abc_ic_cab_done_holo_light = 2130837525;
            
            public const int abc_ic_clear = 2130837526;
            
            public const int abc_ic_clear_disabled = 2130837527;
            
            public const int abc_ic_clear_holo_light = 2130837528;
            
            public const int abc_ic_clear_normal = 2130837529;
            
            public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
            
            public const int abc_ic_clear_search_api_holo_light = 2130837531;
            
            public const int abc_ic_commit_search_api_holo_dark = 2130837532;
            
            public const int abc_ic_commit_search_api_holo_light = 2130837533;
            
            public const int abc_ic_go = 2130837534;
            
            public const int abc_ic_go_search_api_holo_light = 2130837535;
            
            public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
            
            public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
            
            public const int abc_ic_menu_share_holo_dark = 2130837538;
            
            public const int abc_ic_menu_share_holo_light = 2130837539;
            
            public const int abc_ic_search = 2130837540;
            
            public const int abc_ic_search_api_holo_light = 2130837541;
            
            public const int abc_ic_voice_search = 2130837542;
            
            public const int abc_ic_voice_search_api_holo_light = 2130837543;
            
            public const int abc_item_background_holo_dark = 2130837544;
            
            public const int abc_item_background_holo_light = 2130837545;
            
            public const int abc_list_divider_holo_dark = 2130837546;
            
            public const int abc_list_divider_holo_light = 2130837547;
            
            public const int abc_list_focused_holo = 2130837548;
            
            public const int abc_list_longpressed_holo = 2130837549;
            
            public const int abc_list_pressed_holo_dark = 2130837550;
            
            public const int abc_list_pressed_holo_light = 2130837551;
            
            public const int abc_list_selector_background_transition_holo_dark = 2130837552;
            
            public const int abc_list_selector_background_transition_holo_light = 2130837553;
            
            public const int abc_list_selector_disabled_holo_dark = 2130837554;
            
            public const int abc_list_selector_disabled_holo_light = 2130837555;
            
            public const int abc_list_selector_holo_dark = 2130837556;
            
            public const int abc_list_selector_holo_light = 2130837557;
            
            public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
            
            public const int abc_menu_dropdown_panel_holo_light = 2130837559;
            
            public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
            
            public const int abc_menu_hardkey_panel_holo_light = 2130837561;
            
            public const int abc_search_dropdown_dark = 2130837562;
            
            public const int abc_search_dropdown_light = 2130837563;
            
            public const int abc_spinner_ab_default_holo_dark = 2130837564;
            
            public const int abc_spinner_ab_default_holo_light = 2130837565;
            
            public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
            
            public const int abc_spinner_ab_disabled_holo_light = 2130837567;
            
            public const int abc_spinner_ab_focused_holo_dark = 2130837568;
            
            public const int abc_spinner_ab_focused_holo_light = 2130837569;
            
            public const int abc_spinner_ab_holo_dark = 2130837570;
            
            public const int abc_spinner_ab_holo_light = 2130837571;
            
            public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
            
            public const int abc_spinner_ab_pressed_holo_light = 2130837573;
            
            public const int abc_tab_indicator_ab_holo = 2130837574;
            
            public const int abc_tab_selected_focused_holo = 2130837575;
            
            public const int abc_tab_selected_holo = 2130837576;
            
            public const int abc_tab_selected_pressed_holo = 2130837577;
            
            public const int abc_tab_unselected_pressed_holo = 2130837578;
            
            public const int abc_textfield_search_default_holo_dark = 2130837579;
            
            public const int abc_textfield_search_default_holo_light = 2130837580;
            
            public const int abc_textfield_search_right_default_holo_dark = 2130837581;
            
            public const int abc_textfield_search_right_default_holo_light = 2130837582;
            
            public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
            
            public const int abc_textfield_search_right_selected_holo_light = 2130837584;
            
            public const int abc_textfield_search_selected_holo_dark = 2130837585;
            
            public const int abc_textfield_search_selected_holo_light = 2130837586;
            
            public const int abc_textfield_searchview_holo_dark = 2130837587;
            
            public const int abc_textfield_searchview_holo_light = 2130837588;
            
            public const int abc_textfield_searchview_right_holo_dark = 2130837589;
            
            public const int abc_textfield_searchview_right_holo_light = 2130837590;
            
            public const int btn_accent = 2130837591;
            
            public const int btn_check_holo_light = 2130837592;
            
            public const int btn_check_off_disabled_focused_holo_light = 2130837593;
            
            public const int btn_check_off_disabled_holo_light = 2130837594;
            
            public const int btn_check_off_focused_holo_light = 2130837595;
            
            public const int btn_check_off_holo_light = 2130837596;
            
            public const int btn_check_off_pressed_holo_light = 2130837597;
            
            public const int btn_check_on_disabled_focused_holo_light = 2130837598;
            
            public const int btn_check_on_disabled_holo_light = 2130837599;
            
            public const int btn_check_on_focused_holo_light = 2130837600;
            
            public const int btn_check_on_holo_light = 2130837601;
            
            public const int btn_check_on_pressed_holo_light = 2130837602;
            
            public const int btn_secondary = 2130837603;
            
            public const int common_signin_btn_icon_dark = 2130837604;
            
            public const int common_signin_btn_icon_disabled_dark = 2130837605;
            
            public const int common_signin_btn_icon_disabled_focus_dark = 2130837606;
            
            public const int common_signin_btn_icon_disabled_focus_light = 2130837607;
            
            public const int common_signin_btn_icon_disabled_light = 2130837608;
            
            public const int common_signin_btn_icon_focus_dark = 2130837609;
            
            public const int common_signin_btn_icon_focus_light = 2130837610;
            
            public const int common_signin_btn_icon_light = 2130837611;
            
            public const int common_signin_btn_icon_normal_dark = 2130837612;
            
            public const int common_signin_btn_icon_normal_light = 2130837613;
            
            public const int common_signin_btn_icon_pressed_dark = 2130837614;
            
            public const int common_signin_btn_icon_pressed_light = 2130837615;
            
            public const int common_signin_btn_text_dark = 2130837616;
            
            public const int common_signin_btn_text_disabled_dark = 2130837617;
            
            public const int common_signin_btn_text_disabled_focus_dark = 2130837618;
            
            public const int common_signin_btn_text_disabled_focus_light = 2130837619;
            
            public const int common_signin_btn_text_disabled_light = 2130837620;
            
            public const int common_signin_btn_text_focus_dark = 2130837621;
            
            public const int common_signin_btn_text_focus_light = 2130837622;
            
            public const int common_signin_btn_text_light = 2130837623;
            
            public const int common_signin_btn_text_normal_dark = 2130837624;
            
            public const int common_signin_btn_text_normal_light = 2130837625;
            
            public const int common_signin_btn_text_pressed_dark = 2130837626;
            
            public const int common_signin_btn_text_pressed_light = 2130837627;
            
            public const int exercise_done = 2130837652;
            
            public const int exercise_to_go = 2130837653;
            
            public const int ic_errorstatus = 2130837628;
            
            public const int ic_launcher = 2130837629;
            
            public const int ic_plusone_medium_off_client = 2130837630;
            
            public const int ic_plusone_small_off_client = 2130837631;
            
            public const int ic_plusone_standard_off_client = 2130837632;
            
            public const int ic_plusone_tall_off_client = 2130837633;
            
            public const int ic_successstatus = 2130837634;
            
            public const int round_accent = 2130837635;
            
            public const int round_gray = 2130837636;
            
            public const int roundedbg = 2130837637;
            
            public const int roundedbgdark = 2130837638;
            
            public const int scrubber_control_disabled_holo = 2130837639;
            
            public const int scrubber_control_focused_holo = 2130837640;
            
            public const int scrubber_control_normal_holo = 2130837641;
            
            public const int scrubber_control_pressed_holo = 2130837642;
            
            public const int scrubber_control_selector_holo_light = 2130837643;
            
            public const int scrubber_primary_holo = 2130837644;
            
            public const int scrubber_progress_horizontal_holo_light = 2130837645;
            
            public const int scrubber_secondary_holo = 2130837646;
            
            public const int scrubber_track_holo_light = 2130837647;
            
            public const int selectable = 2130837648;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        /// <summary>
        ///  Resource Identifiers
        /// </summary>
        public class Id {
            
            public const int ContinueButton = 2131034187;
            
            public const int InstructionsButton = 2131034205;
            
            public const int PauseButton = 2131034222;
            
            public const int ProgressLayout = 2131034203;
            
            public const int ProgressLayout1 = 2131034225;
            
            public const int ProgressLayout2 = 2131034226;
            
            public const int RemindButton = 2131034186;
            
            public const int SettingsButton = 2131034206;
            
            public const int ShowInstructionsButton = 2131034227;
            
            public const int StartButton = 2131034204;
            
            public const int StartWorkoutButton = 2131034228;
            
            public const int action_bar = 2131034141;
            
            public const int action_bar_activity_content = 2131034133;
            
            public const int action_bar_container = 2131034140;
            
            public const int action_bar_overlay_layout = 2131034144;
            
            public const int action_bar_root = 2131034139;
            
            public const int action_bar_subtitle = 2131034148;
            
            public const int action_bar_title = 2131034147;
            
            public const int action_context_bar = 2131034142;
            
            public const int action_menu_divider = 2131034134;
            
            public const int action_menu_presenter = 2131034135;
            
            public const int action_mode_bar = 2131034162;
            
            public const int action_mode_bar_stub = 2131034161;
            
            public const int action_mode_close_button = 2131034149;
            
            public const int activity_chooser_view_content = 2131034150;
            
            public const int adView = 2131034229;
            
            public const int always = 2131034123;
            
            public const int appirater_cancel_button = 2131034184;
            
            public const int appirater_decline_button = 2131034230;
            
            public const int appirater_message = 2131034231;
            
            public const int appirater_message_area = 2131034181;
            
            public const int appirater_rate_button = 2131034182;
            
            public const int appirater_rate_later_button = 2131034183;
            
            public const int ball = 2131034208;
            
            public const int beginning = 2131034129;
            
            public const int buyButton = 2131034232;
            
            public const int buy_premium_button = 2131034220;
            
            public const int checkbox = 2131034158;
            
            public const int collapseActionView = 2131034125;
            
            public const int countdown_timer = 2131034233;
            
            public const int default_activity_button = 2131034153;
            
            public const int details_layout = 2131034234;
            
            public const int dialog = 2131034126;
            
            public const int disableHome = 2131034120;
            
            public const int dropdown = 2131034127;
            
            public const int edit_query = 2131034169;
            
            public const int end = 2131034131;
            
            public const int exerciseDurationTextView = 2131034235;
            
            public const int exerciseSlider = 2131034236;
            
            public const int exercise_duration = 2131034213;
            
            public const int exercise_duration_slider = 2131034214;
            
            public const int exercise_number = 2131034237;
            
            public const int exercise_title = 2131034238;
            
            public const int expand_activities_button = 2131034151;
            
            public const int expanded_menu = 2131034157;
            
            public const int fontImageView = 2131034239;
            
            public const int frameLayout1 = 2131034194;
            
            public const int frameLayout2 = 2131034209;
            
            public const int home = 2131034132;
            
            public const int homeAsUp = 2131034117;
            
            public const int hybrid = 2131034138;
            
            public const int icon = 2131034155;
            
            public const int ifRoom = 2131034122;
            
            public const int image = 2131034152;
            
            public const int imageView1 = 2131034195;
            
            public const int innerControls = 2131034240;
            
            public const int instruction_rows = 2131034198;
            
            public const int instruction_video = 2131034241;
            
            public const int later_button = 2131034242;
            
            public const int left_icon = 2131034164;
            
            public const int linearLayout1 = 2131034185;
            
            public const int linearLayout2 = 2131034188;
            
            public const int linearLayout3 = 2131034211;
            
            public const int listMode = 2131034113;
            
            public const int list_item = 2131034154;
            
            public const int loadingImage = 2131034201;
            
            public const int loadingProgressBar = 2131034199;
            
            public const int loadingProgressWheel = 2131034202;
            
            public const int locking_view = 2131034218;
            
            public const int mainad = 2131034207;
            
            public const int middle = 2131034130;
            
            public const int name = 2131034243;
            
            public const int never = 2131034121;
            
            public const int nextUp = 2131034224;
            
            public const int next_button = 2131034244;
            
            public const int next_exercise_label = 2131034245;
            
            public const int none = 2131034128;
            
            public const int normal = 2131034112;
            
            public const int number = 2131034196;
            
            public const int premiumHostLayout = 2131034246;
            
            public const int progressImage = 2131034247;
            
            public const int progress_circular = 2131034167;
            
            public const int progress_horizontal = 2131034168;
            
            public const int progress_indicator_left = 2131034248;
            
            public const int progress_indicator_right = 2131034249;
            
            public const int quit_button = 2131034250;
            
            public const int radio = 2131034160;
            
            public const int randomizeCheckBox = 2131034251;
            
            public const int randomizeExercises = 2131034217;
            
            public const int restDurationTextView = 2131034252;
            
            public const int restSlider = 2131034253;
            
            public const int rest_duration = 2131034215;
            
            public const int rest_duration_slider = 2131034216;
            
            public const int right_container = 2131034165;
            
            public const int right_icon = 2131034166;
            
            public const int row_background = 2131034193;
            
            public const int satellite = 2131034136;
            
            public const int search_badge = 2131034171;
            
            public const int search_bar = 2131034170;
            
            public const int search_button = 2131034172;
            
            public const int search_close_btn = 2131034177;
            
            public const int search_edit_frame = 2131034173;
            
            public const int search_go_btn = 2131034179;
            
            public const int search_mag_icon = 2131034174;
            
            public const int search_plate = 2131034175;
            
            public const int search_src_text = 2131034176;
            
            public const int search_voice_btn = 2131034180;
            
            public const int settings = 2131034210;
            
            public const int shortcut = 2131034159;
            
            public const int showCustom = 2131034119;
            
            public const int showHome = 2131034116;
            
            public const int showTitle = 2131034118;
            
            public const int split_action_bar = 2131034143;
            
            public const int submit_area = 2131034178;
            
            public const int tabMode = 2131034114;
            
            public const int terrain = 2131034137;
            
            public const int text = 2131034197;
            
            public const int textView1 = 2131034191;
            
            public const int textView2 = 2131034190;
            
            public const int textView3 = 2131034212;
            
            public const int textViewStatus = 2131034200;
            
            public const int timer = 2131034223;
            
            public const int title = 2131034156;
            
            public const int title_bar = 2131034254;
            
            public const int title_container = 2131034163;
            
            public const int title_icon = 2131034189;
            
            public const int title_text = 2131034221;
            
            public const int top_action_bar = 2131034145;
            
            public const int unlock_premium_view = 2131034219;
            
            public const int up = 2131034146;
            
            public const int upperLinearLayout = 2131034255;
            
            public const int useLogo = 2131034115;
            
            public const int video_container = 2131034256;
            
            public const int webView = 2131034192;
            
            public const int withText = 2131034124;
            
            public const int workoutSuccessText = 2131034257;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        /// <summary>
        ///  Integer resource definitions
        /// </summary>
        public class Integer {
            
            public const int abc_max_action_buttons = 2131296256;
            
            public const int google_play_services_version = 2131296257;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        /// <summary>
        ///  Layout resource definitions
        /// </summary>
        public class Layout {
            
            public const int GridRow = 2130903077;
            
            public const int ProgressIndicatorItem = 2130903078;
            
            public const int VideoList = 2130903079;
            
            public const int VideoListItem = 2130903080;
            
            public const int abc_action_bar_decor = 2130903040;
            
            public const int abc_action_bar_decor_include = 2130903041;
            
            public const int abc_action_bar_decor_overlay = 2130903042;
            
            public const int abc_action_bar_home = 2130903043;
            
            public const int abc_action_bar_tab = 2130903044;
            
            public const int abc_action_bar_tabbar = 2130903045;
            
            public const int abc_action_bar_title_item = 2130903046;
            
            public const int abc_action_bar_view_list_nav_layout = 2130903047;
            
            public const int abc_action_menu_item_layout = 2130903048;
            
            public const int abc_action_menu_layout = 2130903049;
            
            public const int abc_action_mode_bar = 2130903050;
            
            public const int abc_action_mode_close_item = 2130903051;
            
            public const int abc_activity_chooser_view = 2130903052;
            
            public const int abc_activity_chooser_view_include = 2130903053;
            
            public const int abc_activity_chooser_view_list_item = 2130903054;
            
            public const int abc_expanded_menu_layout = 2130903055;
            
            public const int abc_list_menu_item_checkbox = 2130903056;
            
            public const int abc_list_menu_item_icon = 2130903057;
            
            public const int abc_list_menu_item_layout = 2130903058;
            
            public const int abc_list_menu_item_radio = 2130903059;
            
            public const int abc_popup_menu_item_layout = 2130903060;
            
            public const int abc_screen = 2130903061;
            
            public const int abc_search_dropdown_item_icons_2line = 2130903062;
            
            public const int abc_search_view = 2130903063;
            
            public const int appirater = 2130903064;
            
            public const int Finished = 2130903065;
            
            public const int InstructionDetails = 2130903066;
            
            public const int InstructionRow = 2130903067;
            
            public const int Instructions = 2130903068;
            
            public const int appirater_left = 2130903081;
            
            public const int loading = 2130903069;
            
            public const int loadingimage = 2130903070;
            
            public const int loadingprogress = 2130903071;
            
            public const int Main = 2130903072;
            
            public const int ProgressBall = 2130903073;
            
            public const int settings = 2130903074;
            
            public const int support_simple_spinner_dropdown_item = 2130903075;
            
            public const int Workout = 2130903076;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        /// <summary>
        ///  String resource definitions
        /// </summary>
        public class String {
            
            public const int APPIRATER_CANCEL_BUTTON = 2131361835;
            
            public const int APPIRATER_MESSAGE = 2131361833;
            
            public const int APPIRATER_MESSAGE_TITLE = 2131361834;
            
            public const int APPIRATER_RATE_BUTTON = 2131361836;
            
            public const int APPIRATER_RATE_LATER = 2131361837;
            
            public const int AppirateMessage = 2131361841;
            
            public const int AppirateRateButtonLabel = 2131361842;
            
            public const int AppirateTitle = 2131361843;
            
            public const int abc_action_bar_home_description = 2131361793;
            
            public const int abc_action_bar_up_description = 2131361794;
            
            public const int abc_action_menu_overflow_description = 2131361795;
            
            public const int abc_action_mode_done = 2131361792;
            
            public const int abc_activity_chooser_view_see_all = 2131361802;
            
            public const int abc_activitychooserview_choose_application = 2131361801;
            
            public const int abc_searchview_description_clear = 2131361798;
            
            public const int abc_searchview_description_query = 2131361797;
            
            public const int abc_searchview_description_search = 2131361796;
            
            public const int abc_searchview_description_submit = 2131361799;
            
            public const int abc_searchview_description_voice = 2131361800;
            
            public const int abc_shareactionprovider_share_with = 2131361804;
            
            public const int abc_shareactionprovider_share_with_application = 2131361803;
            
            public const int app_name = 2131361839;
            
            public const int auth_client_needs_enabling_title = 2131361826;
            
            public const int auth_client_needs_installation_title = 2131361827;
            
            public const int auth_client_needs_update_title = 2131361828;
            
            public const int auth_client_play_services_err_notification_msg = 2131361829;
            
            public const int auth_client_requested_by_msg = 2131361830;
            
            public const int auth_client_using_bad_version_title = 2131361825;
            
            public const int common_google_play_services_enable_button = 2131361811;
            
            public const int common_google_play_services_enable_text = 2131361810;
            
            public const int common_google_play_services_enable_title = 2131361809;
            
            public const int common_google_play_services_install_button = 2131361808;
            
            public const int common_google_play_services_install_text_phone = 2131361806;
            
            public const int common_google_play_services_install_text_tablet = 2131361807;
            
            public const int common_google_play_services_install_title = 2131361805;
            
            public const int common_google_play_services_invalid_account_text = 2131361817;
            
            public const int common_google_play_services_invalid_account_title = 2131361816;
            
            public const int common_google_play_services_network_error_text = 2131361815;
            
            public const int common_google_play_services_network_error_title = 2131361814;
            
            public const int common_google_play_services_unknown_issue = 2131361818;
            
            public const int common_google_play_services_unsupported_date_text = 2131361821;
            
            public const int common_google_play_services_unsupported_text = 2131361820;
            
            public const int common_google_play_services_unsupported_title = 2131361819;
            
            public const int common_google_play_services_update_button = 2131361822;
            
            public const int common_google_play_services_update_text = 2131361813;
            
            public const int common_google_play_services_update_title = 2131361812;
            
            public const int common_signin_button_text = 2131361823;
            
            public const int common_signin_button_text_long = 2131361824;
            
            public const int ga_trackingId = 2131361832;
            
            public const int hello = 2131361838;
            
            public const int icon_heart = 2131361840;
            
            public const int library_name = 2131361831;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        /// <summary>
        ///  Style resource definitions
        /// </summary>
        public class Style {
            
            public const int ButtonPrimary = 2131427455;
            
            public const int ButtonSecondary = 2131427456;
            
            public const int CheckBoxsevenminutes = 2131427458;
            
            public const int SeekBarsevenminutes = 2131427457;
            
            public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131427425;
            
            public const int TextAppearance_AppCompat_Base_SearchResult = 2131427433;
            
            public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131427435;
            
            public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131427434;
            
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131427429;
            
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131427430;
            
            public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131427436;
            
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131427438;
            
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131427437;
            
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131427431;
            
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131427432;
            
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131427379;
            
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131427378;
            
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131427374;
            
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131427375;
            
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131427377;
            
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131427376;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131427354;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131427334;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131427336;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131427333;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131427335;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131427358;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131427360;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131427357;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131427359;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131427410;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131427412;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131427414;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131427411;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131427413;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131427407;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131427409;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131427406;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131427408;
            
            public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131427423;
            
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131427361;
            
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131427372;
            
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131427373;
            
            public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131427424;
            
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131427368;
            
            public const int Theme_AppCompat = 2131427443;
            
            public const int Theme_AppCompat_Base_CompactMenu = 2131427453;
            
            public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131427454;
            
            public const int Theme_AppCompat_CompactMenu = 2131427446;
            
            public const int Theme_AppCompat_CompactMenu_Dialog = 2131427447;
            
            public const int Theme_AppCompat_Light = 2131427444;
            
            public const int Theme_AppCompat_Light_DarkActionBar = 2131427445;
            
            public const int Theme_Base = 2131427448;
            
            public const int Theme_Base_AppCompat = 2131427450;
            
            public const int Theme_Base_AppCompat_Light = 2131427451;
            
            public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131427452;
            
            public const int Theme_Base_Light = 2131427449;
            
            public const int Widget_AppCompat_ActionBar = 2131427328;
            
            public const int Widget_AppCompat_ActionBar_Solid = 2131427330;
            
            public const int Widget_AppCompat_ActionBar_TabBar = 2131427345;
            
            public const int Widget_AppCompat_ActionBar_TabText = 2131427351;
            
            public const int Widget_AppCompat_ActionBar_TabView = 2131427348;
            
            public const int Widget_AppCompat_ActionButton = 2131427339;
            
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131427341;
            
            public const int Widget_AppCompat_ActionButton_Overflow = 2131427343;
            
            public const int Widget_AppCompat_ActionMode = 2131427355;
            
            public const int Widget_AppCompat_ActivityChooserView = 2131427382;
            
            public const int Widget_AppCompat_AutoCompleteTextView = 2131427380;
            
            public const int Widget_AppCompat_Base_ActionBar = 2131427384;
            
            public const int Widget_AppCompat_Base_ActionBar_Solid = 2131427386;
            
            public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131427395;
            
            public const int Widget_AppCompat_Base_ActionBar_TabText = 2131427401;
            
            public const int Widget_AppCompat_Base_ActionBar_TabView = 2131427398;
            
            public const int Widget_AppCompat_Base_ActionButton = 2131427389;
            
            public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131427391;
            
            public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131427393;
            
            public const int Widget_AppCompat_Base_ActionMode = 2131427404;
            
            public const int Widget_AppCompat_Base_ActivityChooserView = 2131427441;
            
            public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131427439;
            
            public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131427419;
            
            public const int Widget_AppCompat_Base_ListView_DropDown = 2131427421;
            
            public const int Widget_AppCompat_Base_ListView_Menu = 2131427426;
            
            public const int Widget_AppCompat_Base_PopupMenu = 2131427427;
            
            public const int Widget_AppCompat_Base_ProgressBar = 2131427416;
            
            public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131427415;
            
            public const int Widget_AppCompat_Base_Spinner = 2131427417;
            
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131427364;
            
            public const int Widget_AppCompat_Light_ActionBar = 2131427329;
            
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131427331;
            
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131427332;
            
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131427346;
            
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131427347;
            
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131427352;
            
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131427353;
            
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131427349;
            
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131427350;
            
            public const int Widget_AppCompat_Light_ActionButton = 2131427340;
            
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131427342;
            
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131427344;
            
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131427356;
            
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131427383;
            
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131427381;
            
            public const int Widget_AppCompat_Light_Base_ActionBar = 2131427385;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131427387;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131427388;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131427396;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131427397;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131427402;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131427403;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131427399;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131427400;
            
            public const int Widget_AppCompat_Light_Base_ActionButton = 2131427390;
            
            public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131427392;
            
            public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131427394;
            
            public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131427405;
            
            public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131427442;
            
            public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131427440;
            
            public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131427420;
            
            public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131427422;
            
            public const int Widget_AppCompat_Light_Base_PopupMenu = 2131427428;
            
            public const int Widget_AppCompat_Light_Base_Spinner = 2131427418;
            
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131427365;
            
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131427367;
            
            public const int Widget_AppCompat_Light_PopupMenu = 2131427370;
            
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131427363;
            
            public const int Widget_AppCompat_ListView_DropDown = 2131427366;
            
            public const int Widget_AppCompat_ListView_Menu = 2131427371;
            
            public const int Widget_AppCompat_PopupMenu = 2131427369;
            
            public const int Widget_AppCompat_ProgressBar = 2131427338;
            
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131427337;
            
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131427362;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        /// <summary>
        ///  Styleable attribute arrays and offsets
        /// </summary>
        public class Styleable {
            
            public static int[] ActionBar;
            
            public const int ActionBar_background = 10;
            
            public const int ActionBar_backgroundSplit = 12;
            
            public const int ActionBar_backgroundStacked = 11;
            
            public const int ActionBar_customNavigationLayout = 13;
            
            public const int ActionBar_displayOptions = 3;
            
            public const int ActionBar_divider = 9;
            
            public const int ActionBar_height = 1;
            
            public const int ActionBar_homeLayout = 14;
            
            public const int ActionBar_icon = 7;
            
            public const int ActionBar_indeterminateProgressStyle = 16;
            
            public const int ActionBar_itemPadding = 18;
            
            public const int ActionBar_logo = 8;
            
            public const int ActionBar_navigationMode = 2;
            
            public const int ActionBar_progressBarPadding = 17;
            
            public const int ActionBar_progressBarStyle = 15;
            
            public const int ActionBar_subtitle = 4;
            
            public const int ActionBar_subtitleTextStyle = 6;
            
            public const int ActionBar_title = 0;
            
            public const int ActionBar_titleTextStyle = 5;
            
            public static int[] ActionBarLayout;
            
            public const int ActionBarLayout_android_layout_gravity = 0;
            
            public static int[] ActionBarWindow;
            
            public const int ActionBarWindow_windowActionBar = 0;
            
            public const int ActionBarWindow_windowActionBarOverlay = 1;
            
            public const int ActionBarWindow_windowSplitActionBar = 2;
            
            public static int[] ActionMenuItemView;
            
            public const int ActionMenuItemView_android_minWidth = 0;
            
            public static int[] ActionMenuView;
            
            public static int[] ActionMode;
            
            public const int ActionMode_background = 3;
            
            public const int ActionMode_backgroundSplit = 4;
            
            public const int ActionMode_height = 0;
            
            public const int ActionMode_subtitleTextStyle = 2;
            
            public const int ActionMode_titleTextStyle = 1;
            
            public static int[] ActivityChooserView;
            
            public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
            
            public const int ActivityChooserView_initialActivityCount = 0;
            
            public static int[] AdsAttrs;
            
            public const int AdsAttrs_adSize = 0;
            
            public const int AdsAttrs_adUnitId = 1;
            
            public static int[] CompatTextView;
            
            public const int CompatTextView_textAllCaps = 0;
            
            public static int[] LinearLayoutICS;
            
            public const int LinearLayoutICS_divider = 0;
            
            public const int LinearLayoutICS_dividerPadding = 2;
            
            public const int LinearLayoutICS_showDividers = 1;
            
            public static int[] MapAttrs;
            
            public const int MapAttrs_cameraBearing = 1;
            
            public const int MapAttrs_cameraTargetLat = 2;
            
            public const int MapAttrs_cameraTargetLng = 3;
            
            public const int MapAttrs_cameraTilt = 4;
            
            public const int MapAttrs_cameraZoom = 5;
            
            public const int MapAttrs_mapType = 0;
            
            public const int MapAttrs_uiCompass = 6;
            
            public const int MapAttrs_uiRotateGestures = 7;
            
            public const int MapAttrs_uiScrollGestures = 8;
            
            public const int MapAttrs_uiTiltGestures = 9;
            
            public const int MapAttrs_uiZoomControls = 10;
            
            public const int MapAttrs_uiZoomGestures = 11;
            
            public const int MapAttrs_useViewLifecycle = 12;
            
            public const int MapAttrs_zOrderOnTop = 13;
            
            public static int[] MenuGroup;
            
            public const int MenuGroup_android_checkableBehavior = 5;
            
            public const int MenuGroup_android_enabled = 0;
            
            public const int MenuGroup_android_id = 1;
            
            public const int MenuGroup_android_menuCategory = 3;
            
            public const int MenuGroup_android_orderInCategory = 4;
            
            public const int MenuGroup_android_visible = 2;
            
            public static int[] MenuItem;
            
            public const int MenuItem_actionLayout = 14;
            
            public const int MenuItem_actionProviderClass = 16;
            
            public const int MenuItem_actionViewClass = 15;
            
            public const int MenuItem_android_alphabeticShortcut = 9;
            
            public const int MenuItem_android_checkable = 11;
            
            public const int MenuItem_android_checked = 3;
            
            public const int MenuItem_android_enabled = 1;
            
            public const int MenuItem_android_icon = 0;
            
            public const int MenuItem_android_id = 2;
            
            public const int MenuItem_android_menuCategory = 5;
            
            public const int MenuItem_android_numericShortcut = 10;
            
            public const int MenuItem_android_onClick = 12;
            
            public const int MenuItem_android_orderInCategory = 6;
            
            public const int MenuItem_android_title = 7;
            
            public const int MenuItem_android_titleCondensed = 8;
            
            public const int MenuItem_android_visible = 4;
            
            public const int MenuItem_showAsAction = 13;
            
            public static int[] MenuView;
            
            public const int MenuView_android_headerBackground = 4;
            
            public const int MenuView_android_horizontalDivider = 2;
            
            public const int MenuView_android_itemBackground = 5;
            
            public const int MenuView_android_itemIconDisabledAlpha = 6;
            
            public const int MenuView_android_itemTextAppearance = 1;
            
            public const int MenuView_android_preserveIconSpacing = 7;
            
            public const int MenuView_android_verticalDivider = 3;
            
            public const int MenuView_android_windowAnimationStyle = 0;
            
            public static int[] ProgressWheel;
            
            public const int ProgressWheel_barColor = 3;
            
            public const int ProgressWheel_barLength = 11;
            
            public const int ProgressWheel_barWidth = 10;
            
            public const int ProgressWheel_circleColor = 8;
            
            public const int ProgressWheel_delayMillis = 7;
            
            public const int ProgressWheel_radius = 9;
            
            public const int ProgressWheel_rimColor = 4;
            
            public const int ProgressWheel_rimWidth = 5;
            
            public const int ProgressWheel_spinSpeed = 6;
            
            public const int ProgressWheel_text = 0;
            
            public const int ProgressWheel_textColor = 1;
            
            public const int ProgressWheel_textSize = 2;
            
            public static int[] SearchView;
            
            public const int SearchView_android_imeOptions = 2;
            
            public const int SearchView_android_inputType = 1;
            
            public const int SearchView_android_maxWidth = 0;
            
            public const int SearchView_iconifiedByDefault = 3;
            
            public const int SearchView_queryHint = 4;
            
            public static int[] Spinner;
            
            public const int Spinner_android_dropDownHorizontalOffset = 4;
            
            public const int Spinner_android_dropDownSelector = 1;
            
            public const int Spinner_android_dropDownVerticalOffset = 5;
            
            public const int Spinner_android_dropDownWidth = 3;
            
            public const int Spinner_android_gravity = 0;
            
            public const int Spinner_android_popupBackground = 2;
            
            public const int Spinner_disableChildrenWhenDisabled = 9;
            
            public const int Spinner_popupPromptView = 8;
            
            public const int Spinner_prompt = 6;
            
            public const int Spinner_spinnerMode = 7;
            
            public static int[] Theme;
            
            public const int Theme_actionDropDownStyle = 0;
            
            public const int Theme_dropdownListPreferredItemHeight = 1;
            
            public const int Theme_listChoiceBackgroundIndicator = 5;
            
            public const int Theme_panelMenuListTheme = 4;
            
            public const int Theme_panelMenuListWidth = 3;
            
            public const int Theme_popupMenuStyle = 2;
            
            public static int[] View;
            
            public const int View_android_focusable = 0;
            
            public const int View_paddingEnd = 2;
            
            public const int View_paddingStart = 1;
            
            static Styleable() {
                global::norretia.sevenminuteworkout.android.Resource.Styleable.ActionBar = new int[] {
                        2130772001,
                        2130772002,
                        2130772003,
                        2130772004,
                        2130772005,
                        2130772006,
                        2130772007,
                        2130772008,
                        2130772009,
                        2130772010,
                        2130772011,
                        2130772012,
                        2130772013,
                        2130772014,
                        2130772015,
                        2130772016,
                        2130772017,
                        2130772018,
                        2130772019};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.ActionBarLayout = new int[] {
                        16842931};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.ActionBarWindow = new int[] {
                        2130771968,
                        2130771969,
                        2130771970};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.ActionMenuItemView = new int[] {
                        16843071};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.ActionMode = new int[] {
                        2130772002,
                        2130772006,
                        2130772007,
                        2130772011,
                        2130772013};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.ActivityChooserView = new int[] {
                        2130772070,
                        2130772071};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.AdsAttrs = new int[] {
                        2130772074,
                        2130772075};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.CompatTextView = new int[] {
                        2130772073};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.LinearLayoutICS = new int[] {
                        2130772010,
                        2130772049,
                        2130772050};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.MapAttrs = new int[] {
                        2130772076,
                        2130772077,
                        2130772078,
                        2130772079,
                        2130772080,
                        2130772081,
                        2130772082,
                        2130772083,
                        2130772084,
                        2130772085,
                        2130772086,
                        2130772087,
                        2130772088,
                        2130772089};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.MenuGroup = new int[] {
                        16842766,
                        16842960,
                        16843156,
                        16843230,
                        16843231,
                        16843232};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.MenuItem = new int[] {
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
                        2130772041,
                        2130772042,
                        2130772043,
                        2130772044};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.MenuView = new int[] {
                        16842926,
                        16843052,
                        16843053,
                        16843054,
                        16843055,
                        16843056,
                        16843057,
                        16844079};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.ProgressWheel = new int[] {
                        2130772090,
                        2130772091,
                        2130772092,
                        2130772093,
                        2130772094,
                        2130772095,
                        2130772096,
                        2130772097,
                        2130772098,
                        2130772099,
                        2130772100,
                        2130772101};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.SearchView = new int[] {
                        16843039,
                        16843296,
                        16843364,
                        2130772054,
                        2130772055};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.Spinner = new int[] {
                        16842927,
                        16843125,
                        16843126,
                        16843362,
                        16843436,
                        16843437,
                        2130772045,
                        2130772046,
                        2130772047,
                        2130772048};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.Theme = new int[] {
                        2130772035,
                        2130772036,
                        2130772037,
                        2130772038,
                        2130772039,
                        2130772040};
                global::norretia.sevenminuteworkout.android.Resource.Styleable.View = new int[] {
                        16842970,
                        2130772020,
                        2130772021};
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591

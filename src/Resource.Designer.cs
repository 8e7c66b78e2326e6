#pragma warning disable 1591
[assembly: global::Android.Runtime.ResourceDesignerAttribute("LorraTec.Resource", IsApplication=true)]

namespace LorraTec {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource {
        
        static Resource() {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::AuditApp.Android.Resource.Id.intercept_suggestion_comment = global::LorraTec.Resource.Id.intercept_suggestion_comment;
            global::AuditApp.Android.Resource.Id.intercept_suggestion_done = global::LorraTec.Resource.Id.intercept_suggestion_done;
            global::AuditApp.Android.Resource.Id.intercept_suggestion_header = global::LorraTec.Resource.Id.intercept_suggestion_header;
            global::AuditApp.Android.Resource.Id.intercept_suggestion_id = global::LorraTec.Resource.Id.intercept_suggestion_id;
            global::AuditApp.Android.Resource.Layout.intercept_suggestion_layout = global::LorraTec.Resource.Layout.intercept_suggestion_layout;
            global::AuditApp.Android.Resource.String.library_name = global::LorraTec.Resource.String.library_name;
            global::AuditApp.Android.Resource.Style.intercept_suggestion_background = global::LorraTec.Resource.Style.intercept_suggestion_background;
            global::AuditApp.Android.Resource.Style.intercept_suggestion_commentstyle = global::LorraTec.Resource.Style.intercept_suggestion_commentstyle;
            global::AuditApp.Android.Resource.Style.intercept_suggestion_donebuttonstyle = global::LorraTec.Resource.Style.intercept_suggestion_donebuttonstyle;
            global::AuditApp.Android.Resource.Style.intercept_suggestion_headerstyle = global::LorraTec.Resource.Style.intercept_suggestion_headerstyle;
            global::AuditApp.Android.Resource.Style.intercept_suggestion_idstyle = global::LorraTec.Resource.Style.intercept_suggestion_idstyle;
            global::Xamarin.InAppBilling.Resource.String.library_name = global::LorraTec.Resource.String.library_name;
        }
        
        public partial class Animation {
            
            // aapt resource value: 0x7f040012
            public const int alpha_hide = 2130968594;
            
            // aapt resource value: 0x7f040013
            public const int alpha_hide_after_backstack = 2130968595;
            
            // aapt resource value: 0x7f040014
            public const int alpha_show = 2130968596;
            
            // aapt resource value: 0x7f040015
            public const int alpha_show_after_backstack = 2130968597;
            
            // aapt resource value: 0x7f040000
            public const int appear = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int disappear = 2130968577;
            
            // aapt resource value: 0x7f040016
            public const int hide_item = 2130968598;
            
            // aapt resource value: 0x7f040017
            public const int left_menu_back_in = 2130968599;
            
            // aapt resource value: 0x7f040018
            public const int left_menu_back_out = 2130968600;
            
            // aapt resource value: 0x7f040019
            public const int left_menu_in = 2130968601;
            
            // aapt resource value: 0x7f04001a
            public const int left_menu_out = 2130968602;
            
            // aapt resource value: 0x7f040002
            public const int overshoot_interpolator = 2130968578;
            
            // aapt resource value: 0x7f04001b
            public const int placeholder = 2130968603;
            
            // aapt resource value: 0x7f040003
            public const int rotate_left_in = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int rotate_left_out = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int rotate_right_in = 2130968581;
            
            // aapt resource value: 0x7f040006
            public const int rotate_right_out = 2130968582;
            
            // aapt resource value: 0x7f04001c
            public const int show_item = 2130968604;
            
            // aapt resource value: 0x7f04001d
            public const int slide_in_left = 2130968605;
            
            // aapt resource value: 0x7f04001e
            public const int slide_in_right = 2130968606;
            
            // aapt resource value: 0x7f040007
            public const int slide_left_in = 2130968583;
            
            // aapt resource value: 0x7f040008
            public const int slide_left_out = 2130968584;
            
            // aapt resource value: 0x7f04001f
            public const int slide_out_left = 2130968607;
            
            // aapt resource value: 0x7f040020
            public const int slide_out_right = 2130968608;
            
            // aapt resource value: 0x7f040009
            public const int slide_right_in = 2130968585;
            
            // aapt resource value: 0x7f04000a
            public const int slide_right_out = 2130968586;
            
            // aapt resource value: 0x7f04000b
            public const int slide_up = 2130968587;
            
            // aapt resource value: 0x7f04000c
            public const int slide_up_in = 2130968588;
            
            // aapt resource value: 0x7f04000d
            public const int slide_up_out = 2130968589;
            
            // aapt resource value: 0x7f04000e
            public const int still = 2130968590;
            
            // aapt resource value: 0x7f04000f
            public const int translate_Y_30 = 2130968591;
            
            // aapt resource value: 0x7f040010
            public const int user_menu_slide_in = 2130968592;
            
            // aapt resource value: 0x7f040011
            public const int user_menu_slide_out = 2130968593;
            
            static Animation() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public partial class Attribute {
            
            // aapt resource value: 0x7f010010
            public const int ambientEnabled = 2130771984;
            
            // aapt resource value: 0x7f01001a
            public const int buttonSize = 2130771994;
            
            // aapt resource value: 0x7f010001
            public const int cameraBearing = 2130771969;
            
            // aapt resource value: 0x7f010012
            public const int cameraMaxZoomPreference = 2130771986;
            
            // aapt resource value: 0x7f010011
            public const int cameraMinZoomPreference = 2130771985;
            
            // aapt resource value: 0x7f010002
            public const int cameraTargetLat = 2130771970;
            
            // aapt resource value: 0x7f010003
            public const int cameraTargetLng = 2130771971;
            
            // aapt resource value: 0x7f010004
            public const int cameraTilt = 2130771972;
            
            // aapt resource value: 0x7f010005
            public const int cameraZoom = 2130771973;
            
            // aapt resource value: 0x7f010019
            public const int circleCrop = 2130771993;
            
            // aapt resource value: 0x7f01001b
            public const int colorScheme = 2130771995;
            
            // aapt resource value: 0x7f010018
            public const int imageAspectRatio = 2130771992;
            
            // aapt resource value: 0x7f010017
            public const int imageAspectRatioAdjust = 2130771991;
            
            // aapt resource value: 0x7f010015
            public const int latLngBoundsNorthEastLatitude = 2130771989;
            
            // aapt resource value: 0x7f010016
            public const int latLngBoundsNorthEastLongitude = 2130771990;
            
            // aapt resource value: 0x7f010013
            public const int latLngBoundsSouthWestLatitude = 2130771987;
            
            // aapt resource value: 0x7f010014
            public const int latLngBoundsSouthWestLongitude = 2130771988;
            
            // aapt resource value: 0x7f010006
            public const int liteMode = 2130771974;
            
            // aapt resource value: 0x7f010000
            public const int mapType = 2130771968;
            
            // aapt resource value: 0x7f010007
            public const int uiCompass = 2130771975;
            
            // aapt resource value: 0x7f01000f
            public const int uiMapToolbar = 2130771983;
            
            // aapt resource value: 0x7f010008
            public const int uiRotateGestures = 2130771976;
            
            // aapt resource value: 0x7f010009
            public const int uiScrollGestures = 2130771977;
            
            // aapt resource value: 0x7f01000a
            public const int uiTiltGestures = 2130771978;
            
            // aapt resource value: 0x7f01000b
            public const int uiZoomControls = 2130771979;
            
            // aapt resource value: 0x7f01000c
            public const int uiZoomGestures = 2130771980;
            
            // aapt resource value: 0x7f01000d
            public const int useViewLifecycle = 2130771981;
            
            // aapt resource value: 0x7f01000e
            public const int zOrderOnTop = 2130771982;
            
            // aapt resource value: 0x7f01001c
            public const int scopeUris = 2130771996;
            
            // aapt resource value: 0x7f01001e
            public const int style = 2130771998;
            
            // aapt resource value: 0x7f01001d
            public const int typeface = 2130771997;
            
            static Attribute() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public partial class Color {
            
            // aapt resource value: 0x7f06000b
            public const int black = 2131099659;
            
            // aapt resource value: 0x7f06000d
            public const int blackGrey = 2131099661;
            
            // aapt resource value: 0x7f06000e
            public const int common_google_signin_btn_text_dark = 2131099662;
            
            // aapt resource value: 0x7f060000
            public const int common_google_signin_btn_text_dark_default = 2131099648;
            
            // aapt resource value: 0x7f060001
            public const int common_google_signin_btn_text_dark_disabled = 2131099649;
            
            // aapt resource value: 0x7f060002
            public const int common_google_signin_btn_text_dark_focused = 2131099650;
            
            // aapt resource value: 0x7f060003
            public const int common_google_signin_btn_text_dark_pressed = 2131099651;
            
            // aapt resource value: 0x7f06000f
            public const int common_google_signin_btn_text_light = 2131099663;
            
            // aapt resource value: 0x7f060004
            public const int common_google_signin_btn_text_light_default = 2131099652;
            
            // aapt resource value: 0x7f060005
            public const int common_google_signin_btn_text_light_disabled = 2131099653;
            
            // aapt resource value: 0x7f060006
            public const int common_google_signin_btn_text_light_focused = 2131099654;
            
            // aapt resource value: 0x7f060007
            public const int common_google_signin_btn_text_light_pressed = 2131099655;
            
            // aapt resource value: 0x7f06000c
            public const int darkGrey = 2131099660;
            
            // aapt resource value: 0x7f06000a
            public const int green = 2131099658;
            
            // aapt resource value: 0x7f060009
            public const int red = 2131099657;
            
            // aapt resource value: 0x7f060008
            public const int white = 2131099656;
            
            static Color() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public partial class Dimension {
            
            // aapt resource value: 0x7f0a0015
            public const int barInt_imageFrame = 2131361813;
            
            // aapt resource value: 0x7f0a0027
            public const int barPlateSize = 2131361831;
            
            // aapt resource value: 0x7f0a002a
            public const int buttonSmallWidth = 2131361834;
            
            // aapt resource value: 0x7f0a0012
            public const int buttonSocial = 2131361810;
            
            // aapt resource value: 0x7f0a002c
            public const int dialogueHeight = 2131361836;
            
            // aapt resource value: 0x7f0a002b
            public const int dialogueWidth = 2131361835;
            
            // aapt resource value: 0x7f0a0002
            public const int font100 = 2131361794;
            
            // aapt resource value: 0x7f0a0001
            public const int font120 = 2131361793;
            
            // aapt resource value: 0x7f0a0000
            public const int font150 = 2131361792;
            
            // aapt resource value: 0x7f0a0009
            public const int font40 = 2131361801;
            
            // aapt resource value: 0x7f0a0008
            public const int font50 = 2131361800;
            
            // aapt resource value: 0x7f0a0007
            public const int font60 = 2131361799;
            
            // aapt resource value: 0x7f0a0006
            public const int font65 = 2131361798;
            
            // aapt resource value: 0x7f0a0005
            public const int font70 = 2131361797;
            
            // aapt resource value: 0x7f0a0004
            public const int font80 = 2131361796;
            
            // aapt resource value: 0x7f0a0003
            public const int font90 = 2131361795;
            
            // aapt resource value: 0x7f0a0017
            public const int getDrinkFillGreen = 2131361815;
            
            // aapt resource value: 0x7f0a001c
            public const int iconDistance = 2131361820;
            
            // aapt resource value: 0x7f0a0025
            public const int iconInvite = 2131361829;
            
            // aapt resource value: 0x7f0a0018
            public const int iconLike = 2131361816;
            
            // aapt resource value: 0x7f0a0026
            public const int iconSettings = 2131361830;
            
            // aapt resource value: 0x7f0a0013
            public const int introInfo_ImageIntro = 2131361811;
            
            // aapt resource value: 0x7f0a0014
            public const int introLogoAnim = 2131361812;
            
            // aapt resource value: 0x7f0a0019
            public const int mapLightSize = 2131361817;
            
            // aapt resource value: 0x7f0a001b
            public const int menubgBottom = 2131361819;
            
            // aapt resource value: 0x7f0a001a
            public const int menubgTop = 2131361818;
            
            // aapt resource value: 0x7f0a0016
            public const int menudeviderbarint = 2131361814;
            
            // aapt resource value: 0x7f0a001d
            public const int placeName = 2131361821;
            
            // aapt resource value: 0x7f0a0024
            public const int sideM_contactForm = 2131361828;
            
            // aapt resource value: 0x7f0a0023
            public const int sideM_iconRestH = 2131361827;
            
            // aapt resource value: 0x7f0a0022
            public const int sideM_iconRestW = 2131361826;
            
            // aapt resource value: 0x7f0a0021
            public const int sideM_iconSubH = 2131361825;
            
            // aapt resource value: 0x7f0a0020
            public const int sideM_iconSubW = 2131361824;
            
            // aapt resource value: 0x7f0a001f
            public const int sideM_profileImg = 2131361823;
            
            // aapt resource value: 0x7f0a001e
            public const int sideM_width = 2131361822;
            
            // aapt resource value: 0x7f0a000c
            public const int sideMargins10 = 2131361804;
            
            // aapt resource value: 0x7f0a000d
            public const int sideMargins15 = 2131361805;
            
            // aapt resource value: 0x7f0a000e
            public const int sideMargins20 = 2131361806;
            
            // aapt resource value: 0x7f0a000f
            public const int sideMargins26 = 2131361807;
            
            // aapt resource value: 0x7f0a000a
            public const int sideMargins3 = 2131361802;
            
            // aapt resource value: 0x7f0a0010
            public const int sideMargins30 = 2131361808;
            
            // aapt resource value: 0x7f0a0011
            public const int sideMargins40 = 2131361809;
            
            // aapt resource value: 0x7f0a000b
            public const int sideMargins5 = 2131361803;
            
            // aapt resource value: 0x7f0a0028
            public const int subLogo = 2131361832;
            
            // aapt resource value: 0x7f0a0029
            public const int subLogoSmall = 2131361833;
            
            static Dimension() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public partial class Drawable {
            
            // aapt resource value: 0x7f02005d
            public const int activity_intro_background = 2130837597;
            
            // aapt resource value: 0x7f020000
            public const int barInterface_bg = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int black = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int button_default = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int button_green = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int buttonBack = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int checkbox_Off = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int checkbox_On = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int common_full_open_on_phone = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int common_google_signin_btn_icon_dark = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int common_google_signin_btn_icon_dark_disabled = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int common_google_signin_btn_icon_dark_focused = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int common_google_signin_btn_icon_dark_normal = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int common_google_signin_btn_icon_dark_pressed = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int common_google_signin_btn_icon_light = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int common_google_signin_btn_icon_light_disabled = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int common_google_signin_btn_icon_light_focused = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int common_google_signin_btn_icon_light_normal = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int common_google_signin_btn_icon_light_pressed = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int common_google_signin_btn_text_dark = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int common_google_signin_btn_text_dark_disabled = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int common_google_signin_btn_text_dark_focused = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int common_google_signin_btn_text_dark_normal = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int common_google_signin_btn_text_dark_pressed = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int common_google_signin_btn_text_light = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int common_google_signin_btn_text_light_disabled = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int common_google_signin_btn_text_light_focused = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int common_google_signin_btn_text_light_normal = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int common_google_signin_btn_text_light_pressed = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int CustomCheckbox = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int dialoguebg = 2130837533;
            
            // aapt resource value: 0x7f02005e
            public const int dot_active = 2130837598;
            
            // aapt resource value: 0x7f02005f
            public const int dot_inactive = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int fill = 2130837600;
            
            // aapt resource value: 0x7f02001e
            public const int ic_os_notification_fallback_white_24dp = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int icon = 2130837535;
            
            // aapt resource value: 0x7f020061
            public const int img_clip_1 = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int img_clip_2 = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int img_clip_3 = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int input_default_frame = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int input_error_frame = 2130837605;
            
            // aapt resource value: 0x7f020020
            public const int inputfielddefault = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int inputfielderror = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int intro_bg0 = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int intro_bg1 = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int intro_bg2 = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int intro_free = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int intro_img0 = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int intro_img1 = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int intro_img2 = 2130837544;
            
            // aapt resource value: 0x7f020066
            public const int list3 = 2130837606;
            
            // aapt resource value: 0x7f020029
            public const int logo = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int logo_pn = 2130837546;
            
            // aapt resource value: 0x7f020067
            public const int map2 = 2130837607;
            
            // aapt resource value: 0x7f02002b
            public const int menuBarDetails = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int menubgblack = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int menubgbottom = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int menubgtop = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int menucontactform = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int menuDevider = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int menudeviderbarint = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int menudeviderwhite = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int menuGetDrinkBg = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int menuGetDrinkIconGreen = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int menuIconBarList = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int menuIconDislikeBig = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int menuIconDistance = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int menuIconHelp = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int menuIconInvite = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int menuIconInvite_tr = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int menuIconLikeBig = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int menuIconLikeSmall = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int menuIconMap = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int menuIconMenu = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int menuIconMenuInvite = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int menuIconMenuInvite_tr = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int menuIconPromo = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int menuIconSettings = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int menuIconShare = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int menuIconSub = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int menuIconSub_tr = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int menuIconTermsOfUse = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int menuInviteFriendsIcon = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int menuLogoText = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int menuMapCurLoc = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int menuMapPin = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int menuMapPinSelected = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int menuProfile = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int menuProfileBg = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int menuProfileDevider = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int menuProfileImageDefault = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int menuProfileImageStroke = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int menuSetToggleOff = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int menuSetToggleOn = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int menustrokesmall = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int menustrokesmallgreen = 2130837588;
            
            // aapt resource value: 0x7f020068
            public const int pinMe = 2130837608;
            
            // aapt resource value: 0x7f020055
            public const int pointCurrent = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int pointEmpty = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int social_Email = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int social_Facebook = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int social_GPlus = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int social_SMS = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int social_Twitter = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int social_Vkontakte = 2130837596;
            
            static Drawable() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7f0b0059
            public const int BarDataDrinks = 2131427417;
            
            // aapt resource value: 0x7f0b00e0
            public const int BarHistoryPlate = 2131427552;
            
            // aapt resource value: 0x7f0b0051
            public const int BarImage = 2131427409;
            
            // aapt resource value: 0x7f0b00b6
            public const int BarInterfaceTopBg = 2131427510;
            
            // aapt resource value: 0x7f0b0058
            public const int BarInterface_Button = 2131427416;
            
            // aapt resource value: 0x7f0b005d
            public const int BarInterface_Info = 2131427421;
            
            // aapt resource value: 0x7f0b0050
            public const int BarInterface_Top = 2131427408;
            
            // aapt resource value: 0x7f0b000d
            public const int Bold = 2131427341;
            
            // aapt resource value: 0x7f0b000e
            public const int BoldItalic = 2131427342;
            
            // aapt resource value: 0x7f0b00bc
            public const int ButtonContact = 2131427516;
            
            // aapt resource value: 0x7f0b00eb
            public const int ButtonContactUs = 2131427563;
            
            // aapt resource value: 0x7f0b00c4
            public const int ButtonCopyCode = 2131427524;
            
            // aapt resource value: 0x7f0b005a
            public const int ButtonDrinkInterface = 2131427418;
            
            // aapt resource value: 0x7f0b00b0
            public const int ButtonEULA = 2131427504;
            
            // aapt resource value: 0x7f0b00b3
            public const int ButtonHelp = 2131427507;
            
            // aapt resource value: 0x7f0b00a8
            public const int ButtonInvite = 2131427496;
            
            // aapt resource value: 0x7f0b00df
            public const int ButtonProfBarHistory = 2131427551;
            
            // aapt resource value: 0x7f0b00ea
            public const int ButtonPromoUse = 2131427562;
            
            // aapt resource value: 0x7f0b00c9
            public const int ButtonProrileSettings = 2131427529;
            
            // aapt resource value: 0x7f0b00ac
            public const int ButtonSetting = 2131427500;
            
            // aapt resource value: 0x7f0b00c6
            public const int ButtonShareCode = 2131427526;
            
            // aapt resource value: 0x7f0b00b1
            public const int ButtonSideEULA = 2131427505;
            
            // aapt resource value: 0x7f0b00b5
            public const int ButtonSideHelp = 2131427509;
            
            // aapt resource value: 0x7f0b00aa
            public const int ButtonSideInvite = 2131427498;
            
            // aapt resource value: 0x7f0b00ca
            public const int ButtonSideProfile = 2131427530;
            
            // aapt resource value: 0x7f0b00ae
            public const int ButtonSideSettings = 2131427502;
            
            // aapt resource value: 0x7f0b00a6
            public const int ButtonSideSub = 2131427494;
            
            // aapt resource value: 0x7f0b00fa
            public const int ButtonSub1 = 2131427578;
            
            // aapt resource value: 0x7f0b0106
            public const int ButtonSub12 = 2131427590;
            
            // aapt resource value: 0x7f0b0108
            public const int ButtonSub12Labels = 2131427592;
            
            // aapt resource value: 0x7f0b0105
            public const int ButtonSub12Month = 2131427589;
            
            // aapt resource value: 0x7f0b00fb
            public const int ButtonSub1Labels = 2131427579;
            
            // aapt resource value: 0x7f0b00f9
            public const int ButtonSub1Month = 2131427577;
            
            // aapt resource value: 0x7f0b00ff
            public const int ButtonSub6 = 2131427583;
            
            // aapt resource value: 0x7f0b0101
            public const int ButtonSub6Labels = 2131427585;
            
            // aapt resource value: 0x7f0b00fe
            public const int ButtonSub6Month = 2131427582;
            
            // aapt resource value: 0x7f0b00ee
            public const int ButtonSubExp = 2131427566;
            
            // aapt resource value: 0x7f0b00f0
            public const int ButtonSubInvite = 2131427568;
            
            // aapt resource value: 0x7f0b00a4
            public const int ButtonSubscription = 2131427492;
            
            // aapt resource value: 0x7f0b010d
            public const int ChoiceFrame = 2131427597;
            
            // aapt resource value: 0x7f0b0032
            public const int Content = 2131427378;
            
            // aapt resource value: 0x7f0b0061
            public const int DataBarAdress = 2131427425;
            
            // aapt resource value: 0x7f0b0072
            public const int DataBarDayFri = 2131427442;
            
            // aapt resource value: 0x7f0b006a
            public const int DataBarDayMon = 2131427434;
            
            // aapt resource value: 0x7f0b0074
            public const int DataBarDaySat = 2131427444;
            
            // aapt resource value: 0x7f0b0076
            public const int DataBarDaySun = 2131427446;
            
            // aapt resource value: 0x7f0b0070
            public const int DataBarDayThu = 2131427440;
            
            // aapt resource value: 0x7f0b006c
            public const int DataBarDayTue = 2131427436;
            
            // aapt resource value: 0x7f0b006e
            public const int DataBarDayWed = 2131427438;
            
            // aapt resource value: 0x7f0b010e
            public const int DataBarHours = 2131427598;
            
            // aapt resource value: 0x7f0b005f
            public const int DataBarInfo = 2131427423;
            
            // aapt resource value: 0x7f0b010f
            public const int DataBarLikes = 2131427599;
            
            // aapt resource value: 0x7f0b0063
            public const int DataBarPhone = 2131427427;
            
            // aapt resource value: 0x7f0b0065
            public const int DataBarSite = 2131427429;
            
            // aapt resource value: 0x7f0b0068
            public const int DataLayBarHours = 2131427432;
            
            // aapt resource value: 0x7f0b00da
            public const int DataProfBarsVisited = 2131427546;
            
            // aapt resource value: 0x7f0b00dd
            public const int DataProfFavoriteBar = 2131427549;
            
            // aapt resource value: 0x7f0b00d0
            public const int DataProfMemberFrom = 2131427536;
            
            // aapt resource value: 0x7f0b00d5
            public const int DataProfMontlySaving = 2131427541;
            
            // aapt resource value: 0x7f0b00d2
            public const int DataProfStatus = 2131427538;
            
            // aapt resource value: 0x7f0b00d8
            public const int DataProfTotalSaving = 2131427544;
            
            // aapt resource value: 0x7f0b00f4
            public const int DataSubLeftDate = 2131427572;
            
            // aapt resource value: 0x7f0b00f3
            public const int DataSubLeftDays = 2131427571;
            
            // aapt resource value: 0x7f0b0110
            public const int DataTimeToNewDrink = 2131427600;
            
            // aapt resource value: 0x7f0b0097
            public const int Devider = 2131427479;
            
            // aapt resource value: 0x7f0b0018
            public const int DialConnectButton = 2131427352;
            
            // aapt resource value: 0x7f0b0016
            public const int DialConnectHeader = 2131427350;
            
            // aapt resource value: 0x7f0b0017
            public const int DialConnectText = 2131427351;
            
            // aapt resource value: 0x7f0b0012
            public const int DialogueFrame = 2131427346;
            
            // aapt resource value: 0x7f0b0013
            public const int DialogueUpdate = 2131427347;
            
            // aapt resource value: 0x7f0b0015
            public const int DialogueUpdateOK = 2131427349;
            
            // aapt resource value: 0x7f0b00e6
            public const int EditText_PromoCode = 2131427558;
            
            // aapt resource value: 0x7f0b0080
            public const int GetDrinkFillGreen = 2131427456;
            
            // aapt resource value: 0x7f0b0081
            public const int HeaderGetDrink = 2131427457;
            
            // aapt resource value: 0x7f0b0079
            public const int HeaderPush = 2131427449;
            
            // aapt resource value: 0x7f0b0084
            public const int HeaderRateBar = 2131427460;
            
            // aapt resource value: 0x7f0b00f8
            public const int HeaderSubPeriod = 2131427576;
            
            // aapt resource value: 0x7f0b007a
            public const int LorratecLogo = 2131427450;
            
            // aapt resource value: 0x7f0b00c5
            public const int InviteDevider = 2131427525;
            
            // aapt resource value: 0x7f0b00c1
            public const int InviteIcon = 2131427521;
            
            // aapt resource value: 0x7f0b00b9
            public const int InviteMainFrame = 2131427513;
            
            // aapt resource value: 0x7f0b00c3
            public const int InviteNumGen = 2131427523;
            
            // aapt resource value: 0x7f0b000f
            public const int Italic = 2131427343;
            
            // aapt resource value: 0x7f0b00d3
            public const int LabeProflMontlySaving = 2131427539;
            
            // aapt resource value: 0x7f0b0060
            public const int LabelBarAdress = 2131427424;
            
            // aapt resource value: 0x7f0b0071
            public const int LabelBarDayFri = 2131427441;
            
            // aapt resource value: 0x7f0b0069
            public const int LabelBarDayMon = 2131427433;
            
            // aapt resource value: 0x7f0b0073
            public const int LabelBarDaySat = 2131427443;
            
            // aapt resource value: 0x7f0b0075
            public const int LabelBarDaySun = 2131427445;
            
            // aapt resource value: 0x7f0b006f
            public const int LabelBarDayThu = 2131427439;
            
            // aapt resource value: 0x7f0b006b
            public const int LabelBarDayTue = 2131427435;
            
            // aapt resource value: 0x7f0b006d
            public const int LabelBarDayWed = 2131427437;
            
            // aapt resource value: 0x7f0b0066
            public const int LabelBarHours = 2131427430;
            
            // aapt resource value: 0x7f0b005e
            public const int LabelBarInfo = 2131427422;
            
            // aapt resource value: 0x7f0b0062
            public const int LabelBarPhone = 2131427426;
            
            // aapt resource value: 0x7f0b0064
            public const int LabelBarSite = 2131427428;
            
            // aapt resource value: 0x7f0b002c
            public const int LabelCheckBox = 2131427372;
            
            // aapt resource value: 0x7f0b005b
            public const int LabelDrinks = 2131427419;
            
            // aapt resource value: 0x7f0b0040
            public const int LabelEULACheckbox = 2131427392;
            
            // aapt resource value: 0x7f0b0036
            public const int LabelEmail = 2131427382;
            
            // aapt resource value: 0x7f0b0047
            public const int LabelEmailWasSent = 2131427399;
            
            // aapt resource value: 0x7f0b0082
            public const int LabelGetDrink = 2131427458;
            
            // aapt resource value: 0x7f0b0044
            public const int LabelInputPassHere = 2131427396;
            
            // aapt resource value: 0x7f0b00c2
            public const int LabelInvite = 2131427522;
            
            // aapt resource value: 0x7f0b003c
            public const int LabelPassOneMore = 2131427388;
            
            // aapt resource value: 0x7f0b0039
            public const int LabelPassword = 2131427385;
            
            // aapt resource value: 0x7f0b00d9
            public const int LabelProfBarsVisited = 2131427545;
            
            // aapt resource value: 0x7f0b00dc
            public const int LabelProfFavoriteBar = 2131427548;
            
            // aapt resource value: 0x7f0b00cf
            public const int LabelProfMemberFrom = 2131427535;
            
            // aapt resource value: 0x7f0b00d1
            public const int LabelProfStatus = 2131427537;
            
            // aapt resource value: 0x7f0b00d6
            public const int LabelProfTotalSaving = 2131427542;
            
            // aapt resource value: 0x7f0b00e7
            public const int LabelPromoCode = 2131427559;
            
            // aapt resource value: 0x7f0b007b
            public const int LabelPush = 2131427451;
            
            // aapt resource value: 0x7f0b0085
            public const int LabelRateBar = 2131427461;
            
            // aapt resource value: 0x7f0b00d4
            public const int LabelRuble = 2131427540;
            
            // aapt resource value: 0x7f0b00d7
            public const int LabelRuble2 = 2131427543;
            
            // aapt resource value: 0x7f0b00ce
            public const int LabelSideProfile = 2131427534;
            
            // aapt resource value: 0x7f0b00f7
            public const int LabelSub = 2131427575;
            
            // aapt resource value: 0x7f0b0109
            public const int LabelSub12M = 2131427593;
            
            // aapt resource value: 0x7f0b010b
            public const int LabelSub12MDisc = 2131427595;
            
            // aapt resource value: 0x7f0b00fc
            public const int LabelSub1M = 2131427580;
            
            // aapt resource value: 0x7f0b00fd
            public const int LabelSub1MPrice = 2131427581;
            
            // aapt resource value: 0x7f0b0102
            public const int LabelSub6M = 2131427586;
            
            // aapt resource value: 0x7f0b0104
            public const int LabelSub6MDisc = 2131427588;
            
            // aapt resource value: 0x7f0b0103
            public const int LabelSub6MPrice = 2131427587;
            
            // aapt resource value: 0x7f0b00bd
            public const int LabelSubExp = 2131427517;
            
            // aapt resource value: 0x7f0b00f2
            public const int LabelSubLeft = 2131427570;
            
            // aapt resource value: 0x7f0b010a
            public const int LabelSubYPrice = 2131427594;
            
            // aapt resource value: 0x7f0b00ef
            public const int LabelSubscriptionExp = 2131427567;
            
            // aapt resource value: 0x7f0b0083
            public const int LabelTimeToNewDrink = 2131427459;
            
            // aapt resource value: 0x7f0b0033
            public const int LabelUserName = 2131427379;
            
            // aapt resource value: 0x7f0b0054
            public const int LikesBG = 2131427412;
            
            // aapt resource value: 0x7f0b0111
            public const int ListItemAddress = 2131427601;
            
            // aapt resource value: 0x7f0b0112
            public const int ListItemDistance = 2131427602;
            
            // aapt resource value: 0x7f0b0113
            public const int ListItemImage = 2131427603;
            
            // aapt resource value: 0x7f0b0114
            public const int ListItemLikes = 2131427604;
            
            // aapt resource value: 0x7f0b0115
            public const int ListItemNameTitle = 2131427605;
            
            // aapt resource value: 0x7f0b004a
            public const int Logo = 2131427402;
            
            // aapt resource value: 0x7f0b00ec
            public const int Logout = 2131427564;
            
            // aapt resource value: 0x7f0b00e9
            public const int MessagePromoExpired = 2131427561;
            
            // aapt resource value: 0x7f0b00e8
            public const int MessagePromoOk = 2131427560;
            
            // aapt resource value: 0x7f0b0010
            public const int Normal = 2131427344;
            
            // aapt resource value: 0x7f0b00e5
            public const int ProfileBarsFragmentContainer = 2131427557;
            
            // aapt resource value: 0x7f0b00cb
            public const int ProfileImage = 2131427531;
            
            // aapt resource value: 0x7f0b0086
            public const int RateBarDislike = 2131427462;
            
            // aapt resource value: 0x7f0b0087
            public const int RateBarLike = 2131427463;
            
            // aapt resource value: 0x7f0b0031
            public const int RegScrollView = 2131427377;
            
            // aapt resource value: 0x7f0b002d
            public const int RememberPass = 2131427373;
            
            // aapt resource value: 0x7f0b00a1
            public const int SideDarkener = 2131427489;
            
            // aapt resource value: 0x7f0b00a3
            public const int SideDevider1 = 2131427491;
            
            // aapt resource value: 0x7f0b00a7
            public const int SideDevider2 = 2131427495;
            
            // aapt resource value: 0x7f0b00ab
            public const int SideDevider3 = 2131427499;
            
            // aapt resource value: 0x7f0b00af
            public const int SideDevider4 = 2131427503;
            
            // aapt resource value: 0x7f0b00b2
            public const int SideDevider5 = 2131427506;
            
            // aapt resource value: 0x7f0b00db
            public const int SideDevider6 = 2131427547;
            
            // aapt resource value: 0x7f0b00de
            public const int SideDevider7 = 2131427550;
            
            // aapt resource value: 0x7f0b00a0
            public const int SideMenuLayout = 2131427488;
            
            // aapt resource value: 0x7f0b00b8
            public const int SideMenu_Sub = 2131427512;
            
            // aapt resource value: 0x7f0b00c8
            public const int SideProfileBG = 2131427528;
            
            // aapt resource value: 0x7f0b00cc
            public const int SideProfileImage = 2131427532;
            
            // aapt resource value: 0x7f0b00c7
            public const int SideProfileLayout = 2131427527;
            
            // aapt resource value: 0x7f0b00cd
            public const int SideProfileStroke = 2131427533;
            
            // aapt resource value: 0x7f0b0107
            public const int Sub12Labels = 2131427591;
            
            // aapt resource value: 0x7f0b0100
            public const int Sub6Labels = 2131427584;
            
            // aapt resource value: 0x7f0b00f6
            public const int SubInviteCode = 2131427574;
            
            // aapt resource value: 0x7f0b00f5
            public const int SubMainFrame = 2131427573;
            
            // aapt resource value: 0x7f0b00ed
            public const int SubNotPaidMainFrame = 2131427565;
            
            // aapt resource value: 0x7f0b00f1
            public const int SubPaidMainFrame = 2131427569;
            
            // aapt resource value: 0x7f0b00b7
            public const int TopBar = 2131427511;
            
            // aapt resource value: 0x7f0b0005
            public const int adjust_height = 2131427333;
            
            // aapt resource value: 0x7f0b0006
            public const int adjust_width = 2131427334;
            
            // aapt resource value: 0x7f0b000a
            public const int auto = 2131427338;
            
            // aapt resource value: 0x7f0b00e1
            public const int barButton = 2131427553;
            
            // aapt resource value: 0x7f0b00e2
            public const int barDate = 2131427554;
            
            // aapt resource value: 0x7f0b0116
            public const int barHeader = 2131427606;
            
            // aapt resource value: 0x7f0b008f
            public const int barImage = 2131427471;
            
            // aapt resource value: 0x7f0b0052
            public const int barImageGalary = 2131427410;
            
            // aapt resource value: 0x7f0b00e3
            public const int barName = 2131427555;
            
            // aapt resource value: 0x7f0b008e
            public const int barPlate = 2131427470;
            
            // aapt resource value: 0x7f0b0117
            public const int btnFbConnect = 2131427607;
            
            // aapt resource value: 0x7f0b0020
            public const int btnGeolocOff = 2131427360;
            
            // aapt resource value: 0x7f0b001f
            public const int btnGeolocOn = 2131427359;
            
            // aapt resource value: 0x7f0b0030
            public const int buttonEULA = 2131427376;
            
            // aapt resource value: 0x7f0b007c
            public const int buttonPushNo = 2131427452;
            
            // aapt resource value: 0x7f0b007e
            public const int buttonPushYes = 2131427454;
            
            // aapt resource value: 0x7f0b0118
            public const int buy_6month_btn = 2131427608;
            
            // aapt resource value: 0x7f0b0119
            public const int buy_button = 2131427609;
            
            // aapt resource value: 0x7f0b011a
            public const int buy_month_btn = 2131427610;
            
            // aapt resource value: 0x7f0b011b
            public const int buy_year_btn = 2131427611;
            
            // aapt resource value: 0x7f0b003f
            public const int cBoxEULA = 2131427391;
            
            // aapt resource value: 0x7f0b002b
            public const int cBoxRememberPass = 2131427371;
            
            // aapt resource value: 0x7f0b00bb
            public const int contactMessage = 2131427515;
            
            // aapt resource value: 0x7f0b00ba
            public const int contactSubj = 2131427514;
            
            // aapt resource value: 0x7f0b011c
            public const int copyButton = 2131427612;
            
            // aapt resource value: 0x7f0b000b
            public const int dark = 2131427339;
            
            // aapt resource value: 0x7f0b011d
            public const int days_left_text = 2131427613;
            
            // aapt resource value: 0x7f0b011e
            public const int desc_text = 2131427614;
            
            // aapt resource value: 0x7f0b0014
            public const int dialogueText = 2131427348;
            
            // aapt resource value: 0x7f0b0053
            public const int dots = 2131427411;
            
            // aapt resource value: 0x7f0b011f
            public const int dotwrapper = 2131427615;
            
            // aapt resource value: 0x7f0b0090
            public const int editorsChoiseBG = 2131427472;
            
            // aapt resource value: 0x7f0b0041
            public const int errorMessage = 2131427393;
            
            // aapt resource value: 0x7f0b0120
            public const int eulaButton = 2131427616;
            
            // aapt resource value: 0x7f0b00bf
            public const int eulaText = 2131427519;
            
            // aapt resource value: 0x7f0b0121
            public const int eula_button = 2131427617;
            
            // aapt resource value: 0x7f0b0122
            public const int exit_menu_btn = 2131427618;
            
            // aapt resource value: 0x7f0b0123
            public const int floor_list_container = 2131427619;
            
            // aapt resource value: 0x7f0b0023
            public const int font = 2131427363;
            
            // aapt resource value: 0x7f0b0011
            public const int frag_main = 2131427345;
            
            // aapt resource value: 0x7f0b004e
            public const int fragmentContainer = 2131427406;
            
            // aapt resource value: 0x7f0b0077
            public const int getDrinkBarImage = 2131427447;
            
            // aapt resource value: 0x7f0b0124
            public const int getpass_email = 2131427620;
            
            // aapt resource value: 0x7f0b0125
            public const int getpass_next_button = 2131427621;
            
            // aapt resource value: 0x7f0b0126
            public const int getpass_text = 2131427622;
            
            // aapt resource value: 0x7f0b0022
            public const int header = 2131427362;
            
            // aapt resource value: 0x7f0b0127
            public const int header_text = 2131427623;
            
            // aapt resource value: 0x7f0b0128
            public const int helpButton = 2131427624;
            
            // aapt resource value: 0x7f0b00c0
            public const int helpText = 2131427520;
            
            // aapt resource value: 0x7f0b0000
            public const int hybrid = 2131427328;
            
            // aapt resource value: 0x7f0b0094
            public const int iconDistance = 2131427476;
            
            // aapt resource value: 0x7f0b0093
            public const int iconLike = 2131427475;
            
            // aapt resource value: 0x7f0b0055
            public const int iconLikes = 2131427413;
            
            // aapt resource value: 0x7f0b0007
            public const int icon_only = 2131427335;
            
            // aapt resource value: 0x7f0b004d
            public const int imageView1 = 2131427405;
            
            // aapt resource value: 0x7f0b00e4
            public const int imageView2 = 2131427556;
            
            // aapt resource value: 0x7f0b0129
            public const int image_frame = 2131427625;
            
            // aapt resource value: 0x7f0b0021
            public const int img = 2131427361;
            
            // aapt resource value: 0x7f0b007f
            public const int imgGetDrink = 2131427455;
            
            // aapt resource value: 0x7f0b00b4
            public const int imgHelp = 2131427508;
            
            // aapt resource value: 0x7f0b00a9
            public const int imgInv = 2131427497;
            
            // aapt resource value: 0x7f0b00ad
            public const int imgSet = 2131427501;
            
            // aapt resource value: 0x7f0b00a5
            public const int imgSub = 2131427493;
            
            // aapt resource value: 0x7f0b0024
            public const int infoButton = 2131427364;
            
            // aapt resource value: 0x7f0b0037
            public const int inpBGEmail = 2131427383;
            
            // aapt resource value: 0x7f0b0026
            public const int inpBGLogin = 2131427366;
            
            // aapt resource value: 0x7f0b0034
            public const int inpBGName = 2131427380;
            
            // aapt resource value: 0x7f0b0029
            public const int inpBGPass = 2131427369;
            
            // aapt resource value: 0x7f0b003a
            public const int inpBGPwd = 2131427386;
            
            // aapt resource value: 0x7f0b0045
            public const int inpBGRecover = 2131427397;
            
            // aapt resource value: 0x7f0b003d
            public const int inpBGpwd2 = 2131427389;
            
            // aapt resource value: 0x7f0b001b
            public const int intercept_suggestion_comment = 2131427355;
            
            // aapt resource value: 0x7f0b001c
            public const int intercept_suggestion_done = 2131427356;
            
            // aapt resource value: 0x7f0b0019
            public const int intercept_suggestion_header = 2131427353;
            
            // aapt resource value: 0x7f0b001a
            public const int intercept_suggestion_id = 2131427354;
            
            // aapt resource value: 0x7f0b012a
            public const int inviteButton = 2131427626;
            
            // aapt resource value: 0x7f0b012b
            public const int inviteCodeButton = 2131427627;
            
            // aapt resource value: 0x7f0b012c
            public const int invite_button = 2131427628;
            
            // aapt resource value: 0x7f0b012d
            public const int launcherProgressBar = 2131427629;
            
            // aapt resource value: 0x7f0b000c
            public const int light = 2131427340;
            
            // aapt resource value: 0x7f0b0092
            public const int likesBG = 2131427474;
            
            // aapt resource value: 0x7f0b012e
            public const int list = 2131427630;
            
            // aapt resource value: 0x7f0b004c
            public const int listView = 2131427404;
            
            // aapt resource value: 0x7f0b002e
            public const int loginBtn = 2131427374;
            
            // aapt resource value: 0x7f0b0027
            public const int loginInput = 2131427367;
            
            // aapt resource value: 0x7f0b012f
            public const int login_email = 2131427631;
            
            // aapt resource value: 0x7f0b0130
            public const int login_input_bg = 2131427632;
            
            // aapt resource value: 0x7f0b0131
            public const int login_next_button = 2131427633;
            
            // aapt resource value: 0x7f0b0132
            public const int login_password = 2131427634;
            
            // aapt resource value: 0x7f0b0049
            public const int mainLayout = 2131427401;
            
            // aapt resource value: 0x7f0b004f
            public const int map = 2131427407;
            
            // aapt resource value: 0x7f0b0133
            public const int mapbutton = 2131427635;
            
            // aapt resource value: 0x7f0b0096
            public const int menuBarAdress = 2131427478;
            
            // aapt resource value: 0x7f0b0057
            public const int menuBarDistance = 2131427415;
            
            // aapt resource value: 0x7f0b0091
            public const int menuBarEditorsChoice = 2131427473;
            
            // aapt resource value: 0x7f0b0056
            public const int menuBarLikes = 2131427414;
            
            // aapt resource value: 0x7f0b008c
            public const int menuBarMap = 2131427468;
            
            // aapt resource value: 0x7f0b0095
            public const int menuBarName = 2131427477;
            
            // aapt resource value: 0x7f0b008a
            public const int menuBottomBar = 2131427466;
            
            // aapt resource value: 0x7f0b0089
            public const int menuFragmentContainer = 2131427465;
            
            // aapt resource value: 0x7f0b008d
            public const int menuInvite = 2131427469;
            
            // aapt resource value: 0x7f0b0088
            public const int menuTopBar = 2131427464;
            
            // aapt resource value: 0x7f0b008b
            public const int menuUserMenu = 2131427467;
            
            // aapt resource value: 0x7f0b0067
            public const int miniMap = 2131427431;
            
            // aapt resource value: 0x7f0b0134
            public const int month_price = 2131427636;
            
            // aapt resource value: 0x7f0b0001
            public const int none = 2131427329;
            
            // aapt resource value: 0x7f0b0002
            public const int normal = 2131427330;
            
            // aapt resource value: 0x7f0b009c
            public const int os_bgimage_notif_bgimage = 2131427484;
            
            // aapt resource value: 0x7f0b009b
            public const int os_bgimage_notif_bgimage_align_layout = 2131427483;
            
            // aapt resource value: 0x7f0b009d
            public const int os_bgimage_notif_bgimage_right_aligned = 2131427485;
            
            // aapt resource value: 0x7f0b009f
            public const int os_bgimage_notif_body = 2131427487;
            
            // aapt resource value: 0x7f0b009e
            public const int os_bgimage_notif_title = 2131427486;
            
            // aapt resource value: 0x7f0b0135
            public const int parent = 2131427637;
            
            // aapt resource value: 0x7f0b0099
            public const int placeMainContainer = 2131427481;
            
            // aapt resource value: 0x7f0b0098
            public const int placeName = 2131427480;
            
            // aapt resource value: 0x7f0b004b
            public const int progressBar = 2131427403;
            
            // aapt resource value: 0x7f0b0136
            public const int promocode_input = 2131427638;
            
            // aapt resource value: 0x7f0b002a
            public const int pwdInput = 2131427370;
            
            // aapt resource value: 0x7f0b0137
            public const int pwd_input_bg = 2131427639;
            
            // aapt resource value: 0x7f0b0038
            public const int regEmailInput = 2131427384;
            
            // aapt resource value: 0x7f0b0035
            public const int regNameInput = 2131427381;
            
            // aapt resource value: 0x7f0b003e
            public const int regPwdConfInput = 2131427390;
            
            // aapt resource value: 0x7f0b003b
            public const int regPwdInput = 2131427387;
            
            // aapt resource value: 0x7f0b0043
            public const int regRegisterButton = 2131427395;
            
            // aapt resource value: 0x7f0b0042
            public const int regWarningMessage = 2131427394;
            
            // aapt resource value: 0x7f0b0138
            public const int reg_button = 2131427640;
            
            // aapt resource value: 0x7f0b0139
            public const int reg_email_input_bg = 2131427641;
            
            // aapt resource value: 0x7f0b013a
            public const int reg_email_item = 2131427642;
            
            // aapt resource value: 0x7f0b013b
            public const int reg_getpass_text = 2131427643;
            
            // aapt resource value: 0x7f0b013c
            public const int reg_name_item = 2131427644;
            
            // aapt resource value: 0x7f0b013d
            public const int reg_password_confirm_input_bg = 2131427645;
            
            // aapt resource value: 0x7f0b013e
            public const int reg_password_confirm_item = 2131427646;
            
            // aapt resource value: 0x7f0b013f
            public const int reg_password_input_bg = 2131427647;
            
            // aapt resource value: 0x7f0b0140
            public const int reg_password_item = 2131427648;
            
            // aapt resource value: 0x7f0b0141
            public const int reg_register_button = 2131427649;
            
            // aapt resource value: 0x7f0b002f
            public const int registerButton = 2131427375;
            
            // aapt resource value: 0x7f0b0078
            public const int relativeLayout1 = 2131427448;
            
            // aapt resource value: 0x7f0b0003
            public const int satellite = 2131427331;
            
            // aapt resource value: 0x7f0b00be
            public const int scrollView = 2131427518;
            
            // aapt resource value: 0x7f0b005c
            public const int scrollView1 = 2131427420;
            
            // aapt resource value: 0x7f0b0142
            public const int sent_text = 2131427650;
            
            // aapt resource value: 0x7f0b0143
            public const int settingsButton = 2131427651;
            
            // aapt resource value: 0x7f0b0144
            public const int shareButton = 2131427652;
            
            // aapt resource value: 0x7f0b0145
            public const int six_months_price = 2131427653;
            
            // aapt resource value: 0x7f0b0008
            public const int standard = 2131427336;
            
            // aapt resource value: 0x7f0b0146
            public const int subscriptionButton = 2131427654;
            
            // aapt resource value: 0x7f0b00a2
            public const int tempLogo = 2131427490;
            
            // aapt resource value: 0x7f0b0004
            public const int terrain = 2131427332;
            
            // aapt resource value: 0x7f0b0147
            public const int test = 2131427655;
            
            // aapt resource value: 0x7f0b001e
            public const int textGeoloc = 2131427358;
            
            // aapt resource value: 0x7f0b001d
            public const int textView3 = 2131427357;
            
            // aapt resource value: 0x7f0b0046
            public const int textView4 = 2131427398;
            
            // aapt resource value: 0x7f0b0025
            public const int textViewLabelEmail = 2131427365;
            
            // aapt resource value: 0x7f0b0028
            public const int textViewLabelPassword = 2131427368;
            
            // aapt resource value: 0x7f0b0148
            public const int update_button_close = 2131427656;
            
            // aapt resource value: 0x7f0b0149
            public const int userMenu = 2131427657;
            
            // aapt resource value: 0x7f0b009a
            public const int userMenuContainer = 2131427482;
            
            // aapt resource value: 0x7f0b007d
            public const int view = 2131427453;
            
            // aapt resource value: 0x7f0b010c
            public const int viewPager = 2131427596;
            
            // aapt resource value: 0x7f0b014a
            public const int viewpager = 2131427658;
            
            // aapt resource value: 0x7f0b0048
            public const int welcome = 2131427400;
            
            // aapt resource value: 0x7f0b0009
            public const int wide = 2131427337;
            
            // aapt resource value: 0x7f0b014b
            public const int year_price = 2131427659;
            
            static Id() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Integer {
            
            // aapt resource value: 0x7f080000
            public const int google_play_services_version = 2131230720;
            
            static Integer() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f030000
            public const int Dialogue_UpdatePlease = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int DialogueConnect = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int Empty = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int intercept_suggestion_layout = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int IntroEULA = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int IntroGeolocation = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int IntroInfoButton = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int IntroInfoText = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int IntroLogin = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int IntroRegister = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int IntroRememberPass = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int IntroWelcome = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int Launcher = 2130903052;
            
            // aapt resource value: 0x7f03002a
            public const int LauncherScreenFirst = 2130903082;
            
            // aapt resource value: 0x7f03000d
            public const int ListView = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int Main = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int Map = 2130903055;
            
            // aapt resource value: 0x7f03002f
            public const int Menu = 2130903087;
            
            // aapt resource value: 0x7f030010
            public const int Menu_BarActivity = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int Menu_BarInt = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int Menu_BarInt_bgImage = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int Menu_BarInt_EnablePush = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int Menu_BarInt_GetDrink = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int Menu_BarInt_GetDrinkTimer = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int Menu_BarInt_RateBar = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int Menu_List = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int Menu_List_BarPlate = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int Menu_PlaceMain = 2130903065;
            
            // aapt resource value: 0x7f03002b
            public const int MenuListItem = 2130903083;
            
            // aapt resource value: 0x7f03001a
            public const int MenuMain = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int onesignal_bgimage_notif_layout = 2130903067;
            
            // aapt resource value: 0x7f03002c
            public const int Second = 2130903084;
            
            // aapt resource value: 0x7f03001c
            public const int SideMenu = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int SideMenu_ContactForm = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int SideMenu_EULA = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int SideMenu_Help = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int SideMenu_InviteFriend = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int SideMenu_Profile = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int SideMenu_Profile_BarPlate = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int SideMenu_Profile_Bars = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int SideMenu_Promo = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int SideMenu_Settings = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int SideMenu_SubNotPaid = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int SideMenu_SubPaid = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int SideMenu_Subscription = 2130903080;
            
            // aapt resource value: 0x7f03002d
            public const int Test = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int update_view = 2130903086;
            
            // aapt resource value: 0x7f030029
            public const int ViewPager = 2130903081;
            
            static Layout() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public partial class Raw {
            
            // aapt resource value: 0x7f050000
            public const int consumer_onesignal_keep = 2131034112;
            
            static Raw() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Raw() {
            }
        }
        
        public partial class String {
            
            // aapt resource value: 0x7f070013
            public const int ApplicationName = 2131165203;
            
            // aapt resource value: 0x7f07003d
            public const int ButtonBarIntGetDrink = 2131165245;
            
            // aapt resource value: 0x7f07004e
            public const int ButtonCallFriends = 2131165262;
            
            // aapt resource value: 0x7f070076
            public const int ButtonContactUs = 2131165302;
            
            // aapt resource value: 0x7f07009a
            public const int ButtonCopyCode = 2131165338;
            
            // aapt resource value: 0x7f070095
            public const int ButtonDialogueUpdateOK = 2131165333;
            
            // aapt resource value: 0x7f07003b
            public const int ButtonGeolocOff = 2131165243;
            
            // aapt resource value: 0x7f07003a
            public const int ButtonGeolocOn = 2131165242;
            
            // aapt resource value: 0x7f070059
            public const int ButtonInvite = 2131165273;
            
            // aapt resource value: 0x7f07001d
            public const int ButtonJoinClub = 2131165213;
            
            // aapt resource value: 0x7f070024
            public const int ButtonLogin = 2131165220;
            
            // aapt resource value: 0x7f07007a
            public const int ButtonMenuHelp = 2131165306;
            
            // aapt resource value: 0x7f070079
            public const int ButtonMenuInvite = 2131165305;
            
            // aapt resource value: 0x7f070078
            public const int ButtonMenuPromo = 2131165304;
            
            // aapt resource value: 0x7f07007b
            public const int ButtonMenuSettings = 2131165307;
            
            // aapt resource value: 0x7f070077
            public const int ButtonMenuSub = 2131165303;
            
            // aapt resource value: 0x7f07007c
            public const int ButtonMenuTOU = 2131165308;
            
            // aapt resource value: 0x7f07002b
            public const int ButtonOK = 2131165227;
            
            // aapt resource value: 0x7f070083
            public const int ButtonProfBarHistory = 2131165315;
            
            // aapt resource value: 0x7f070087
            public const int ButtonProfeditCancel = 2131165319;
            
            // aapt resource value: 0x7f070085
            public const int ButtonProfeditCollection = 2131165317;
            
            // aapt resource value: 0x7f070086
            public const int ButtonProfeditPhoto = 2131165318;
            
            // aapt resource value: 0x7f07006b
            public const int ButtonPromoCode = 2131165291;
            
            // aapt resource value: 0x7f070056
            public const int ButtonPushNo = 2131165270;
            
            // aapt resource value: 0x7f070055
            public const int ButtonPushYes = 2131165269;
            
            // aapt resource value: 0x7f070025
            public const int ButtonRegister = 2131165221;
            
            // aapt resource value: 0x7f07002a
            public const int ButtonRememberPass = 2131165226;
            
            // aapt resource value: 0x7f07008c
            public const int ButtonSetCleanCache = 2131165324;
            
            // aapt resource value: 0x7f07008e
            public const int ButtonSetContactUs = 2131165326;
            
            // aapt resource value: 0x7f07008f
            public const int ButtonSetLogout = 2131165327;
            
            // aapt resource value: 0x7f07008d
            public const int ButtonSetRestoreBoughts = 2131165325;
            
            // aapt resource value: 0x7f07005b
            public const int ButtonShare = 2131165275;
            
            // aapt resource value: 0x7f070066
            public const int ButtonSub12Months = 2131165286;
            
            // aapt resource value: 0x7f070064
            public const int ButtonSub1Month = 2131165284;
            
            // aapt resource value: 0x7f070065
            public const int ButtonSub6Months = 2131165285;
            
            // aapt resource value: 0x7f07006f
            public const int ButtonSubExp = 2131165295;
            
            // aapt resource value: 0x7f070071
            public const int ButtonSubInvite = 2131165297;
            
            // aapt resource value: 0x7f07005f
            public const int DialConnectButton = 2131165279;
            
            // aapt resource value: 0x7f07005d
            public const int DialConnectHeader = 2131165277;
            
            // aapt resource value: 0x7f07005e
            public const int DialConnectText = 2131165278;
            
            // aapt resource value: 0x7f07005c
            public const int DialogueCopied = 2131165276;
            
            // aapt resource value: 0x7f070084
            public const int HeaderBarHistory = 2131165316;
            
            // aapt resource value: 0x7f070073
            public const int HeaderContactUs = 2131165299;
            
            // aapt resource value: 0x7f07004b
            public const int HeaderGetDrink = 2131165259;
            
            // aapt resource value: 0x7f070090
            public const int HeaderHelp = 2131165328;
            
            // aapt resource value: 0x7f070057
            public const int HeaderInvite = 2131165271;
            
            // aapt resource value: 0x7f07005a
            public const int HeaderInviteShare = 2131165274;
            
            // aapt resource value: 0x7f070069
            public const int HeaderPromoCode = 2131165289;
            
            // aapt resource value: 0x7f070053
            public const int HeaderPush = 2131165267;
            
            // aapt resource value: 0x7f070051
            public const int HeaderRateBar = 2131165265;
            
            // aapt resource value: 0x7f070088
            public const int HeaderSettings = 2131165320;
            
            // aapt resource value: 0x7f070060
            public const int HeaderSub = 2131165280;
            
            // aapt resource value: 0x7f070061
            public const int HeaderSubInvite = 2131165281;
            
            // aapt resource value: 0x7f070063
            public const int HeaderSubPeriod = 2131165283;
            
            // aapt resource value: 0x7f070092
            public const int HeaderTou = 2131165330;
            
            // aapt resource value: 0x7f070014
            public const int HeaderWelcome = 2131165204;
            
            // aapt resource value: 0x7f070012
            public const int Hello = 2131165202;
            
            // aapt resource value: 0x7f07001f
            public const int InputEmail = 2131165215;
            
            // aapt resource value: 0x7f07002f
            public const int InputPassOneMore = 2131165231;
            
            // aapt resource value: 0x7f070028
            public const int InputPassRemember = 2131165224;
            
            // aapt resource value: 0x7f070021
            public const int InputPassword = 2131165217;
            
            // aapt resource value: 0x7f07002d
            public const int InputUserName = 2131165229;
            
            // aapt resource value: 0x7f070067
            public const int Label1MonthFree = 2131165287;
            
            // aapt resource value: 0x7f070068
            public const int Label2MonthsFree = 2131165288;
            
            // aapt resource value: 0x7f070031
            public const int LabelAcceptEULA = 2131165233;
            
            // aapt resource value: 0x7f070040
            public const int LabelBarIntAdress = 2131165248;
            
            // aapt resource value: 0x7f070048
            public const int LabelBarIntDayFri = 2131165256;
            
            // aapt resource value: 0x7f070044
            public const int LabelBarIntDayMon = 2131165252;
            
            // aapt resource value: 0x7f070049
            public const int LabelBarIntDaySat = 2131165257;
            
            // aapt resource value: 0x7f07004a
            public const int LabelBarIntDaySun = 2131165258;
            
            // aapt resource value: 0x7f070047
            public const int LabelBarIntDayThu = 2131165255;
            
            // aapt resource value: 0x7f070045
            public const int LabelBarIntDayTue = 2131165253;
            
            // aapt resource value: 0x7f070046
            public const int LabelBarIntDayWed = 2131165254;
            
            // aapt resource value: 0x7f07003e
            public const int LabelBarIntDrinks = 2131165246;
            
            // aapt resource value: 0x7f070043
            public const int LabelBarIntHours = 2131165251;
            
            // aapt resource value: 0x7f07003f
            public const int LabelBarIntInfo = 2131165247;
            
            // aapt resource value: 0x7f070041
            public const int LabelBarIntPhone = 2131165249;
            
            // aapt resource value: 0x7f070042
            public const int LabelBarIntSite = 2131165250;
            
            // aapt resource value: 0x7f070075
            public const int LabelContactText = 2131165301;
            
            // aapt resource value: 0x7f070074
            public const int LabelContactTitle = 2131165300;
            
            // aapt resource value: 0x7f070094
            public const int LabelDialogueUpdate = 2131165332;
            
            // aapt resource value: 0x7f070026
            public const int LabelEULA = 2131165222;
            
            // aapt resource value: 0x7f07003c
            public const int LabelEditorsChoice = 2131165244;
            
            // aapt resource value: 0x7f07001e
            public const int LabelEmail = 2131165214;
            
            // aapt resource value: 0x7f070029
            public const int LabelEmailWasSent = 2131165225;
            
            // aapt resource value: 0x7f07004c
            public const int LabelGetDrink = 2131165260;
            
            // aapt resource value: 0x7f07004d
            public const int LabelGetDrinkCallFriends = 2131165261;
            
            // aapt resource value: 0x7f070050
            public const int LabelGetDrinkWait = 2131165264;
            
            // aapt resource value: 0x7f070091
            public const int LabelHelp = 2131165329;
            
            // aapt resource value: 0x7f070027
            public const int LabelInputPassHere = 2131165223;
            
            // aapt resource value: 0x7f070058
            public const int LabelInvite = 2131165272;
            
            // aapt resource value: 0x7f07002e
            public const int LabelPassOneMore = 2131165230;
            
            // aapt resource value: 0x7f070020
            public const int LabelPassword = 2131165216;
            
            // aapt resource value: 0x7f070081
            public const int LabelProfBarsVisited = 2131165313;
            
            // aapt resource value: 0x7f070082
            public const int LabelProfFavoriteBar = 2131165314;
            
            // aapt resource value: 0x7f07007d
            public const int LabelProfMemberFrom = 2131165309;
            
            // aapt resource value: 0x7f07007f
            public const int LabelProfMontlySaving = 2131165311;
            
            // aapt resource value: 0x7f07007e
            public const int LabelProfStatus = 2131165310;
            
            // aapt resource value: 0x7f070080
            public const int LabelProfTotalSaving = 2131165312;
            
            // aapt resource value: 0x7f07006a
            public const int LabelPromoCode = 2131165290;
            
            // aapt resource value: 0x7f070030
            public const int LabelPromoReg = 2131165232;
            
            // aapt resource value: 0x7f070054
            public const int LabelPush = 2131165268;
            
            // aapt resource value: 0x7f070052
            public const int LabelRateBar = 2131165266;
            
            // aapt resource value: 0x7f070022
            public const int LabelRememberMe = 2131165218;
            
            // aapt resource value: 0x7f070023
            public const int LabelRememberPass = 2131165219;
            
            // aapt resource value: 0x7f07008b
            public const int LabelSetCam = 2131165323;
            
            // aapt resource value: 0x7f07008a
            public const int LabelSetGeo = 2131165322;
            
            // aapt resource value: 0x7f070089
            public const int LabelSetPush = 2131165321;
            
            // aapt resource value: 0x7f070062
            public const int LabelSub = 2131165282;
            
            // aapt resource value: 0x7f07006e
            public const int LabelSubExp = 2131165294;
            
            // aapt resource value: 0x7f070072
            public const int LabelSubLeft = 2131165298;
            
            // aapt resource value: 0x7f070070
            public const int LabelSubscriptionExp = 2131165296;
            
            // aapt resource value: 0x7f07004f
            public const int LabelTimeToNewDrink = 2131165263;
            
            // aapt resource value: 0x7f070093
            public const int LabelTou = 2131165331;
            
            // aapt resource value: 0x7f070039
            public const int LabelTurnOnGeoloc = 2131165241;
            
            // aapt resource value: 0x7f07002c
            public const int LabelUserName = 2131165228;
            
            // aapt resource value: 0x7f07006d
            public const int MessagePromoExpired = 2131165293;
            
            // aapt resource value: 0x7f07006c
            public const int MessagePromoOk = 2131165292;
            
            // aapt resource value: 0x7f070099
            public const int PromptButtonDontRemind = 2131165337;
            
            // aapt resource value: 0x7f070097
            public const int PromptButtonRemindLater = 2131165335;
            
            // aapt resource value: 0x7f070098
            public const int PromptButtonReviewApp = 2131165336;
            
            // aapt resource value: 0x7f070096
            public const int PromptHeaderRateApp = 2131165334;
            
            // aapt resource value: 0x7f070032
            public const int WarningEmailExist = 2131165234;
            
            // aapt resource value: 0x7f070034
            public const int WarningEmailNotExist = 2131165236;
            
            // aapt resource value: 0x7f070037
            public const int WarningEmailWrong = 2131165239;
            
            // aapt resource value: 0x7f070038
            public const int WarningNoConnect = 2131165240;
            
            // aapt resource value: 0x7f070036
            public const int WarningPassMinLength = 2131165238;
            
            // aapt resource value: 0x7f070035
            public const int WarningPassNotMatch = 2131165237;
            
            // aapt resource value: 0x7f070033
            public const int WarningPassWrong = 2131165235;
            
            // aapt resource value: 0x7f070000
            public const int common_google_play_services_enable_button = 2131165184;
            
            // aapt resource value: 0x7f070001
            public const int common_google_play_services_enable_text = 2131165185;
            
            // aapt resource value: 0x7f070002
            public const int common_google_play_services_enable_title = 2131165186;
            
            // aapt resource value: 0x7f070003
            public const int common_google_play_services_install_button = 2131165187;
            
            // aapt resource value: 0x7f070004
            public const int common_google_play_services_install_text = 2131165188;
            
            // aapt resource value: 0x7f070005
            public const int common_google_play_services_install_title = 2131165189;
            
            // aapt resource value: 0x7f070006
            public const int common_google_play_services_notification_ticker = 2131165190;
            
            // aapt resource value: 0x7f070010
            public const int common_google_play_services_unknown_issue = 2131165200;
            
            // aapt resource value: 0x7f070007
            public const int common_google_play_services_unsupported_text = 2131165191;
            
            // aapt resource value: 0x7f070008
            public const int common_google_play_services_update_button = 2131165192;
            
            // aapt resource value: 0x7f070009
            public const int common_google_play_services_update_text = 2131165193;
            
            // aapt resource value: 0x7f07000a
            public const int common_google_play_services_update_title = 2131165194;
            
            // aapt resource value: 0x7f07000b
            public const int common_google_play_services_updating_text = 2131165195;
            
            // aapt resource value: 0x7f07000c
            public const int common_google_play_services_wear_update_text = 2131165196;
            
            // aapt resource value: 0x7f07000d
            public const int common_open_on_phone = 2131165197;
            
            // aapt resource value: 0x7f07000e
            public const int common_signin_button_text = 2131165198;
            
            // aapt resource value: 0x7f07000f
            public const int common_signin_button_text_long = 2131165199;
            
            // aapt resource value: 0x7f070015
            public const int intro0Header = 2131165205;
            
            // aapt resource value: 0x7f070016
            public const int intro0Text = 2131165206;
            
            // aapt resource value: 0x7f070017
            public const int intro1Header = 2131165207;
            
            // aapt resource value: 0x7f070018
            public const int intro1Text = 2131165208;
            
            // aapt resource value: 0x7f070019
            public const int intro2Header = 2131165209;
            
            // aapt resource value: 0x7f07001a
            public const int intro2Text = 2131165210;
            
            // aapt resource value: 0x7f07001b
            public const int introFreeHeader = 2131165211;
            
            // aapt resource value: 0x7f07001c
            public const int introFreeText = 2131165212;
            
            // aapt resource value: 0x7f070011
            public const int library_name = 2131165201;
            
            // aapt resource value: 0x7f07009b
            public const int reg_input_error = 2131165339;
            
            // aapt resource value: 0x7f07009c
            public const int reg_no_internet = 2131165340;
            
            // aapt resource value: 0x7f07009d
            public const int reg_small_pass = 2131165341;
            
            // aapt resource value: 0x7f07009e
            public const int reg_too_small_pass = 2131165342;
            
            // aapt resource value: 0x7f07009f
            public const int reg_user_exists = 2131165343;
            
            // aapt resource value: 0x7f0700a0
            public const int reg_wrong_email = 2131165344;
            
            static String() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public partial class Style {
            
            // aapt resource value: 0x7f090004
            public const int intercept_suggestion_background = 2131296260;
            
            // aapt resource value: 0x7f090001
            public const int intercept_suggestion_commentstyle = 2131296257;
            
            // aapt resource value: 0x7f090002
            public const int intercept_suggestion_donebuttonstyle = 2131296258;
            
            // aapt resource value: 0x7f090000
            public const int intercept_suggestion_headerstyle = 2131296256;
            
            // aapt resource value: 0x7f090003
            public const int intercept_suggestion_idstyle = 2131296259;
            
            static Style() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public partial class Styleable {
            
            public static int[] CustomTextView = new int[] {
                    2130771997,
                    2130771998};
            
            // aapt resource value: 1
            public const int CustomTextView_style = 1;
            
            // aapt resource value: 0
            public const int CustomTextView_typeface = 0;
            
            public static int[] LoadingImageView = new int[] {
                    2130771991,
                    2130771992,
                    2130771993};
            
            // aapt resource value: 2
            public const int LoadingImageView_circleCrop = 2;
            
            // aapt resource value: 1
            public const int LoadingImageView_imageAspectRatio = 1;
            
            // aapt resource value: 0
            public const int LoadingImageView_imageAspectRatioAdjust = 0;
            
            public static int[] MapAttrs = new int[] {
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
                    2130771981,
                    2130771982,
                    2130771983,
                    2130771984,
                    2130771985,
                    2130771986,
                    2130771987,
                    2130771988,
                    2130771989,
                    2130771990};
            
            // aapt resource value: 16
            public const int MapAttrs_ambientEnabled = 16;
            
            // aapt resource value: 1
            public const int MapAttrs_cameraBearing = 1;
            
            // aapt resource value: 18
            public const int MapAttrs_cameraMaxZoomPreference = 18;
            
            // aapt resource value: 17
            public const int MapAttrs_cameraMinZoomPreference = 17;
            
            // aapt resource value: 2
            public const int MapAttrs_cameraTargetLat = 2;
            
            // aapt resource value: 3
            public const int MapAttrs_cameraTargetLng = 3;
            
            // aapt resource value: 4
            public const int MapAttrs_cameraTilt = 4;
            
            // aapt resource value: 5
            public const int MapAttrs_cameraZoom = 5;
            
            // aapt resource value: 21
            public const int MapAttrs_latLngBoundsNorthEastLatitude = 21;
            
            // aapt resource value: 22
            public const int MapAttrs_latLngBoundsNorthEastLongitude = 22;
            
            // aapt resource value: 19
            public const int MapAttrs_latLngBoundsSouthWestLatitude = 19;
            
            // aapt resource value: 20
            public const int MapAttrs_latLngBoundsSouthWestLongitude = 20;
            
            // aapt resource value: 6
            public const int MapAttrs_liteMode = 6;
            
            // aapt resource value: 0
            public const int MapAttrs_mapType = 0;
            
            // aapt resource value: 7
            public const int MapAttrs_uiCompass = 7;
            
            // aapt resource value: 15
            public const int MapAttrs_uiMapToolbar = 15;
            
            // aapt resource value: 8
            public const int MapAttrs_uiRotateGestures = 8;
            
            // aapt resource value: 9
            public const int MapAttrs_uiScrollGestures = 9;
            
            // aapt resource value: 10
            public const int MapAttrs_uiTiltGestures = 10;
            
            // aapt resource value: 11
            public const int MapAttrs_uiZoomControls = 11;
            
            // aapt resource value: 12
            public const int MapAttrs_uiZoomGestures = 12;
            
            // aapt resource value: 13
            public const int MapAttrs_useViewLifecycle = 13;
            
            // aapt resource value: 14
            public const int MapAttrs_zOrderOnTop = 14;
            
            public static int[] SignInButton = new int[] {
                    2130771994,
                    2130771995,
                    2130771996};
            
            // aapt resource value: 0
            public const int SignInButton_buttonSize = 0;
            
            // aapt resource value: 1
            public const int SignInButton_colorScheme = 1;
            
            // aapt resource value: 2
            public const int SignInButton_scopeUris = 2;
            
            static Styleable() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace Airsoftandroidappv2 {
	
	
	/// <summary>
	///  Auto-generated class containing application resources
	/// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "Xamarin.Android.Build.Tasks", "1.0.0.0" )]
    public class Resource {
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
		
		public static void UpdateIdValues()
		{
		}
		
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int arrowDown = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int arrowRight = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int bluetooth = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int bluetooth_activated = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int common_full_open_on_phone = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int common_google_signin_btn_icon_dark = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int common_google_signin_btn_icon_dark_focused = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int common_google_signin_btn_icon_dark_normal = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int common_google_signin_btn_icon_disabled = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int common_google_signin_btn_icon_light = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int common_google_signin_btn_icon_light_focused = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int common_google_signin_btn_icon_light_normal = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int common_google_signin_btn_icon_light_normal_background = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int common_google_signin_btn_text_dark = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int common_google_signin_btn_text_dark_focused = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int common_google_signin_btn_text_dark_normal = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int common_google_signin_btn_text_dark_normal_background = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int common_google_signin_btn_text_disabled = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int common_google_signin_btn_text_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int common_google_signin_btn_text_light_focused = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int common_google_signin_btn_text_light_normal = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int common_google_signin_btn_text_light_normal_background = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int DefaultProfilePic = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int edit = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int googleg_disabled_color_18 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int googleg_standard_color_18 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int icon = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int icon_settings = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int Login = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int Login_old = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int newBackground = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int notification_action_background = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int notification_bg = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int notification_bg_low = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int notification_bg_low_normal = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int notification_bg_low_pressed = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int notification_bg_normal = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int notification_bg_normal_pressed = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int notification_icon_background = 2130837543;
			
			// aapt resource value: 0x7f02002a
			public const int notification_template_icon_bg = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int notification_template_icon_low_bg = 2130837547;
			
			// aapt resource value: 0x7f020028
			public const int notification_tile_bg = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int notify_panel_notification_icon_bg = 2130837545;
			
			// aapt resource value: 0x7f02002c
			public const int addbutton = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int avataravd = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int connect = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int directionsarrow = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int icons8womanlook100 = 2130837552;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Attribute
		{
			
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
			
			// aapt resource value: 0x7f010024
			public const int font = 2130772004;
			
			// aapt resource value: 0x7f01001d
			public const int fontProviderAuthority = 2130771997;
			
			// aapt resource value: 0x7f010020
			public const int fontProviderCerts = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int fontProviderFetchStrategy = 2130772001;
			
			// aapt resource value: 0x7f010022
			public const int fontProviderFetchTimeout = 2130772002;
			
			// aapt resource value: 0x7f01001e
			public const int fontProviderPackage = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int fontProviderQuery = 2130771999;
			
			// aapt resource value: 0x7f010023
			public const int fontStyle = 2130772003;
			
			// aapt resource value: 0x7f010025
			public const int fontWeight = 2130772005;
			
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
			
			// aapt resource value: 0x7f01001c
			public const int scopeUris = 2130771996;
			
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
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f07000f
			public const int common_google_signin_btn_text_dark = 2131165199;
			
			// aapt resource value: 0x7f070000
			public const int common_google_signin_btn_text_dark_default = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int common_google_signin_btn_text_dark_disabled = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int common_google_signin_btn_text_dark_focused = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_google_signin_btn_text_dark_pressed = 2131165187;
			
			// aapt resource value: 0x7f070010
			public const int common_google_signin_btn_text_light = 2131165200;
			
			// aapt resource value: 0x7f070004
			public const int common_google_signin_btn_text_light_default = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int common_google_signin_btn_text_light_disabled = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int common_google_signin_btn_text_light_focused = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int common_google_signin_btn_text_light_pressed = 2131165191;
			
			// aapt resource value: 0x7f070011
			public const int common_google_signin_btn_tint = 2131165201;
			
			// aapt resource value: 0x7f07000b
			public const int notification_action_color_filter = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int notification_icon_bg_color = 2131165196;
			
			// aapt resource value: 0x7f070008
			public const int notification_material_background_media_default_color = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int primary_text_default_material_dark = 2131165193;
			
			// aapt resource value: 0x7f07000d
			public const int ripple_material_light = 2131165197;
			
			// aapt resource value: 0x7f07000a
			public const int secondary_text_default_material_dark = 2131165194;
			
			// aapt resource value: 0x7f07000e
			public const int secondary_text_default_material_light = 2131165198;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Color()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f0a0004
			public const int compat_button_inset_horizontal_material = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int compat_button_inset_vertical_material = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int compat_button_padding_horizontal_material = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int compat_button_padding_vertical_material = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int compat_control_corner_material = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int notification_action_icon_size = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int notification_action_text_size = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int notification_big_circle_margin = 2131361803;
			
			// aapt resource value: 0x7f0a0001
			public const int notification_content_margin_start = 2131361793;
			
			// aapt resource value: 0x7f0a000c
			public const int notification_large_icon_height = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int notification_large_icon_width = 2131361805;
			
			// aapt resource value: 0x7f0a0002
			public const int notification_main_column_padding_top = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int notification_media_narrow_margin = 2131361795;
			
			// aapt resource value: 0x7f0a000e
			public const int notification_right_icon_size = 2131361806;
			
			// aapt resource value: 0x7f0a0000
			public const int notification_right_side_padding_top = 2131361792;
			
			// aapt resource value: 0x7f0a000f
			public const int notification_small_icon_background_padding = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int notification_small_icon_size_as_large = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int notification_subtext_size = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int notification_top_pad = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int notification_top_pad_large_text = 2131361811;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Dimension()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f0b0024
			public const int JoinGameLinearLayout = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int JoinTeamLinearLayout = 2131427365;
			
			// aapt resource value: 0x7f0b0027
			public const int LeaderboardGridLayout = 2131427367;
			
			// aapt resource value: 0x7f0b0031
			public const int NewGamePageLinearLayout = 2131427377;
			
			// aapt resource value: 0x7f0b0033
			public const int NewGamePageSecondLayout = 2131427379;
			
			// aapt resource value: 0x7f0b0052
			public const int TeamPageLinearLayout = 2131427410;
			
			// aapt resource value: 0x7f0b0038
			public const int action0 = 2131427384;
			
			// aapt resource value: 0x7f0b0035
			public const int action_container = 2131427381;
			
			// aapt resource value: 0x7f0b003c
			public const int action_divider = 2131427388;
			
			// aapt resource value: 0x7f0b0036
			public const int action_image = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int action_text = 2131427383;
			
			// aapt resource value: 0x7f0b0046
			public const int actions = 2131427398;
			
			// aapt resource value: 0x7f0b000a
			public const int adjust_height = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int adjust_width = 2131427339;
			
			// aapt resource value: 0x7f0b0012
			public const int @async = 2131427346;
			
			// aapt resource value: 0x7f0b000f
			public const int auto = 2131427343;
			
			// aapt resource value: 0x7f0b0013
			public const int blocking = 2131427347;
			
			// aapt resource value: 0x7f0b001e
			public const int btnAddTeam = 2131427358;
			
			// aapt resource value: 0x7f0b0032
			public const int btnCreateTeam = 2131427378;
			
			// aapt resource value: 0x7f0b002f
			public const int btnHome = 2131427375;
			
			// aapt resource value: 0x7f0b0022
			public const int btnJoinGame = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int btnLeaderboard = 2131427363;
			
			// aapt resource value: 0x7f0b0030
			public const int btnLogOut = 2131427376;
			
			// aapt resource value: 0x7f0b0021
			public const int btnNewGame = 2131427361;
			
			// aapt resource value: 0x7f0b002b
			public const int btnProfile = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int btnRadar = 2131427372;
			
			// aapt resource value: 0x7f0b004f
			public const int btnSave = 2131427407;
			
			// aapt resource value: 0x7f0b002e
			public const int btnSettings = 2131427374;
			
			// aapt resource value: 0x7f0b0034
			public const int btnStartLobby = 2131427380;
			
			// aapt resource value: 0x7f0b002d
			public const int btnTeams = 2131427373;
			
			// aapt resource value: 0x7f0b0019
			public const int button1 = 2131427353;
			
			// aapt resource value: 0x7f0b002a
			public const int button2 = 2131427370;
			
			// aapt resource value: 0x7f0b0039
			public const int cancel_action = 2131427385;
			
			// aapt resource value: 0x7f0b0041
			public const int chronometer = 2131427393;
			
			// aapt resource value: 0x7f0b0010
			public const int dark = 2131427344;
			
			// aapt resource value: 0x7f0b004a
			public const int editButton = 2131427402;
			
			// aapt resource value: 0x7f0b0048
			public const int end_padder = 2131427400;
			
			// aapt resource value: 0x7f0b0014
			public const int forever = 2131427348;
			
			// aapt resource value: 0x7f0b0005
			public const int hybrid = 2131427333;
			
			// aapt resource value: 0x7f0b0043
			public const int icon = 2131427395;
			
			// aapt resource value: 0x7f0b0047
			public const int icon_group = 2131427399;
			
			// aapt resource value: 0x7f0b000c
			public const int icon_only = 2131427340;
			
			// aapt resource value: 0x7f0b0017
			public const int imgvConnect = 2131427351;
			
			// aapt resource value: 0x7f0b001f
			public const int imgvProfilePic = 2131427359;
			
			// aapt resource value: 0x7f0b0042
			public const int info = 2131427394;
			
			// aapt resource value: 0x7f0b0015
			public const int italic = 2131427349;
			
			// aapt resource value: 0x7f0b0011
			public const int light = 2131427345;
			
			// aapt resource value: 0x7f0b0000
			public const int line1 = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int line3 = 2131427329;
			
			// aapt resource value: 0x7f0b0050
			public const int map = 2131427408;
			
			// aapt resource value: 0x7f0b003b
			public const int media_actions = 2131427387;
			
			// aapt resource value: 0x7f0b0053
			public const int menu_settings = 2131427411;
			
			// aapt resource value: 0x7f0b0006
			public const int none = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int normal = 2131427335;
			
			// aapt resource value: 0x7f0b0045
			public const int notification_background = 2131427397;
			
			// aapt resource value: 0x7f0b003e
			public const int notification_main_column = 2131427390;
			
			// aapt resource value: 0x7f0b003d
			public const int notification_main_column_container = 2131427389;
			
			// aapt resource value: 0x7f0b0044
			public const int right_icon = 2131427396;
			
			// aapt resource value: 0x7f0b003f
			public const int right_side = 2131427391;
			
			// aapt resource value: 0x7f0b0008
			public const int satellite = 2131427336;
			
			// aapt resource value: 0x7f0b001d
			public const int spinnerTeamColor = 2131427357;
			
			// aapt resource value: 0x7f0b000d
			public const int standard = 2131427341;
			
			// aapt resource value: 0x7f0b003a
			public const int status_bar_latest_event_content = 2131427386;
			
			// aapt resource value: 0x7f0b0009
			public const int terrain = 2131427337;
			
			// aapt resource value: 0x7f0b0002
			public const int text = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int text2 = 2131427331;
			
			// aapt resource value: 0x7f0b0018
			public const int textView1 = 2131427352;
			
			// aapt resource value: 0x7f0b004c
			public const int textView2 = 2131427404;
			
			// aapt resource value: 0x7f0b0040
			public const int time = 2131427392;
			
			// aapt resource value: 0x7f0b0004
			public const int title = 2131427332;
			
			// aapt resource value: 0x7f0b0026
			public const int toggleButton = 2131427366;
			
			// aapt resource value: 0x7f0b0016
			public const int toolbar = 2131427350;
			
			// aapt resource value: 0x7f0b004d
			public const int txtNewPassword = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int txtNewPasswordCheck = 2131427406;
			
			// aapt resource value: 0x7f0b004b
			public const int txtNewUsername = 2131427403;
			
			// aapt resource value: 0x7f0b0029
			public const int txtPassword = 2131427369;
			
			// aapt resource value: 0x7f0b0051
			public const int txtPassword2 = 2131427409;
			
			// aapt resource value: 0x7f0b001b
			public const int txtTeamName = 2131427355;
			
			// aapt resource value: 0x7f0b0028
			public const int txtUsername = 2131427368;
			
			// aapt resource value: 0x7f0b001c
			public const int txtViewTeamColor = 2131427356;
			
			// aapt resource value: 0x7f0b001a
			public const int txtViewTeamName = 2131427354;
			
			// aapt resource value: 0x7f0b0020
			public const int txtvUsername = 2131427360;
			
			// aapt resource value: 0x7f0b0049
			public const int vwProfile = 2131427401;
			
			// aapt resource value: 0x7f0b000e
			public const int wide = 2131427342;
			
			// aapt resource value: 0x7f0b0054
			public const int BLEButton = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int ButtonLogin = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int ButtonMakeTeam = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int ButtonRegister = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int ButtonStartLobby = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int ColorSelect = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int ConnectionDoneButton = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int Createteambutton = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int EditTextPassword = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int EditTextUsername = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int JoinGameBtn = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int JoinTeamButton = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int KmOrFlag = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int Layout123 = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int Leaderboard = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int LeaderboardMainButton = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int LogoutMainButton = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int MakeNewGameButton = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int MakeNewTeamButton = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int NewGameBtn = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int ProfielMainButton = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int ProfilePicture = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int RadarMainButton = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int SecondLayout = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int Theamslineair = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int ToolbarHome = 2131427437;
			
			// aapt resource value: 0x7f0b006e
			public const int Username = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int buttonRegisterUser = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int connectImageView = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int imageViewSettings = 2131427441;
			
			// aapt resource value: 0x7f0b0072
			public const int linLayTeams = 2131427442;
			
			// aapt resource value: 0x7f0b0073
			public const int newPassword = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int newPasswordCheck = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int newUsername = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int passwordRegister = 2131427446;
			
			// aapt resource value: 0x7f0b0077
			public const int passwordRegisterRe = 2131427447;
			
			// aapt resource value: 0x7f0b0078
			public const int teamnameEditText = 2131427448;
			
			// aapt resource value: 0x7f0b0079
			public const int toolbar1 = 2131427449;
			
			// aapt resource value: 0x7f0b007a
			public const int updateSettings = 2131427450;
			
			// aapt resource value: 0x7f0b007b
			public const int usernameRegister = 2131427451;
			
			// aapt resource value: 0x7f0b007c
			public const int usernameSettings = 2131427452;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f040000
			public const int BluetoothPage = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int CreateTeamPopUp = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int HomePage = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int JoinGamePage = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int JoinTeamPage = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int LeaderboardPage = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int LoginPage = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int MainPage = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int NewGamePage = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int notification_action = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int notification_action_tombstone = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int notification_media_action = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int notification_media_cancel_action = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int notification_template_big_media = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int notification_template_big_media_custom = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int notification_template_big_media_narrow = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int notification_template_big_media_narrow_custom = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int notification_template_custom_big = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int notification_template_icon_group = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int notification_template_lines_media = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int notification_template_media = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int notification_template_media_custom = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int notification_template_part_chronometer = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int notification_template_part_time = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int ProfilePage = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int RadarPage = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int RegisterPage = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int TeamPage = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int toolbar = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int CreateTeamDialog = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int Home = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int JoinGame = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int Login = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int NewGame = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int ProfileActivity = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int RadarActivity = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int TeamActivity = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int registerLayout = 2130968613;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Layout()
			{
			}
		}
		
		public class Mipmap
		{
			
			// aapt resource value: 0x7f030000
			public const int icon = 2130903040;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Mipmap()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f060013
			public const int GoogleKey = 2131099667;
			
			// aapt resource value: 0x7f060012
			public const int app_name = 2131099666;
			
			// aapt resource value: 0x7f060001
			public const int common_google_play_services_enable_button = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int common_google_play_services_enable_text = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int common_google_play_services_enable_title = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int common_google_play_services_install_button = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int common_google_play_services_install_text = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int common_google_play_services_install_title = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int common_google_play_services_notification_ticker = 2131099655;
			
			// aapt resource value: 0x7f060000
			public const int common_google_play_services_unknown_issue = 2131099648;
			
			// aapt resource value: 0x7f060008
			public const int common_google_play_services_unsupported_text = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int common_google_play_services_update_button = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int common_google_play_services_update_text = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int common_google_play_services_update_title = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int common_google_play_services_updating_text = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int common_google_play_services_wear_update_text = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int common_open_on_phone = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int common_signin_button_text = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int common_signin_button_text_long = 2131099664;
			
			// aapt resource value: 0x7f060015
			public const int drawer_close = 2131099669;
			
			// aapt resource value: 0x7f060014
			public const int drawer_open = 2131099668;
			
			// aapt resource value: 0x7f060016
			public const int sharePicture = 2131099670;
			
			// aapt resource value: 0x7f060011
			public const int status_bar_notification_info_overflow = 2131099665;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f08000c
			public const int MyTheme = 2131230732;
			
			// aapt resource value: 0x7f080005
			public const int TextAppearance_Compat_Notification = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int TextAppearance_Compat_Notification_Info = 2131230726;
			
			// aapt resource value: 0x7f080000
			public const int TextAppearance_Compat_Notification_Info_Media = 2131230720;
			
			// aapt resource value: 0x7f08000b
			public const int TextAppearance_Compat_Notification_Line2 = 2131230731;
			
			// aapt resource value: 0x7f080004
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131230724;
			
			// aapt resource value: 0x7f080001
			public const int TextAppearance_Compat_Notification_Media = 2131230721;
			
			// aapt resource value: 0x7f080007
			public const int TextAppearance_Compat_Notification_Time = 2131230727;
			
			// aapt resource value: 0x7f080002
			public const int TextAppearance_Compat_Notification_Time_Media = 2131230722;
			
			// aapt resource value: 0x7f080008
			public const int TextAppearance_Compat_Notification_Title = 2131230728;
			
			// aapt resource value: 0x7f080003
			public const int TextAppearance_Compat_Notification_Title_Media = 2131230723;
			
			// aapt resource value: 0x7f080009
			public const int Widget_Compat_NotificationActionContainer = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int Widget_Compat_NotificationActionText = 2131230730;
			
			// aapt resource value: 0x7f08000d
			public const int FullScreenDialogStyle = 2131230733;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Style()
			{
			}
		}
		
		public class Styleable
		{
			
			public static int[] FontFamily = new int[] {
					2130771997,
					2130771998,
					2130771999,
					2130772000,
					2130772001,
					2130772002};
			
			// aapt resource value: 0
			public const int FontFamily_fontProviderAuthority = 0;
			
			// aapt resource value: 3
			public const int FontFamily_fontProviderCerts = 3;
			
			// aapt resource value: 4
			public const int FontFamily_fontProviderFetchStrategy = 4;
			
			// aapt resource value: 5
			public const int FontFamily_fontProviderFetchTimeout = 5;
			
			// aapt resource value: 1
			public const int FontFamily_fontProviderPackage = 1;
			
			// aapt resource value: 2
			public const int FontFamily_fontProviderQuery = 2;
			
			public static int[] FontFamilyFont = new int[] {
					2130772003,
					2130772004,
					2130772005};
			
			// aapt resource value: 1
			public const int FontFamilyFont_font = 1;
			
			// aapt resource value: 0
			public const int FontFamilyFont_fontStyle = 0;
			
			// aapt resource value: 2
			public const int FontFamilyFont_fontWeight = 2;
			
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
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Styleable()
			{
			}
		}
		
		public class Boolean
		{
			
			// aapt resource value: 0x7f090000
			public const int abc_action_bar_embed_tabs = 2131296256;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Boolean()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f050001
			public const int cancel_button_image_alpha = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int google_play_services_version = 2131034112;
			
			// aapt resource value: 0x7f050002
			public const int status_bar_notification_info_maxnum = 2131034114;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Integer()
			{
			}
		}
		
		public class Menu
		{
			
			// aapt resource value: 0x7f0c0000
			public const int top_menus = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int top_menus_home = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int form_menu_items = 2131492866;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Menu()
			{
			}
		}
	}
}
#pragma warning restore 1591

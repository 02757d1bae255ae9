#pragma warning disable 1591

namespace Examen_C_Free
{
	
	public partial class Resource {
		
		public partial class Animation {
			
			// aapt resource value: 0x7f010000
			public const int abc_fade_in = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int abc_fade_out = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int animAlpha = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int animAlpha2 = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int slide_in_right = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int slide_out_left = 2130771973;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f030000
			public const int pochta_array = 2130903040;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f080000
			public const int AbController_fast_fade = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int AbController_medium_delay = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int B = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int Bonus_A1 = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int Bonus_A2 = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int Bonus_C = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int Bonus_D = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int Bonus_E = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int Exam_All = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int Icon = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int iconT = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int k0112 = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int overshoot_grow = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int toggle_selector = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int toggle_selector_green = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int toggle_selector_red = 2131230735;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f090000
			public const int AdMob = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int AdMobbb = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int ButtonEkzanen = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int ButtonIzbranoe = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int ButtonMarafon = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int ButtonObuchenie = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int ButtonOtziv = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int Layout01 = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int MyTextView = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int action_new_bilet = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int action_povtor_bilet = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int action_pred_bilet = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int action_sled_bilet = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int adView = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int btnColNeVernih = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int btnColVernih = 2131296271;
			
			// aapt resource value: 0x7f09005f
			public const int btnOtvet1 = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int btnOtvet2 = 2131296352;
			
			// aapt resource value: 0x7f090061
			public const int btnOtvet3 = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int btnOtvet4 = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int btnOtvet5 = 2131296355;
			
			// aapt resource value: 0x7f090010
			public const int btn_dial_marafon_Prodolzit = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int btn_dial_marafon_Start = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int cbNo0 = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int cbNo1 = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int cbNo2 = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int cbNo3 = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int cleanrezAllPrawil = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int cleanrezMarafon = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int drawerLayout = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int idEkzamenPicture = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int idEkzamenVopros = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int idNotOnline = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int idviewpaggerEkzamen = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int imageKat = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int imageView1 = 2131296286;
			
			// aapt resource value: 0x7f0900e8
			public const int imageView_Picture = 2131296488;
			
			// aapt resource value: 0x7f09001f
			public const int itemNew = 2131296287;
			
			// aapt resource value: 0x7f0900f6
			public const int linearLayout1 = 2131296502;
			
			// aapt resource value: 0x7f090020
			public const int linearl = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int listview_bonus_icon = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int listview_bonus_title = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int lvBileti = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int lvlistBonus = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int mLeftDrawer = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int textCount = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int textDrawerItem = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int textKatEkzamen = 2131296296;
			
			// aapt resource value: 0x7f090189
			public const int textView_NoOnline = 2131296649;
			
			// aapt resource value: 0x7f090187
			public const int textView_Vopros = 2131296647;
			
			// aapt resource value: 0x7f090029
			public const int toggleButton1 = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int toggleButton2 = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int toggleButton3 = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int toggleButton4 = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int toggleButton5 = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public const int toggleButton6 = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int toggleButton7 = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int toggleButton8 = 2131296304;
			
			// aapt resource value: 0x7f09012d
			public const int viewPager = 2131296557;
			
			// aapt resource value: 0x7f090031
			public const int viewPagerVopros = 2131296305;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0c0000
			public const int Bonus_Layout = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int DrawerListItem = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int MainActivity = 2131492866;
			
			// aapt resource value: 0x7f0c0032
			public const int Marafon_Voprosi_Fragment = 2131492914;
			
			// aapt resource value: 0x7f0c0003
			public const int Obuchenie_Bileti_Kat = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int Setting = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int ViewPagerLayout = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int dialog_marafon = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int ekzamen = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int fragment_ekzamen_voprosi = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int listview_bonus = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int Заставка = 2131492874;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0d0000
			public const int ekzamen_menu = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int ekzamen_menu_osh = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int toolbar_menu = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int toolbar_menu_ekzamen = 2131558403;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Raw {
			
			// aapt resource value: 0x7f100000
			public const int Zvuk_Tik = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int zvukP = 2131755009;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f110000
			public const int CloseDrawer = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int LogErrorTAG = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int NameApp = 2131820546;
			
			// aapt resource value: 0x7f110003
			public const int OpenDrawer = 2131820547;
			
			// aapt resource value: 0x7f110004
			public const int banner_ad_unit_id1 = 2131820548;
			
			// aapt resource value: 0x7f110005
			public const int banner_ad_unit_idInterstitial = 2131820549;
			
			// aapt resource value: 0x7f110006
			public const int banner_ad_unit_id_video = 2131820550;
			
			// aapt resource value: 0x7f110007
			public const int developer_options = 2131820551;
			
			// aapt resource value: 0x7f110008
			public const int ButtonEkzanen = 2131820552;
			
			// aapt resource value: 0x7f110009
			public const int ButtonIzbranoe = 2131820553;
			
			// aapt resource value: 0x7f11000a
			public const int ButtonMarafon = 2131820554;
			
			// aapt resource value: 0x7f11000b
			public const int ButtonObuchenie = 2131820555;
			
			// aapt resource value: 0x7f11000c
			public const int ButtonOtziv = 2131820556;
			
			// aapt resource value: 0x7f11000d
			public const int DialogMarafon = 2131820557;
			
			// aapt resource value: 0x7f11000e
			public const int MyTextView = 2131820558;
			
			// aapt resource value: 0x7f11000f
			public const int TextCount = 2131820559;
			
			// aapt resource value: 0x7f110010
			public const int TextKatEkzamen = 2131820560;
			
			// aapt resource value: 0x7f110011
			public const int btn_dial_marafon_Prodolzit = 2131820561;
			
			// aapt resource value: 0x7f110012
			public const int btn_dial_marafon_Start = 2131820562;
			
			// aapt resource value: 0x7f110013
			public const int cbNo0 = 2131820563;
			
			// aapt resource value: 0x7f110014
			public const int cbNo1 = 2131820564;
			
			// aapt resource value: 0x7f110015
			public const int cbNo2 = 2131820565;
			
			// aapt resource value: 0x7f110016
			public const int cbNo3 = 2131820566;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f120000
			public const int MyTheme = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int MyTheme_DialogCustomAnimationMAFON = 2131886081;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			// aapt resource value: { 0x7f040038, 0x7f04003f, 0x7f040040, 0x7f0400b9, 0x7f0400ba, 0x7f0400bb, 0x7f0400bc, 0x7f0400bd, 0x7f0400be, 0x7f0400d8, 0x7f0400e2, 0x7f0400e3, 0x7f0400f6, 0x7f040132, 0x7f040138, 0x7f04013e, 0x7f04013f, 0x7f040141, 0x7f04014d, 0x7f04015a, 0x7f04018d, 0x7f0401ad, 0x7f0401c5, 0x7f0401c9, 0x7f0401ca, 0x7f040209, 0x7f04020c, 0x7f040254, 0x7f04025e }
			public static int[] ActionBar;
			
			// aapt resource value: { 0x10100b3 }
			public static int[] ActionBarLayout;
			
			// aapt resource value: { 0x101013f }
			public static int[] ActionMenuItemView;
			
			// aapt resource value: { -1 }
			public static int[] ActionMenuView;
			
			// aapt resource value: { 0x7f040038, 0x7f04003f, 0x7f04009b, 0x7f040132, 0x7f04020c, 0x7f04025e }
			public static int[] ActionMode;
			
			// aapt resource value: { 0x7f04010a, 0x7f04014e }
			public static int[] ActivityChooserView;
			
			// aapt resource value: { 0x7f040023, 0x7f040024, 0x7f040025 }
			public static int[] AdsAttrs;
			
			// aapt resource value: { 0x10100f2, 0x7f040068, 0x7f040069, 0x7f040182, 0x7f040183, 0x7f0401aa, 0x7f0401e8, 0x7f0401ea }
			public static int[] AlertDialog;
			
			// aapt resource value: { 0x101011c, 0x1010194, 0x1010195, 0x1010196, 0x101030c, 0x101030d }
			public static int[] AnimatedStateListDrawableCompat;
			
			// aapt resource value: { 0x10100d0, 0x1010199 }
			public static int[] AnimatedStateListDrawableItem;
			
			// aapt resource value: { 0x1010199, 0x1010449, 0x101044a, 0x101044b }
			public static int[] AnimatedStateListDrawableTransition;
			
			// aapt resource value: { 0x10100d4, 0x101048f, 0x1010540, 0x7f0400f6, 0x7f04010b, 0x7f04017a, 0x7f04017b, 0x7f040203 }
			public static int[] AppBarLayout;
			
			// aapt resource value: { 0x7f0401fd, 0x7f0401fe, 0x7f040200, 0x7f040201 }
			public static int[] AppBarLayoutStates;
			
			// aapt resource value: { 0x7f040178, 0x7f040179 }
			public static int[] AppBarLayout_Layout;
			
			// aapt resource value: { 0x1010119, 0x7f0401f4, 0x7f040252, 0x7f040253 }
			public static int[] AppCompatImageView;
			
			// aapt resource value: { 0x1010142, 0x7f04024f, 0x7f040250, 0x7f040251 }
			public static int[] AppCompatSeekBar;
			
			// aapt resource value: { 0x1010034, 0x101016d, 0x101016e, 0x101016f, 0x1010170, 0x1010392, 0x1010393 }
			public static int[] AppCompatTextHelper;
			
			// aapt resource value: { 0x1010034, 0x7f040033, 0x7f040034, 0x7f040035, 0x7f040036, 0x7f040037, 0x7f0400e7, 0x7f0400e8, 0x7f0400e9, 0x7f0400ea, 0x7f0400ec, 0x7f0400ed, 0x7f0400ee, 0x7f0400ef, 0x7f040121, 0x7f040124, 0x7f04012c, 0x7f04016c, 0x7f04017c, 0x7f04022c, 0x7f040247 }
			public static int[] AppCompatTextView;
			
			// aapt resource value: { 0x1010057, 0x10100ae, 0x7f040000, 0x7f040001, 0x7f040002, 0x7f040003, 0x7f040004, 0x7f040005, 0x7f040006, 0x7f040007, 0x7f040008, 0x7f040009, 0x7f04000a, 0x7f04000b, 0x7f04000c, 0x7f04000e, 0x7f04000f, 0x7f040010, 0x7f040011, 0x7f040012, 0x7f040013, 0x7f040014, 0x7f040015, 0x7f040016, 0x7f040017, 0x7f040018, 0x7f040019, 0x7f04001a, 0x7f04001b, 0x7f04001c, 0x7f04001d, 0x7f04001e, 0x7f040022, 0x7f040026, 0x7f040027, 0x7f040028, 0x7f040029, 0x7f040032, 0x7f040052, 0x7f040061, 0x7f040062, 0x7f040063, 0x7f040064, 0x7f040065, 0x7f04006b, 0x7f04006c, 0x7f040077, 0x7f04007e, 0x7f0400a1, 0x7f0400a2, 0x7f0400a3, 0x7f0400a4, 0x7f0400a5, 0x7f0400a6, 0x7f0400a7, 0x7f0400ae, 0x7f0400af, 0x7f0400b6, 0x7f0400c5, 0x7f0400df, 0x7f0400e0, 0x7f0400e1, 0x7f0400e4, 0x7f0400e6, 0x7f0400f1, 0x7f0400f2, 0x7f0400f3, 0x7f0400f4, 0x7f0400f5, 0x7f04013e, 0x7f04014c, 0x7f04017e, 0x7f04017f, 0x7f040180, 0x7f040181, 0x7f040184, 0x7f040185, 0x7f040186, 0x7f040187, 0x7f040188, 0x7f040189, 0x7f04018a, 0x7f04018b, 0x7f04018c, 0x7f0401b7, 0x7f0401b8, 0x7f0401b9, 0x7f0401c4, 0x7f0401c6, 0x7f0401cd, 0x7f0401cf, 0x7f0401d0, 0x7f0401d1, 0x7f0401db, 0x7f0401dc, 0x7f0401dd, 0x7f0401de, 0x7f0401f1, 0x7f0401f2, 0x7f040210, 0x7f040237, 0x7f040239, 0x7f04023a, 0x7f04023b, 0x7f04023d, 0x7f04023e, 0x7f04023f, 0x7f040240, 0x7f040243, 0x7f040244, 0x7f040260, 0x7f040261, 0x7f040262, 0x7f040263, 0x7f04026c, 0x7f04026e, 0x7f04026f, 0x7f040270, 0x7f040271, 0x7f040272, 0x7f040273, 0x7f040274, 0x7f040275, 0x7f040276, 0x7f040277 }
			public static int[] AppCompatTheme;
			
			// aapt resource value: { 0x7f040039, 0x7f040043, 0x7f040045, 0x7f0401a5, 0x7f0401b0 }
			public static int[] Badge;
			
			// aapt resource value: { 0x7f040041, 0x7f0400f6, 0x7f040115, 0x7f040116, 0x7f040117, 0x7f040118, 0x7f040119, 0x7f040139 }
			public static int[] BottomAppBar;
			
			// aapt resource value: { 0x7f040041, 0x7f0400f6, 0x7f040152, 0x7f040155, 0x7f040157, 0x7f040158, 0x7f04015b, 0x7f040167, 0x7f040168, 0x7f040169, 0x7f04016b, 0x7f0401a8 }
			public static int[] BottomNavigationView;
			
			// aapt resource value: { 0x1010440, 0x7f040041, 0x7f040049, 0x7f04004a, 0x7f04004b, 0x7f04004c, 0x7f04004e, 0x7f04004f, 0x7f040050, 0x7f0401df, 0x7f0401e2 }
			public static int[] BottomSheetBehavior_Layout;
			
			// aapt resource value: { 0x7f04002a }
			public static int[] ButtonBarLayout;
			
			// aapt resource value: { 0x101013f, 0x1010140, 0x7f04006f, 0x7f040070, 0x7f040071, 0x7f040073, 0x7f040074, 0x7f040075, 0x7f0400bf, 0x7f0400c0, 0x7f0400c1, 0x7f0400c2, 0x7f0400c3 }
			public static int[] CardView;
			
			// aapt resource value: { 0x1010034, 0x1010098, 0x10100ab, 0x101011f, 0x101014f, 0x10101e5, 0x7f04007a, 0x7f04007b, 0x7f04007d, 0x7f04007f, 0x7f040080, 0x7f040081, 0x7f040083, 0x7f040084, 0x7f040085, 0x7f040086, 0x7f040087, 0x7f040088, 0x7f040089, 0x7f04008e, 0x7f04008f, 0x7f040090, 0x7f040092, 0x7f040094, 0x7f040095, 0x7f040096, 0x7f040097, 0x7f040098, 0x7f040099, 0x7f04009a, 0x7f040101, 0x7f040137, 0x7f040142, 0x7f040146, 0x7f0401d4, 0x7f0401df, 0x7f0401e2, 0x7f0401e6, 0x7f040245, 0x7f040248 }
			public static int[] Chip;
			
			// aapt resource value: { 0x7f040079, 0x7f04008a, 0x7f04008b, 0x7f04008c, 0x7f0401eb, 0x7f0401ec }
			public static int[] ChipGroup;
			
			// aapt resource value: { 0x7f04009e, 0x7f04009f, 0x7f0400c4, 0x7f04010c, 0x7f04010d, 0x7f04010e, 0x7f04010f, 0x7f040110, 0x7f040111, 0x7f040112, 0x7f0401d6, 0x7f0401d8, 0x7f040204, 0x7f040254, 0x7f040255, 0x7f04025f }
			public static int[] CollapsingToolbarLayout;
			
			// aapt resource value: { 0x7f040173, 0x7f040174 }
			public static int[] CollapsingToolbarLayout_Layout;
			
			// aapt resource value: { 0x10101a5, 0x101031f, 0x7f04002b }
			public static int[] ColorStateListItem;
			
			// aapt resource value: { 0x1010107, 0x7f040066, 0x7f04006d, 0x7f04006e }
			public static int[] CompoundButton;
			
			// aapt resource value: { 0x7f04016a, 0x7f040202 }
			public static int[] CoordinatorLayout;
			
			// aapt resource value: { 0x10100b3, 0x7f040170, 0x7f040171, 0x7f040172, 0x7f040175, 0x7f040176, 0x7f040177 }
			public static int[] CoordinatorLayout_Layout;
			
			// aapt resource value: { 0x7f040030, 0x7f040031, 0x7f040046, 0x7f0400a0, 0x7f0400eb, 0x7f04012f, 0x7f0401f0, 0x7f04024b }
			public static int[] DrawerArrowToggle;
			
			// aapt resource value: { 0x7f0400f6, 0x7f040113, 0x7f040137, 0x7f0401e6, 0x7f0401e9 }
			public static int[] ExtendedFloatingActionButton;
			
			// aapt resource value: { 0x7f040047, 0x7f040048 }
			public static int[] ExtendedFloatingActionButton_Behavior_Layout;
			
			// aapt resource value: { 0x7f040041, 0x7f040042, 0x7f040051, 0x7f0400f6, 0x7f040101, 0x7f04011a, 0x7f04011b, 0x7f040137, 0x7f040140, 0x7f0401a6, 0x7f0401c8, 0x7f0401d4, 0x7f0401df, 0x7f0401e2, 0x7f0401e6, 0x7f04026a }
			public static int[] FloatingActionButton;
			
			// aapt resource value: { 0x7f040047 }
			public static int[] FloatingActionButton_Behavior_Layout;
			
			// aapt resource value: { 0x7f040163, 0x7f04017d }
			public static int[] FlowLayout;
			
			// aapt resource value: { 0x7f040125, 0x7f040126, 0x7f040127, 0x7f040128, 0x7f040129, 0x7f04012a }
			public static int[] FontFamily;
			
			// aapt resource value: { 0x1010532, 0x1010533, 0x101053f, 0x101056f, 0x1010570, 0x7f040123, 0x7f04012b, 0x7f04012c, 0x7f04012d, 0x7f040268 }
			public static int[] FontFamilyFont;
			
			// aapt resource value: { 0x1010109, 0x1010200, 0x7f04012e }
			public static int[] ForegroundLinearLayout;
			
			// aapt resource value: { 0x1010003, 0x10100d0, 0x10100d1 }
			public static int[] Fragment;
			
			// aapt resource value: { 0x1010003, 0x10100d1 }
			public static int[] FragmentContainerView;
			
			// aapt resource value: { 0x101019d, 0x101019e, 0x10101a1, 0x10101a2, 0x10101a3, 0x10101a4, 0x1010201, 0x101020b, 0x1010510, 0x1010511, 0x1010512, 0x1010513 }
			public static int[] GradientColor;
			
			// aapt resource value: { 0x10101a5, 0x1010514 }
			public static int[] GradientColorItem;
			
			// aapt resource value: { 0x10100af, 0x10100c4, 0x1010126, 0x1010127, 0x1010128, 0x7f0400e3, 0x7f0400e5, 0x7f0401a7, 0x7f0401e5 }
			public static int[] LinearLayoutCompat;
			
			// aapt resource value: { 0x10100b3, 0x10100f4, 0x10100f5, 0x1010181 }
			public static int[] LinearLayoutCompat_Layout;
			
			// aapt resource value: { 0x10102ac, 0x10102ad }
			public static int[] ListPopupWindow;
			
			// aapt resource value: { 0x7f040093, 0x7f04014a, 0x7f04014b }
			public static int[] LoadingImageView;
			
			// aapt resource value: { 0x7f04003a, 0x7f04003b, 0x7f04003c, 0x7f04003d }
			public static int[] MaterialAlertDialog;
			
			// aapt resource value: { 0x7f04018f, 0x7f040190, 0x7f040191, 0x7f040192, 0x7f040193 }
			public static int[] MaterialAlertDialogTheme;
			
			// aapt resource value: { 0x10101b7, 0x10101b8, 0x10101b9, 0x10101ba, 0x10101e5, 0x7f040041, 0x7f040042, 0x7f0400cc, 0x7f0400f6, 0x7f040141, 0x7f040143, 0x7f040144, 0x7f040145, 0x7f040147, 0x7f040148, 0x7f0401d4, 0x7f0401df, 0x7f0401e2, 0x7f040205, 0x7f040206 }
			public static int[] MaterialButton;
			
			// aapt resource value: { 0x7f040078, 0x7f0401ec }
			public static int[] MaterialButtonToggleGroup;
			
			// aapt resource value: { 0x101020d, 0x7f0400d9, 0x7f0400da, 0x7f0400db, 0x7f0400dc, 0x7f0401ce, 0x7f040278, 0x7f040279, 0x7f04027a }
			public static int[] MaterialCalendar;
			
			// aapt resource value: { 0x10101b7, 0x10101b8, 0x10101b9, 0x10101ba, 0x7f040153, 0x7f04015c, 0x7f04015d, 0x7f040164, 0x7f040165, 0x7f040169 }
			public static int[] MaterialCalendarItem;
			
			// aapt resource value: { 0x10101e5, 0x7f040072, 0x7f04007a, 0x7f04007c, 0x7f0401d4, 0x7f0401df, 0x7f0401e2, 0x7f0401ff, 0x7f040205, 0x7f040206 }
			public static int[] MaterialCardView;
			
			// aapt resource value: { 0x7f04006d, 0x7f04026b }
			public static int[] MaterialCheckBox;
			
			// aapt resource value: { 0x7f04026b }
			public static int[] MaterialRadioButton;
			
			// aapt resource value: { 0x7f0401df, 0x7f0401e2 }
			public static int[] MaterialShape;
			
			// aapt resource value: { 0x101057f, 0x7f04017c }
			public static int[] MaterialTextAppearance;
			
			// aapt resource value: { 0x1010034, 0x101057f, 0x7f04017c }
			public static int[] MaterialTextView;
			
			// aapt resource value: { 0x101000e, 0x10100d0, 0x1010194, 0x10101de, 0x10101df, 0x10101e0 }
			public static int[] MenuGroup;
			
			// aapt resource value: { 0x1010002, 0x101000e, 0x10100d0, 0x1010106, 0x1010194, 0x10101de, 0x10101df, 0x10101e1, 0x10101e2, 0x10101e3, 0x10101e4, 0x10101e5, 0x101026f, 0x7f04000d, 0x7f04001f, 0x7f040021, 0x7f04002c, 0x7f0400b8, 0x7f040147, 0x7f040148, 0x7f0401b1, 0x7f0401e4, 0x7f040264 }
			public static int[] MenuItem;
			
			// aapt resource value: { 0x10100ae, 0x101012c, 0x101012d, 0x101012e, 0x101012f, 0x1010130, 0x1010131, 0x7f0401c7, 0x7f040207 }
			public static int[] MenuView;
			
			// aapt resource value: { 0x10100d0, 0x7f0400de, 0x7f040102, 0x7f040109, 0x7f04016d, 0x7f0401bf, 0x7f0401c0, 0x7f0401c1, 0x7f0401c2 }
			public static int[] NavAction;
			
			// aapt resource value: { 0x1010003, 0x10101ed, 0x7f04002f, 0x7f0401af }
			public static int[] NavArgument;
			
			// aapt resource value: { 0x10104ee, 0x7f040269 }
			public static int[] NavDeepLink;
			
			// aapt resource value: { 0x7f0401f6 }
			public static int[] NavGraphNavigator;
			
			// aapt resource value: { 0x10100d4, 0x10100dd, 0x101011f, 0x7f0400f6, 0x7f040131, 0x7f040152, 0x7f040154, 0x7f040156, 0x7f040157, 0x7f040158, 0x7f040159, 0x7f04015c, 0x7f04015d, 0x7f04015e, 0x7f04015f, 0x7f040160, 0x7f040161, 0x7f040162, 0x7f040166, 0x7f040169, 0x7f0401a8 }
			public static int[] NavigationView;
			
			// aapt resource value: { 0x1010001, 0x10100d0 }
			public static int[] Navigator;
			
			// aapt resource value: { 0x1010176, 0x10102c9, 0x7f0401b2 }
			public static int[] PopupWindow;
			
			// aapt resource value: { 0x7f0401fc }
			public static int[] PopupWindowBackgroundState;
			
			// aapt resource value: { 0x7f0401b3, 0x7f0401b6 }
			public static int[] RecycleListView;
			
			// aapt resource value: { 0x10100c4, 0x10100eb, 0x10100f1, 0x7f04011c, 0x7f04011d, 0x7f04011e, 0x7f04011f, 0x7f040120, 0x7f04016f, 0x7f0401d3, 0x7f0401ef, 0x7f0401f5 }
			public static int[] RecyclerView;
			
			// aapt resource value: { 0x7f04014f }
			public static int[] ScrimInsetsFrameLayout;
			
			// aapt resource value: { 0x7f04004d }
			public static int[] ScrollingViewBehavior_Layout;
			
			// aapt resource value: { 0x10100da, 0x101011f, 0x1010220, 0x1010264, 0x7f040094, 0x7f0400b7, 0x7f0400dd, 0x7f040130, 0x7f040149, 0x7f04016e, 0x7f0401cb, 0x7f0401cc, 0x7f0401d9, 0x7f0401da, 0x7f040208, 0x7f04020d, 0x7f04026d }
			public static int[] SearchView;
			
			// aapt resource value: { 0x7f0400c7, 0x7f0400c8, 0x7f0400c9, 0x7f0400ca, 0x7f0400cb, 0x7f0400cd, 0x7f0400ce, 0x7f0400cf, 0x7f0400d0, 0x7f0400d1 }
			public static int[] ShapeAppearance;
			
			// aapt resource value: { 0x7f04006a, 0x7f0400b2, 0x7f0401d5 }
			public static int[] SignInButton;
			
			// aapt resource value: { 0x7f0401ed, 0x7f0401ee }
			public static int[] Snackbar;
			
			// aapt resource value: { 0x101011f, 0x7f040020, 0x7f04002d, 0x7f04003e, 0x7f0400f6, 0x7f0401a3 }
			public static int[] SnackbarLayout;
			
			// aapt resource value: { 0x10100b2, 0x1010176, 0x101017b, 0x1010262, 0x7f0401c5 }
			public static int[] Spinner;
			
			// aapt resource value: { 0x101011c, 0x1010194, 0x1010195, 0x1010196, 0x101030c, 0x101030d }
			public static int[] StateListDrawable;
			
			// aapt resource value: { 0x1010199 }
			public static int[] StateListDrawableItem;
			
			// aapt resource value: { 0x1010124, 0x1010125, 0x1010142, 0x7f0401e7, 0x7f0401f3, 0x7f04020e, 0x7f04020f, 0x7f040211, 0x7f04024c, 0x7f04024d, 0x7f04024e, 0x7f040265, 0x7f040266, 0x7f040267 }
			public static int[] SwitchCompat;
			
			// aapt resource value: { 0x7f04026b }
			public static int[] SwitchMaterial;
			
			// aapt resource value: { 0x1010002, 0x10100f2, 0x101014f }
			public static int[] TabItem;
			
			// aapt resource value: { 0x7f040212, 0x7f040213, 0x7f040214, 0x7f040215, 0x7f040216, 0x7f040217, 0x7f040218, 0x7f040219, 0x7f04021a, 0x7f04021b, 0x7f04021c, 0x7f04021d, 0x7f04021e, 0x7f04021f, 0x7f040220, 0x7f040221, 0x7f040222, 0x7f040223, 0x7f040224, 0x7f040225, 0x7f040226, 0x7f040227, 0x7f040229, 0x7f04022a, 0x7f04022b }
			public static int[] TabLayout;
			
			// aapt resource value: { 0x1010095, 0x1010096, 0x1010097, 0x1010098, 0x101009a, 0x101009b, 0x1010161, 0x1010162, 0x1010163, 0x1010164, 0x10103ac, 0x1010585, 0x7f040124, 0x7f04012c, 0x7f04022c, 0x7f040247 }
			public static int[] TextAppearance;
			
			// aapt resource value: { 0x101009a, 0x1010150, 0x7f040057, 0x7f040058, 0x7f040059, 0x7f04005a, 0x7f04005b, 0x7f04005c, 0x7f04005d, 0x7f04005e, 0x7f04005f, 0x7f040060, 0x7f0400d2, 0x7f0400d3, 0x7f0400d4, 0x7f0400d5, 0x7f0400d6, 0x7f0400d7, 0x7f0400f9, 0x7f0400fa, 0x7f0400fb, 0x7f0400fc, 0x7f0400fd, 0x7f0400fe, 0x7f040103, 0x7f040104, 0x7f040105, 0x7f040106, 0x7f040107, 0x7f040108, 0x7f040133, 0x7f040134, 0x7f040135, 0x7f040136, 0x7f04013a, 0x7f04013b, 0x7f04013c, 0x7f04013d, 0x7f0401ba, 0x7f0401bb, 0x7f0401bc, 0x7f0401bd, 0x7f0401be, 0x7f0401df, 0x7f0401e2, 0x7f0401f7, 0x7f0401f8, 0x7f0401f9, 0x7f0401fa, 0x7f0401fb }
			public static int[] TextInputLayout;
			
			// aapt resource value: { 0x1010034, 0x7f0400ff, 0x7f040100 }
			public static int[] ThemeEnforcement;
			
			// aapt resource value: { 0x10100af, 0x1010140, 0x7f040067, 0x7f04009c, 0x7f04009d, 0x7f0400b9, 0x7f0400ba, 0x7f0400bb, 0x7f0400bc, 0x7f0400bd, 0x7f0400be, 0x7f04018d, 0x7f04018e, 0x7f0401a4, 0x7f0401a8, 0x7f0401ab, 0x7f0401ac, 0x7f0401c5, 0x7f040209, 0x7f04020a, 0x7f04020b, 0x7f040254, 0x7f040256, 0x7f040257, 0x7f040258, 0x7f040259, 0x7f04025a, 0x7f04025b, 0x7f04025c, 0x7f04025d }
			public static int[] Toolbar;
			
			// aapt resource value: { 0x1010000, 0x10100da, 0x7f0401b4, 0x7f0401b5, 0x7f040249 }
			public static int[] View;
			
			// aapt resource value: { 0x10100d4, 0x7f040041, 0x7f040042 }
			public static int[] ViewBackgroundHelper;
			
			// aapt resource value: { 0x10100c4 }
			public static int[] ViewPager2;
			
			// aapt resource value: { 0x10100d0, 0x10100f2, 0x10100f3 }
			public static int[] ViewStubCompat;
			
			static Styleable() {
				ActionBar = new int[] {
						2130968632,
						2130968639,
						2130968640,
						2130968761,
						2130968762,
						2130968763,
						2130968764,
						2130968765,
						2130968766,
						2130968792,
						2130968802,
						2130968803,
						2130968822,
						2130968882,
						2130968888,
						2130968894,
						2130968895,
						2130968897,
						2130968909,
						2130968922,
						2130968973,
						2130969005,
						2130969029,
						2130969033,
						2130969034,
						2130969097,
						2130969100,
						2130969172,
						2130969182};
				ActionBarLayout = new int[] {
						16842931};
				ActionMenuItemView = new int[] {
						16843071};
				ActionMenuView = new int[] {
						-1};
				ActionMode = new int[] {
						2130968632,
						2130968639,
						2130968731,
						2130968882,
						2130969100,
						2130969182};
				ActivityChooserView = new int[] {
						2130968842,
						2130968910};
				AdsAttrs = new int[] {
						2130968611,
						2130968612,
						2130968613};
				AlertDialog = new int[] {
						16842994,
						2130968680,
						2130968681,
						2130968962,
						2130968963,
						2130969002,
						2130969064,
						2130969066};
				AnimatedStateListDrawableCompat = new int[] {
						16843036,
						16843156,
						16843157,
						16843158,
						16843532,
						16843533};
				AnimatedStateListDrawableItem = new int[] {
						16842960,
						16843161};
				AnimatedStateListDrawableTransition = new int[] {
						16843161,
						16843849,
						16843850,
						16843851};
				AppBarLayout = new int[] {
						16842964,
						16843919,
						16844096,
						2130968822,
						2130968843,
						2130968954,
						2130968955,
						2130969091};
				AppBarLayoutStates = new int[] {
						2130969085,
						2130969086,
						2130969088,
						2130969089};
				AppBarLayout_Layout = new int[] {
						2130968952,
						2130968953};
				AppCompatImageView = new int[] {
						16843033,
						2130969076,
						2130969170,
						2130969171};
				AppCompatSeekBar = new int[] {
						16843074,
						2130969167,
						2130969168,
						2130969169};
				AppCompatTextHelper = new int[] {
						16842804,
						16843117,
						16843118,
						16843119,
						16843120,
						16843666,
						16843667};
				AppCompatTextView = new int[] {
						16842804,
						2130968627,
						2130968628,
						2130968629,
						2130968630,
						2130968631,
						2130968807,
						2130968808,
						2130968809,
						2130968810,
						2130968812,
						2130968813,
						2130968814,
						2130968815,
						2130968865,
						2130968868,
						2130968876,
						2130968940,
						2130968956,
						2130969132,
						2130969159};
				AppCompatTheme = new int[] {
						16842839,
						16842926,
						2130968576,
						2130968577,
						2130968578,
						2130968579,
						2130968580,
						2130968581,
						2130968582,
						2130968583,
						2130968584,
						2130968585,
						2130968586,
						2130968587,
						2130968588,
						2130968590,
						2130968591,
						2130968592,
						2130968593,
						2130968594,
						2130968595,
						2130968596,
						2130968597,
						2130968598,
						2130968599,
						2130968600,
						2130968601,
						2130968602,
						2130968603,
						2130968604,
						2130968605,
						2130968606,
						2130968610,
						2130968614,
						2130968615,
						2130968616,
						2130968617,
						2130968626,
						2130968658,
						2130968673,
						2130968674,
						2130968675,
						2130968676,
						2130968677,
						2130968683,
						2130968684,
						2130968695,
						2130968702,
						2130968737,
						2130968738,
						2130968739,
						2130968740,
						2130968741,
						2130968742,
						2130968743,
						2130968750,
						2130968751,
						2130968758,
						2130968773,
						2130968799,
						2130968800,
						2130968801,
						2130968804,
						2130968806,
						2130968817,
						2130968818,
						2130968819,
						2130968820,
						2130968821,
						2130968894,
						2130968908,
						2130968958,
						2130968959,
						2130968960,
						2130968961,
						2130968964,
						2130968965,
						2130968966,
						2130968967,
						2130968968,
						2130968969,
						2130968970,
						2130968971,
						2130968972,
						2130969015,
						2130969016,
						2130969017,
						2130969028,
						2130969030,
						2130969037,
						2130969039,
						2130969040,
						2130969041,
						2130969051,
						2130969052,
						2130969053,
						2130969054,
						2130969073,
						2130969074,
						2130969104,
						2130969143,
						2130969145,
						2130969146,
						2130969147,
						2130969149,
						2130969150,
						2130969151,
						2130969152,
						2130969155,
						2130969156,
						2130969184,
						2130969185,
						2130969186,
						2130969187,
						2130969196,
						2130969198,
						2130969199,
						2130969200,
						2130969201,
						2130969202,
						2130969203,
						2130969204,
						2130969205,
						2130969206,
						2130969207};
				Badge = new int[] {
						2130968633,
						2130968643,
						2130968645,
						2130968997,
						2130969008};
				BottomAppBar = new int[] {
						2130968641,
						2130968822,
						2130968853,
						2130968854,
						2130968855,
						2130968856,
						2130968857,
						2130968889};
				BottomNavigationView = new int[] {
						2130968641,
						2130968822,
						2130968914,
						2130968917,
						2130968919,
						2130968920,
						2130968923,
						2130968935,
						2130968936,
						2130968937,
						2130968939,
						2130969000};
				BottomSheetBehavior_Layout = new int[] {
						16843840,
						2130968641,
						2130968649,
						2130968650,
						2130968651,
						2130968652,
						2130968654,
						2130968655,
						2130968656,
						2130969055,
						2130969058};
				ButtonBarLayout = new int[] {
						2130968618};
				CardView = new int[] {
						16843071,
						16843072,
						2130968687,
						2130968688,
						2130968689,
						2130968691,
						2130968692,
						2130968693,
						2130968767,
						2130968768,
						2130968769,
						2130968770,
						2130968771};
				Chip = new int[] {
						16842804,
						16842904,
						16842923,
						16843039,
						16843087,
						16843237,
						2130968698,
						2130968699,
						2130968701,
						2130968703,
						2130968704,
						2130968705,
						2130968707,
						2130968708,
						2130968709,
						2130968710,
						2130968711,
						2130968712,
						2130968713,
						2130968718,
						2130968719,
						2130968720,
						2130968722,
						2130968724,
						2130968725,
						2130968726,
						2130968727,
						2130968728,
						2130968729,
						2130968730,
						2130968833,
						2130968887,
						2130968898,
						2130968902,
						2130969044,
						2130969055,
						2130969058,
						2130969062,
						2130969157,
						2130969160};
				ChipGroup = new int[] {
						2130968697,
						2130968714,
						2130968715,
						2130968716,
						2130969067,
						2130969068};
				CollapsingToolbarLayout = new int[] {
						2130968734,
						2130968735,
						2130968772,
						2130968844,
						2130968845,
						2130968846,
						2130968847,
						2130968848,
						2130968849,
						2130968850,
						2130969046,
						2130969048,
						2130969092,
						2130969172,
						2130969173,
						2130969183};
				CollapsingToolbarLayout_Layout = new int[] {
						2130968947,
						2130968948};
				ColorStateListItem = new int[] {
						16843173,
						16843551,
						2130968619};
				CompoundButton = new int[] {
						16843015,
						2130968678,
						2130968685,
						2130968686};
				CoordinatorLayout = new int[] {
						2130968938,
						2130969090};
				CoordinatorLayout_Layout = new int[] {
						16842931,
						2130968944,
						2130968945,
						2130968946,
						2130968949,
						2130968950,
						2130968951};
				DrawerArrowToggle = new int[] {
						2130968624,
						2130968625,
						2130968646,
						2130968736,
						2130968811,
						2130968879,
						2130969072,
						2130969163};
				ExtendedFloatingActionButton = new int[] {
						2130968822,
						2130968851,
						2130968887,
						2130969062,
						2130969065};
				ExtendedFloatingActionButton_Behavior_Layout = new int[] {
						2130968647,
						2130968648};
				FloatingActionButton = new int[] {
						2130968641,
						2130968642,
						2130968657,
						2130968822,
						2130968833,
						2130968858,
						2130968859,
						2130968887,
						2130968896,
						2130968998,
						2130969032,
						2130969044,
						2130969055,
						2130969058,
						2130969062,
						2130969194};
				FloatingActionButton_Behavior_Layout = new int[] {
						2130968647};
				FlowLayout = new int[] {
						2130968931,
						2130968957};
				FontFamily = new int[] {
						2130968869,
						2130968870,
						2130968871,
						2130968872,
						2130968873,
						2130968874};
				FontFamilyFont = new int[] {
						16844082,
						16844083,
						16844095,
						16844143,
						16844144,
						2130968867,
						2130968875,
						2130968876,
						2130968877,
						2130969192};
				ForegroundLinearLayout = new int[] {
						16843017,
						16843264,
						2130968878};
				Fragment = new int[] {
						16842755,
						16842960,
						16842961};
				FragmentContainerView = new int[] {
						16842755,
						16842961};
				GradientColor = new int[] {
						16843165,
						16843166,
						16843169,
						16843170,
						16843171,
						16843172,
						16843265,
						16843275,
						16844048,
						16844049,
						16844050,
						16844051};
				GradientColorItem = new int[] {
						16843173,
						16844052};
				LinearLayoutCompat = new int[] {
						16842927,
						16842948,
						16843046,
						16843047,
						16843048,
						2130968803,
						2130968805,
						2130968999,
						2130969061};
				LinearLayoutCompat_Layout = new int[] {
						16842931,
						16842996,
						16842997,
						16843137};
				ListPopupWindow = new int[] {
						16843436,
						16843437};
				LoadingImageView = new int[] {
						2130968723,
						2130968906,
						2130968907};
				MaterialAlertDialog = new int[] {
						2130968634,
						2130968635,
						2130968636,
						2130968637};
				MaterialAlertDialogTheme = new int[] {
						2130968975,
						2130968976,
						2130968977,
						2130968978,
						2130968979};
				MaterialButton = new int[] {
						16843191,
						16843192,
						16843193,
						16843194,
						16843237,
						2130968641,
						2130968642,
						2130968780,
						2130968822,
						2130968897,
						2130968899,
						2130968900,
						2130968901,
						2130968903,
						2130968904,
						2130969044,
						2130969055,
						2130969058,
						2130969093,
						2130969094};
				MaterialButtonToggleGroup = new int[] {
						2130968696,
						2130969068};
				MaterialCalendar = new int[] {
						16843277,
						2130968793,
						2130968794,
						2130968795,
						2130968796,
						2130969038,
						2130969208,
						2130969209,
						2130969210};
				MaterialCalendarItem = new int[] {
						16843191,
						16843192,
						16843193,
						16843194,
						2130968915,
						2130968924,
						2130968925,
						2130968932,
						2130968933,
						2130968937};
				MaterialCardView = new int[] {
						16843237,
						2130968690,
						2130968698,
						2130968700,
						2130969044,
						2130969055,
						2130969058,
						2130969087,
						2130969093,
						2130969094};
				MaterialCheckBox = new int[] {
						2130968685,
						2130969195};
				MaterialRadioButton = new int[] {
						2130969195};
				MaterialShape = new int[] {
						2130969055,
						2130969058};
				MaterialTextAppearance = new int[] {
						16844159,
						2130968956};
				MaterialTextView = new int[] {
						16842804,
						16844159,
						2130968956};
				MenuGroup = new int[] {
						16842766,
						16842960,
						16843156,
						16843230,
						16843231,
						16843232};
				MenuItem = new int[] {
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
						2130968589,
						2130968607,
						2130968609,
						2130968620,
						2130968760,
						2130968903,
						2130968904,
						2130969009,
						2130969060,
						2130969188};
				MenuView = new int[] {
						16842926,
						16843052,
						16843053,
						16843054,
						16843055,
						16843056,
						16843057,
						2130969031,
						2130969095};
				NavAction = new int[] {
						16842960,
						2130968798,
						2130968834,
						2130968841,
						2130968941,
						2130969023,
						2130969024,
						2130969025,
						2130969026};
				NavArgument = new int[] {
						16842755,
						16843245,
						2130968623,
						2130969007};
				NavDeepLink = new int[] {
						16844014,
						2130969193};
				NavGraphNavigator = new int[] {
						2130969078};
				NavigationView = new int[] {
						16842964,
						16842973,
						16843039,
						2130968822,
						2130968881,
						2130968914,
						2130968916,
						2130968918,
						2130968919,
						2130968920,
						2130968921,
						2130968924,
						2130968925,
						2130968926,
						2130968927,
						2130968928,
						2130968929,
						2130968930,
						2130968934,
						2130968937,
						2130969000};
				Navigator = new int[] {
						16842753,
						16842960};
				PopupWindow = new int[] {
						16843126,
						16843465,
						2130969010};
				PopupWindowBackgroundState = new int[] {
						2130969084};
				RecycleListView = new int[] {
						2130969011,
						2130969014};
				RecyclerView = new int[] {
						16842948,
						16842987,
						16842993,
						2130968860,
						2130968861,
						2130968862,
						2130968863,
						2130968864,
						2130968943,
						2130969043,
						2130969071,
						2130969077};
				ScrimInsetsFrameLayout = new int[] {
						2130968911};
				ScrollingViewBehavior_Layout = new int[] {
						2130968653};
				SearchView = new int[] {
						16842970,
						16843039,
						16843296,
						16843364,
						2130968724,
						2130968759,
						2130968797,
						2130968880,
						2130968905,
						2130968942,
						2130969035,
						2130969036,
						2130969049,
						2130969050,
						2130969096,
						2130969101,
						2130969197};
				ShapeAppearance = new int[] {
						2130968775,
						2130968776,
						2130968777,
						2130968778,
						2130968779,
						2130968781,
						2130968782,
						2130968783,
						2130968784,
						2130968785};
				SignInButton = new int[] {
						2130968682,
						2130968754,
						2130969045};
				Snackbar = new int[] {
						2130969069,
						2130969070};
				SnackbarLayout = new int[] {
						16843039,
						2130968608,
						2130968621,
						2130968638,
						2130968822,
						2130968995};
				Spinner = new int[] {
						16842930,
						16843126,
						16843131,
						16843362,
						2130969029};
				StateListDrawable = new int[] {
						16843036,
						16843156,
						16843157,
						16843158,
						16843532,
						16843533};
				StateListDrawableItem = new int[] {
						16843161};
				SwitchCompat = new int[] {
						16843044,
						16843045,
						16843074,
						2130969063,
						2130969075,
						2130969102,
						2130969103,
						2130969105,
						2130969164,
						2130969165,
						2130969166,
						2130969189,
						2130969190,
						2130969191};
				SwitchMaterial = new int[] {
						2130969195};
				TabItem = new int[] {
						16842754,
						16842994,
						16843087};
				TabLayout = new int[] {
						2130969106,
						2130969107,
						2130969108,
						2130969109,
						2130969110,
						2130969111,
						2130969112,
						2130969113,
						2130969114,
						2130969115,
						2130969116,
						2130969117,
						2130969118,
						2130969119,
						2130969120,
						2130969121,
						2130969122,
						2130969123,
						2130969124,
						2130969125,
						2130969126,
						2130969127,
						2130969129,
						2130969130,
						2130969131};
				TextAppearance = new int[] {
						16842901,
						16842902,
						16842903,
						16842904,
						16842906,
						16842907,
						16843105,
						16843106,
						16843107,
						16843108,
						16843692,
						16844165,
						2130968868,
						2130968876,
						2130969132,
						2130969159};
				TextInputLayout = new int[] {
						16842906,
						16843088,
						2130968663,
						2130968664,
						2130968665,
						2130968666,
						2130968667,
						2130968668,
						2130968669,
						2130968670,
						2130968671,
						2130968672,
						2130968786,
						2130968787,
						2130968788,
						2130968789,
						2130968790,
						2130968791,
						2130968825,
						2130968826,
						2130968827,
						2130968828,
						2130968829,
						2130968830,
						2130968835,
						2130968836,
						2130968837,
						2130968838,
						2130968839,
						2130968840,
						2130968883,
						2130968884,
						2130968885,
						2130968886,
						2130968890,
						2130968891,
						2130968892,
						2130968893,
						2130969018,
						2130969019,
						2130969020,
						2130969021,
						2130969022,
						2130969055,
						2130969058,
						2130969079,
						2130969080,
						2130969081,
						2130969082,
						2130969083};
				ThemeEnforcement = new int[] {
						16842804,
						2130968831,
						2130968832};
				Toolbar = new int[] {
						16842927,
						16843072,
						2130968679,
						2130968732,
						2130968733,
						2130968761,
						2130968762,
						2130968763,
						2130968764,
						2130968765,
						2130968766,
						2130968973,
						2130968974,
						2130968996,
						2130969000,
						2130969003,
						2130969004,
						2130969029,
						2130969097,
						2130969098,
						2130969099,
						2130969172,
						2130969174,
						2130969175,
						2130969176,
						2130969177,
						2130969178,
						2130969179,
						2130969180,
						2130969181};
				View = new int[] {
						16842752,
						16842970,
						2130969012,
						2130969013,
						2130969161};
				ViewBackgroundHelper = new int[] {
						16842964,
						2130968641,
						2130968642};
				ViewPager2 = new int[] {
						16842948};
				ViewStubCompat = new int[] {
						16842960,
						16842994,
						16842995};
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7f130000
			public const int image_share_filepaths = 2131951616;
			
			// aapt resource value: 0x7f130001
			public const int standalone_badge = 2131951617;
			
			// aapt resource value: 0x7f130002
			public const int standalone_badge_gravity_bottom_end = 2131951618;
			
			// aapt resource value: 0x7f130003
			public const int standalone_badge_gravity_bottom_start = 2131951619;
			
			// aapt resource value: 0x7f130004
			public const int standalone_badge_gravity_top_start = 2131951620;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591

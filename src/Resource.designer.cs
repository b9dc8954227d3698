#pragma warning disable 1591

namespace MIRETEC
{
	/// <summary>
	///  Resource-Designer-Klasse, wird für die Erstellung neuer Ressourcen verwendert.
	///  HINWEIS: Ressourcen bearbeiten Sie immer, indem Sie auf den Ressourcendesigner zugreifen.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::ZXing.Mobile.Resource.Id.contentFrame = global::MIRETEC.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::MIRETEC.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::MIRETEC.Resource.Layout.zxingscannerfragmentlayout;
		}

		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010000
			public const int constraintSet = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int layout_constraintBaseline_creator = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int layout_constraintBaseline_toBaselineOf = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int layout_constraintBottom_creator = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int layout_constraintBottom_toBottomOf = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int layout_constraintBottom_toTopOf = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int layout_constraintDimensionRatio = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int layout_constraintEnd_toEndOf = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int layout_constraintEnd_toStartOf = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int layout_constraintGuide_begin = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int layout_constraintGuide_end = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int layout_constraintGuide_percent = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int layout_constraintHeight_default = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int layout_constraintHeight_max = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int layout_constraintHeight_min = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int layout_constraintHorizontal_bias = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int layout_constraintHorizontal_chainStyle = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int layout_constraintHorizontal_weight = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int layout_constraintLeft_creator = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int layout_constraintLeft_toLeftOf = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int layout_constraintLeft_toRightOf = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int layout_constraintRight_creator = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int layout_constraintRight_toLeftOf = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int layout_constraintRight_toRightOf = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int layout_constraintStart_toEndOf = 2130771992;
			
			// aapt resource value: 0x7f010019
			public const int layout_constraintStart_toStartOf = 2130771993;
			
			// aapt resource value: 0x7f01001a
			public const int layout_constraintTop_creator = 2130771994;
			
			// aapt resource value: 0x7f01001b
			public const int layout_constraintTop_toBottomOf = 2130771995;
			
			// aapt resource value: 0x7f01001c
			public const int layout_constraintTop_toTopOf = 2130771996;
			
			// aapt resource value: 0x7f01001d
			public const int layout_constraintVertical_bias = 2130771997;
			
			// aapt resource value: 0x7f01001e
			public const int layout_constraintVertical_chainStyle = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int layout_constraintVertical_weight = 2130771999;
			
			// aapt resource value: 0x7f010020
			public const int layout_constraintWidth_default = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int layout_constraintWidth_max = 2130772001;
			
			// aapt resource value: 0x7f010022
			public const int layout_constraintWidth_min = 2130772002;
			
			// aapt resource value: 0x7f010023
			public const int layout_editor_absoluteX = 2130772003;
			
			// aapt resource value: 0x7f010024
			public const int layout_editor_absoluteY = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int layout_goneMarginBottom = 2130772005;
			
			// aapt resource value: 0x7f010026
			public const int layout_goneMarginEnd = 2130772006;
			
			// aapt resource value: 0x7f010027
			public const int layout_goneMarginLeft = 2130772007;
			
			// aapt resource value: 0x7f010028
			public const int layout_goneMarginRight = 2130772008;
			
			// aapt resource value: 0x7f010029
			public const int layout_goneMarginStart = 2130772009;
			
			// aapt resource value: 0x7f01002a
			public const int layout_goneMarginTop = 2130772010;
			
			// aapt resource value: 0x7f01002b
			public const int layout_optimizationLevel = 2130772011;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int background = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int bad = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int banmeldung = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int btn_bmm_normal_small = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int btn_bmm_pressed_small = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int btn_bmm_small = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int good = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int ic_BM_anlegen = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int ic_BM_suchen_aendern = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int ic_BM_verwalten = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int ic_mandant = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int ic_pwfrg = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int ic_QR = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int Icon = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int logo = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int weeks = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int border = 2130837520;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f05001b
			public const int A_guideline = 2131034139;
			
			// aapt resource value: 0x7f050066
			public const int A_hor_line = 2131034214;
			
			// aapt resource value: 0x7f050063
			public const int A_vert_line = 2131034211;
			
			// aapt resource value: 0x7f050012
			public const int BMTXT = 2131034130;
			
			// aapt resource value: 0x7f05006d
			public const int buttkommentar = 2131034221;
			
			// aapt resource value: 0x7f05002c
			public const int Bezeichnung = 2131034156;
			
			// aapt resource value: 0x7f05003a
			public const int IDEinsatzort = 2131034170;
			
			// aapt resource value: 0x7f050030
			public const int Hersteller = 2131034160;
			
			// aapt resource value: 0x7f050038
			public const int DatLieferung = 2131034168;
			
			// aapt resource value: 0x7f050036
			public const int IDLieferant = 2131034166;
			
			// aapt resource value: 0x7f05002a
			public const int Betriebsmittelnummer = 2131034154;
			
			// aapt resource value: 0x7f05002e
			public const int Seriennummer = 2131034158;
			
			// aapt resource value: 0x7f050034
			public const int txtWartIntervall = 2131034164;
			
			// aapt resource value: 0x7f050032
			public const int WartungsDatum = 2131034162;
			
			// aapt resource value: 0x7f05006c
			public const int buttbmändern = 2131034220;
			
			// aapt resource value: 0x7f05001f
			public const int B_guideline = 2131034143;
			
			// aapt resource value: 0x7f050067
			public const int B_hor_line = 2131034215;
			
			// aapt resource value: 0x7f050064
			public const int B_vert_line = 2131034212;
			
			// aapt resource value: 0x7f05003d
			public const int button8 = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int button2 = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int button9 = 2131034175;
			
			// aapt resource value: 0x7f050020
			public const int C_guideline = 2131034144;
			
			// aapt resource value: 0x7f050068
			public const int C_hor_line = 2131034216;
			
			// aapt resource value: 0x7f050065
			public const int C_vert_line = 2131034213;
			
			// aapt resource value: 0x7f050021
			public const int D_guideline = 2131034145;
			
			// aapt resource value: 0x7f050069
			public const int D_hor_line = 2131034217;
			
			// aapt resource value: 0x7f050022
			public const int E_guideline = 2131034146;
			
			// aapt resource value: 0x7f05006a
			public const int E_hor_line = 2131034218;
			
			// aapt resource value: 0x7f050023
			public const int F_guideline = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int G_guideline = 2131034148;
			
			// aapt resource value: 0x7f05004b
			public const int H0_guideline = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int H1_guideline = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int H2_guideline = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int H3_guideline = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int H4_guideline = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int H5_guideline = 2131034192;
			
			// aapt resource value: 0x7f05000d
			public const int HA1_guideline = 2131034125;
			
			// aapt resource value: 0x7f050013
			public const int H_guideline = 2131034131;
			
			// aapt resource value: 0x7f050025
			public const int I_guideline = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int J_guideline = 2131034150;
			
			// aapt resource value: 0x7f050010
			public const int buttonsave = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int buttonreset = 2131034129;
			
			// aapt resource value: 0x7f050027
			public const int K_guideline = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int L_guideline = 2131034152;
			
			// aapt resource value: 0x7f05000f
			public const int Main_hor_line = 2131034127;
			
			// aapt resource value: 0x7f05000e
			public const int Main_vert_line = 2131034126;
			
			// aapt resource value: 0x7f050056
			public const int redUser = 2131034198;
			
			// aapt resource value: 0x7f050055
			public const int blueUser = 2131034197;
			
			// aapt resource value: 0x7f050057
			public const int changePW = 2131034199;
			
			// aapt resource value: 0x7f050052
			public const int LoginUser = 2131034194;
			
			// aapt resource value: 0x7f05004a
			public const int V1_guideline = 2131034186;
			
			// aapt resource value: 0x7f050059
			public const int V2_guideline = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int V3_guideline = 2131034202;
			
			// aapt resource value: 0x7f05000b
			public const int VA1_guideline = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int VA2_guideline = 2131034124;
			
			// aapt resource value: 0x7f050014
			public const int V_guideline = 2131034132;
			
			// aapt resource value: 0x7f050016
			public const int V_guideline_ort = 2131034134;
			
			// aapt resource value: 0x7f050015
			public const int V_guideline_wart = 2131034133;
			
			// aapt resource value: 0x7f050005
			public const int all = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int basic = 2131034118;
			
			// aapt resource value: 0x7f050041
			public const int DC_bereichEingabe = 2131034177;
			
			// aapt resource value: 0x7f05005d
			public const int button1 = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int button4 = 2131034206;
			
			// aapt resource value: 0x7f050060
			public const int button5 = 2131034208;
			
			// aapt resource value: 0x7f05005f
			public const int button6 = 2131034207;
			
			// aapt resource value: 0x7f050007
			public const int chains = 2131034119;
			
			// aapt resource value: 0x7f050075
			public const int contentFrame = 2131034229;
			
			// aapt resource value: 0x7f050049
			public const int DC_Hinzufuegen = 2131034185;
			
			// aapt resource value: 0x7f050017
			public const int Suchfeld = 2131034135;
			
			// aapt resource value: 0x7f050070
			public const int autotextort = 2131034224;
			
			// aapt resource value: 0x7f05003b
			public const int cbVerfuegbarkeit = 2131034171;
			
			// aapt resource value: 0x7f050047
			public const int DC_EmailEingabe = 2131034183;
			
			// aapt resource value: 0x7f050058
			public const int LoginError = 2131034200;
			
			// aapt resource value: 0x7f050040
			public const int firmatext = 2131034176;
			
			// aapt resource value: 0x7f05003c
			public const int cbFreigabe = 2131034172;
			
			// aapt resource value: 0x7f05006b
			public const int buttherausgeben = 2131034219;
			
			// aapt resource value: 0x7f05005b
			public const int hori_main_guideline = 2131034203;
			
			// aapt resource value: 0x7f05000a
			public const int imageView1 = 2131034122;
			
			// aapt resource value: 0x7f050074
			public const int imageqr = 2131034228;
			
			// aapt resource value: 0x7f050044
			public const int DC_logineingabe = 2131034180;
			
			// aapt resource value: 0x7f05005c
			public const int logo_guideline = 2131034204;
			
			// aapt resource value: 0x7f050009
			public const int MyButton = 2131034121;
			
			// aapt resource value: 0x7f050043
			public const int DC_NameEingabe = 2131034179;
			
			// aapt resource value: 0x7f050008
			public const int none = 2131034120;
			
			// aapt resource value: 0x7f050072
			public const int textort = 2131034226;
			
			// aapt resource value: 0x7f050003
			public const int packed = 2131034115;
			
			// aapt resource value: 0x7f050000
			public const int parent = 2131034112;
			
			// aapt resource value: 0x7f050054
			public const int LoginPassword = 2131034196;
			
			// aapt resource value: 0x7f050071
			public const int pic = 2131034225;
			
			// aapt resource value: 0x7f050045
			public const int DC_passwordEingabe = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int DC_password2Eingabe = 2131034182;
			
			// aapt resource value: 0x7f050061
			public const int PWFText = 2131034209;
			
			// aapt resource value: 0x7f050019
			public const int scrollView1 = 2131034137;
			
			// aapt resource value: 0x7f050018
			public const int Suchbtn = 2131034136;
			
			// aapt resource value: 0x7f050062
			public const int ButtonPW = 2131034210;
			
			// aapt resource value: 0x7f050001
			public const int spread = 2131034113;
			
			// aapt resource value: 0x7f050004
			public const int spread_inside = 2131034116;
			
			// aapt resource value: 0x7f05001a
			public const int TableLayout1 = 2131034138;
			
			// aapt resource value: 0x7f050048
			public const int DC_telefonEingabe = 2131034184;
			
			// aapt resource value: 0x7f05006f
			public const int text1 = 2131034223;
			
			// aapt resource value: 0x7f05006e
			public const int text3 = 2131034222;
			
			// aapt resource value: 0x7f050051
			public const int txtLogin = 2131034193;
			
			// aapt resource value: 0x7f050029
			public const int textView10 = 2131034153;
			
			// aapt resource value: 0x7f05002b
			public const int textView11 = 2131034155;
			
			// aapt resource value: 0x7f050053
			public const int txtPassword = 2131034195;
			
			// aapt resource value: 0x7f05002f
			public const int textView25 = 2131034159;
			
			// aapt resource value: 0x7f050035
			public const int textView26 = 2131034165;
			
			// aapt resource value: 0x7f050037
			public const int textView27 = 2131034167;
			
			// aapt resource value: 0x7f050039
			public const int textView28 = 2131034169;
			
			// aapt resource value: 0x7f050031
			public const int textView30 = 2131034161;
			
			// aapt resource value: 0x7f05002d
			public const int textView36 = 2131034157;
			
			// aapt resource value: 0x7f050033
			public const int textView49 = 2131034163;
			
			// aapt resource value: 0x7f05001d
			public const int vert_left_line = 2131034141;
			
			// aapt resource value: 0x7f05001c
			public const int vert_main_line = 2131034140;
			
			// aapt resource value: 0x7f05001e
			public const int vert_right_line = 2131034142;
			
			// aapt resource value: 0x7f050042
			public const int DC_VnameEingabe = 2131034178;
			
			// aapt resource value: 0x7f050073
			public const int webView1 = 2131034227;
			
			// aapt resource value: 0x7f050002
			public const int wrap = 2131034114;
			
			// aapt resource value: 0x7f050076
			public const int button3 = 2131034230;
			
			// aapt resource value: 0x7f050077
			public const int MyImageView = 2131034231;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int Kamera = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int BM_KOMA = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int BMSU = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int CRB_ChangeDetail = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int CRU = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int main = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Menu = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int PasswordForget = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int CQ = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int ShowPic = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int zxingscanneractivitylayout = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int zxingscannerfragmentlayout = 2130903051;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int app_name = 2130968576;
			
			// aapt resource value: 0x7f040002
			public const int openCamera = 2130968578;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Styleable
		{
			
			public static int[] ConstraintLayout_Layout = new int[] {
				16842948,
				16843039,
				16843040,
				16843071,
				16843072,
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
				2130771990,
				2130771991,
				2130771992,
				2130771993,
				2130771994,
				2130771995,
				2130771996,
				2130771997,
				2130771998,
				2130771999,
				2130772000,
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
				2130772011};
			
			// aapt resource value: 2
			public const int ConstraintLayout_Layout_android_maxHeight = 2;
			
			// aapt resource value: 1
			public const int ConstraintLayout_Layout_android_maxWidth = 1;
			
			// aapt resource value: 4
			public const int ConstraintLayout_Layout_android_minHeight = 4;
			
			// aapt resource value: 3
			public const int ConstraintLayout_Layout_android_minWidth = 3;
			
			// aapt resource value: 0
			public const int ConstraintLayout_Layout_android_orientation = 0;
			
			// aapt resource value: 5
			public const int ConstraintLayout_Layout_constraintSet = 5;
			
			// aapt resource value: 6
			public const int ConstraintLayout_Layout_layout_constraintBaseline_creator = 6;
			
			// aapt resource value: 7
			public const int ConstraintLayout_Layout_layout_constraintBaseline_toBaselineOf = 7;
			
			// aapt resource value: 8
			public const int ConstraintLayout_Layout_layout_constraintBottom_creator = 8;
			
			// aapt resource value: 9
			public const int ConstraintLayout_Layout_layout_constraintBottom_toBottomOf = 9;
			
			// aapt resource value: 10
			public const int ConstraintLayout_Layout_layout_constraintBottom_toTopOf = 10;
			
			// aapt resource value: 11
			public const int ConstraintLayout_Layout_layout_constraintDimensionRatio = 11;
			
			// aapt resource value: 12
			public const int ConstraintLayout_Layout_layout_constraintEnd_toEndOf = 12;
			
			// aapt resource value: 13
			public const int ConstraintLayout_Layout_layout_constraintEnd_toStartOf = 13;
			
			// aapt resource value: 14
			public const int ConstraintLayout_Layout_layout_constraintGuide_begin = 14;
			
			// aapt resource value: 15
			public const int ConstraintLayout_Layout_layout_constraintGuide_end = 15;
			
			// aapt resource value: 16
			public const int ConstraintLayout_Layout_layout_constraintGuide_percent = 16;
			
			// aapt resource value: 17
			public const int ConstraintLayout_Layout_layout_constraintHeight_default = 17;
			
			// aapt resource value: 18
			public const int ConstraintLayout_Layout_layout_constraintHeight_max = 18;
			
			// aapt resource value: 19
			public const int ConstraintLayout_Layout_layout_constraintHeight_min = 19;
			
			// aapt resource value: 20
			public const int ConstraintLayout_Layout_layout_constraintHorizontal_bias = 20;
			
			// aapt resource value: 21
			public const int ConstraintLayout_Layout_layout_constraintHorizontal_chainStyle = 21;
			
			// aapt resource value: 22
			public const int ConstraintLayout_Layout_layout_constraintHorizontal_weight = 22;
			
			// aapt resource value: 23
			public const int ConstraintLayout_Layout_layout_constraintLeft_creator = 23;
			
			// aapt resource value: 24
			public const int ConstraintLayout_Layout_layout_constraintLeft_toLeftOf = 24;
			
			// aapt resource value: 25
			public const int ConstraintLayout_Layout_layout_constraintLeft_toRightOf = 25;
			
			// aapt resource value: 26
			public const int ConstraintLayout_Layout_layout_constraintRight_creator = 26;
			
			// aapt resource value: 27
			public const int ConstraintLayout_Layout_layout_constraintRight_toLeftOf = 27;
			
			// aapt resource value: 28
			public const int ConstraintLayout_Layout_layout_constraintRight_toRightOf = 28;
			
			// aapt resource value: 29
			public const int ConstraintLayout_Layout_layout_constraintStart_toEndOf = 29;
			
			// aapt resource value: 30
			public const int ConstraintLayout_Layout_layout_constraintStart_toStartOf = 30;
			
			// aapt resource value: 31
			public const int ConstraintLayout_Layout_layout_constraintTop_creator = 31;
			
			// aapt resource value: 32
			public const int ConstraintLayout_Layout_layout_constraintTop_toBottomOf = 32;
			
			// aapt resource value: 33
			public const int ConstraintLayout_Layout_layout_constraintTop_toTopOf = 33;
			
			// aapt resource value: 34
			public const int ConstraintLayout_Layout_layout_constraintVertical_bias = 34;
			
			// aapt resource value: 35
			public const int ConstraintLayout_Layout_layout_constraintVertical_chainStyle = 35;
			
			// aapt resource value: 36
			public const int ConstraintLayout_Layout_layout_constraintVertical_weight = 36;
			
			// aapt resource value: 37
			public const int ConstraintLayout_Layout_layout_constraintWidth_default = 37;
			
			// aapt resource value: 38
			public const int ConstraintLayout_Layout_layout_constraintWidth_max = 38;
			
			// aapt resource value: 39
			public const int ConstraintLayout_Layout_layout_constraintWidth_min = 39;
			
			// aapt resource value: 40
			public const int ConstraintLayout_Layout_layout_editor_absoluteX = 40;
			
			// aapt resource value: 41
			public const int ConstraintLayout_Layout_layout_editor_absoluteY = 41;
			
			// aapt resource value: 42
			public const int ConstraintLayout_Layout_layout_goneMarginBottom = 42;
			
			// aapt resource value: 43
			public const int ConstraintLayout_Layout_layout_goneMarginEnd = 43;
			
			// aapt resource value: 44
			public const int ConstraintLayout_Layout_layout_goneMarginLeft = 44;
			
			// aapt resource value: 45
			public const int ConstraintLayout_Layout_layout_goneMarginRight = 45;
			
			// aapt resource value: 46
			public const int ConstraintLayout_Layout_layout_goneMarginStart = 46;
			
			// aapt resource value: 47
			public const int ConstraintLayout_Layout_layout_goneMarginTop = 47;
			
			// aapt resource value: 48
			public const int ConstraintLayout_Layout_layout_optimizationLevel = 48;
			
			public static int[] ConstraintSet = new int[] {
				16842948,
				16842960,
				16842972,
				16842996,
				16842997,
				16842999,
				16843000,
				16843001,
				16843002,
				16843551,
				16843552,
				16843553,
				16843554,
				16843555,
				16843556,
				16843557,
				16843559,
				16843560,
				16843701,
				16843702,
				16843770,
				16843840,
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
				2130771990,
				2130771991,
				2130771992,
				2130771993,
				2130771994,
				2130771995,
				2130771996,
				2130771997,
				2130771998,
				2130771999,
				2130772000,
				2130772001,
				2130772002,
				2130772003,
				2130772004,
				2130772005,
				2130772006,
				2130772007,
				2130772008,
				2130772009,
				2130772010};
			
			// aapt resource value: 9
			public const int ConstraintSet_android_alpha = 9;
			
			// aapt resource value: 21
			public const int ConstraintSet_android_elevation = 21;
			
			// aapt resource value: 1
			public const int ConstraintSet_android_id = 1;
			
			// aapt resource value: 4
			public const int ConstraintSet_android_layout_height = 4;
			
			// aapt resource value: 8
			public const int ConstraintSet_android_layout_marginBottom = 8;
			
			// aapt resource value: 19
			public const int ConstraintSet_android_layout_marginEnd = 19;
			
			// aapt resource value: 5
			public const int ConstraintSet_android_layout_marginLeft = 5;
			
			// aapt resource value: 7
			public const int ConstraintSet_android_layout_marginRight = 7;
			
			// aapt resource value: 18
			public const int ConstraintSet_android_layout_marginStart = 18;
			
			// aapt resource value: 6
			public const int ConstraintSet_android_layout_marginTop = 6;
			
			// aapt resource value: 3
			public const int ConstraintSet_android_layout_width = 3;
			
			// aapt resource value: 0
			public const int ConstraintSet_android_orientation = 0;
			
			// aapt resource value: 16
			public const int ConstraintSet_android_rotationX = 16;
			
			// aapt resource value: 17
			public const int ConstraintSet_android_rotationY = 17;
			
			// aapt resource value: 14
			public const int ConstraintSet_android_scaleX = 14;
			
			// aapt resource value: 15
			public const int ConstraintSet_android_scaleY = 15;
			
			// aapt resource value: 10
			public const int ConstraintSet_android_transformPivotX = 10;
			
			// aapt resource value: 11
			public const int ConstraintSet_android_transformPivotY = 11;
			
			// aapt resource value: 12
			public const int ConstraintSet_android_translationX = 12;
			
			// aapt resource value: 13
			public const int ConstraintSet_android_translationY = 13;
			
			// aapt resource value: 20
			public const int ConstraintSet_android_translationZ = 20;
			
			// aapt resource value: 2
			public const int ConstraintSet_android_visibility = 2;
			
			// aapt resource value: 22
			public const int ConstraintSet_layout_constraintBaseline_creator = 22;
			
			// aapt resource value: 23
			public const int ConstraintSet_layout_constraintBaseline_toBaselineOf = 23;
			
			// aapt resource value: 24
			public const int ConstraintSet_layout_constraintBottom_creator = 24;
			
			// aapt resource value: 25
			public const int ConstraintSet_layout_constraintBottom_toBottomOf = 25;
			
			// aapt resource value: 26
			public const int ConstraintSet_layout_constraintBottom_toTopOf = 26;
			
			// aapt resource value: 27
			public const int ConstraintSet_layout_constraintDimensionRatio = 27;
			
			// aapt resource value: 28
			public const int ConstraintSet_layout_constraintEnd_toEndOf = 28;
			
			// aapt resource value: 29
			public const int ConstraintSet_layout_constraintEnd_toStartOf = 29;
			
			// aapt resource value: 30
			public const int ConstraintSet_layout_constraintGuide_begin = 30;
			
			// aapt resource value: 31
			public const int ConstraintSet_layout_constraintGuide_end = 31;
			
			// aapt resource value: 32
			public const int ConstraintSet_layout_constraintGuide_percent = 32;
			
			// aapt resource value: 33
			public const int ConstraintSet_layout_constraintHeight_default = 33;
			
			// aapt resource value: 34
			public const int ConstraintSet_layout_constraintHeight_max = 34;
			
			// aapt resource value: 35
			public const int ConstraintSet_layout_constraintHeight_min = 35;
			
			// aapt resource value: 36
			public const int ConstraintSet_layout_constraintHorizontal_bias = 36;
			
			// aapt resource value: 37
			public const int ConstraintSet_layout_constraintHorizontal_chainStyle = 37;
			
			// aapt resource value: 38
			public const int ConstraintSet_layout_constraintHorizontal_weight = 38;
			
			// aapt resource value: 39
			public const int ConstraintSet_layout_constraintLeft_creator = 39;
			
			// aapt resource value: 40
			public const int ConstraintSet_layout_constraintLeft_toLeftOf = 40;
			
			// aapt resource value: 41
			public const int ConstraintSet_layout_constraintLeft_toRightOf = 41;
			
			// aapt resource value: 42
			public const int ConstraintSet_layout_constraintRight_creator = 42;
			
			// aapt resource value: 43
			public const int ConstraintSet_layout_constraintRight_toLeftOf = 43;
			
			// aapt resource value: 44
			public const int ConstraintSet_layout_constraintRight_toRightOf = 44;
			
			// aapt resource value: 45
			public const int ConstraintSet_layout_constraintStart_toEndOf = 45;
			
			// aapt resource value: 46
			public const int ConstraintSet_layout_constraintStart_toStartOf = 46;
			
			// aapt resource value: 47
			public const int ConstraintSet_layout_constraintTop_creator = 47;
			
			// aapt resource value: 48
			public const int ConstraintSet_layout_constraintTop_toBottomOf = 48;
			
			// aapt resource value: 49
			public const int ConstraintSet_layout_constraintTop_toTopOf = 49;
			
			// aapt resource value: 50
			public const int ConstraintSet_layout_constraintVertical_bias = 50;
			
			// aapt resource value: 51
			public const int ConstraintSet_layout_constraintVertical_chainStyle = 51;
			
			// aapt resource value: 52
			public const int ConstraintSet_layout_constraintVertical_weight = 52;
			
			// aapt resource value: 53
			public const int ConstraintSet_layout_constraintWidth_default = 53;
			
			// aapt resource value: 54
			public const int ConstraintSet_layout_constraintWidth_max = 54;
			
			// aapt resource value: 55
			public const int ConstraintSet_layout_constraintWidth_min = 55;
			
			// aapt resource value: 56
			public const int ConstraintSet_layout_editor_absoluteX = 56;
			
			// aapt resource value: 57
			public const int ConstraintSet_layout_editor_absoluteY = 57;
			
			// aapt resource value: 58
			public const int ConstraintSet_layout_goneMarginBottom = 58;
			
			// aapt resource value: 59
			public const int ConstraintSet_layout_goneMarginEnd = 59;
			
			// aapt resource value: 60
			public const int ConstraintSet_layout_goneMarginLeft = 60;
			
			// aapt resource value: 61
			public const int ConstraintSet_layout_goneMarginRight = 61;
			
			// aapt resource value: 62
			public const int ConstraintSet_layout_goneMarginStart = 62;
			
			// aapt resource value: 63
			public const int ConstraintSet_layout_goneMarginTop = 63;
			
			public static int[] LinearConstraintLayout = new int[] {
				16842948};
			
			// aapt resource value: 0
			public const int LinearConstraintLayout_android_orientation = 0;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591

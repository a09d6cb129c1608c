/*
 * Declares the state of one part of a partial Windows Forms form, with no methods in it. The top
 * group holds working values as ints, decimals, doubles, strings, flags and one nullable int, all
 * left at their type defaults except CoolType, which starts at 0. A connection object and a
 * System.Timers.Timer sit beside a cache holder and a SynchronizationContext; work raised on that
 * pool-thread timer cannot touch controls directly, and the captured context is what can carry it
 * back to the UI thread. The long tail declares panels, buttons, labels, text boxes, picture
 * boxes, a combo box, a tool tip and six Windows Forms timers, none of them initialized here.
 */
using System.Threading;
using System.Windows.Forms;
using Commissioning_Tool.Service_classes;
using ZALROVO.Interfaces;

namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : Form
    {
        #region Test Bank

        /// <summary>
        /// Held as int, so storing a double pressure here needs an explicit cast that drops the
        /// fraction: (int)3.8 is 3, not 4, unless Math.Round is applied first.
        /// </summary>
        int shownValveSetting;
        /// <summary>
        /// This starts at 0, not null, so HasValue is already true after construction. A null value
        /// only appears if something assigns it.
        /// </summary>
        int? CoolType = 0;

        /// <summary>
        /// For a string, default is null, not an empty string. Instance calls such as Length or
        /// Trim on these throw NullReferenceException until a value is assigned, while == against a
        /// literal simply yields false.
        /// </summary>
        string oilFilter = default;
        /// <summary>
        /// == on strings compares ordinally and is case-sensitive, so "Yes" == "yes" is false; the
        /// static string.Equals with StringComparison.OrdinalIgnoreCase treats them as equal, and
        /// it returns false instead of throwing when one side is null.
        /// </summary>
        string returnFilter = default;
        /// <summary>
        /// Both flags start false.
        /// </summary>
        bool Dewater = default;
        bool Degassing = default;

        /// <summary>
        /// Starts null, and a switch on a null string matches no literal case label and falls to
        /// default, if there is one, so no literal branch runs until a value is assigned.
        /// </summary>
        string Cooling = default;

        /// <summary>
        /// string.IsNullOrWhiteSpace returns true for null, "" and "   " alike, which covers this
        /// field both before assignment and after an empty entry.
        /// </summary>
        string Connect = default;

        /// <summary>
        /// A bool field cannot hold null, so there is no unset state here to tell apart from false.
        /// </summary>
        bool Visi = default;

        /// <summary>
        /// Writes to a bool are atomic, but a value written on a pool thread, such as one running a
        /// System.Timers.Timer handler, is not guaranteed to be seen at once by the UI thread
        /// without a lock or volatile access.
        /// </summary>
        bool fbTest = default;

        /// <summary>
        /// Decimal arithmetic is exact for base-ten fractions, and overflow throws
        /// OverflowException instead of wrapping. Both fields start at 0m.
        /// </summary>
        decimal Flow;
        /// <summary>
        /// Decimal division by zero throws DivideByZeroException, while the same division in double
        /// yields Infinity; 10m / 3m gives 3.3333333333333333333333333333, rounded to the 28 to 29
        /// digits decimal holds.
        /// </summary>
        decimal Flow_Lmin;

        /// <summary>
        /// These start at 0. Int arithmetic wraps silently on overflow outside a checked context,
        /// e.g. int.MaxValue + 1 becomes int.MinValue.
        /// </summary>
        int Displacement;
        /// <summary>
        /// Multiplying two ints stays int: 50,000 × 50,000 would be 2,500,000,000, past
        /// int.MaxValue of 2,147,483,647, so it wraps to a negative number, while casting one
        /// factor to long or decimal first keeps the exact product.
        /// </summary>
        int Speed;
        /// <summary>
        /// Int division truncates toward zero, so 7 / 2 is 3 and -7 / 2 is -3, and an int divided
        /// by zero throws DivideByZeroException.
        /// </summary>
        int FlowRate;
        /// <summary>
        /// rpm is decimal while Speed is int. Converting between them needs an explicit cast, which
        /// truncates toward zero: 1499.9m becomes 1499.
        /// </summary>
        decimal rpm;

        /// <summary>
        /// Substring(start, length) throws ArgumentOutOfRangeException when start plus length
        /// passes the end, so Substring(0, 6) on a four-character value fails; checking Length
        /// first avoids that.
        /// </summary>
        string typecodeCB;

        /// <summary>
        /// int.Parse("1.5") throws FormatException, and int.TryParse returns false for the same
        /// text and writes 0 to its out argument.
        /// </summary>
        int FuncInt;
        /// <summary>
        /// decimal.Parse and decimal.TryParse use the current culture by default, and thousands
        /// separators are allowed, so under a culture whose decimal mark is a comma, "1.5" reads as
        /// 15; passing CultureInfo.InvariantCulture reads it as 1.5.
        /// </summary>
        decimal FuncDecimal;
        /// <summary>
        /// Formatting a number into a string also follows the current culture: 1.5m becomes "1,5"
        /// under a comma-decimal culture, while ToString(CultureInfo.InvariantCulture) always gives
        /// "1.5".
        /// </summary>
        string FuncString;

        /// <summary>
        /// With ints the order of steps changes the result: 250 * 10 / 100 is 25, but 250 / 100 *
        /// 10 is 20, because the division truncates before the multiply.
        /// </summary>
        int systemPressure;
        int valveSetting;
        int controlPressureValve;

        /// <summary>
        /// Convert.ToString(value, 2) gives binary digits without leading zeros, so 5 becomes
        /// "101"; PadLeft(8, '0') makes "00000101", and in the char array made from that string
        /// index 7 holds bit 0 and index 0 holds bit 7.
        /// </summary>
        int statusInt;
        /// <summary>
        /// Casting a double outside the int range to int in an unchecked context gives an
        /// unspecified value, not an exception, so (int)3e9 cannot be relied on; in a checked
        /// context it throws OverflowException.
        /// </summary>
        double statusDouble;
        string statusString;
        /// <summary>
        /// This is null until an array is assigned. Reading Length or indexing before then throws
        /// NullReferenceException.
        /// </summary>
        char[] statusArray;
        
        /// <summary>
        /// Doubles start at 0.0. Results of arithmetic may not compare equal with ==, since 0.1 +
        /// 0.2 is not exactly 0.3.
        /// </summary>
        double currentPressure;
        /// <summary>
        /// Convert.ToInt32 rounds where a cast truncates: Convert.ToInt32(3.5) is 4 and (int)3.5 is
        /// 3, and Convert.ToInt32(2.5) is 2, because it rounds halves to even.
        /// </summary>
        double parameterValue;
        /// <summary>
        /// The Max and Min limits both start at 0.0, so until they are set the only value inside
        /// [Min, Max] is 0.
        /// </summary>
        double valveSettingPressure;
        /// <summary>
        /// A check of the form Min &lt;= v &amp;&amp; v &lt;= Max is false for every v when Min is
        /// larger than Max, and it is also false whenever v is NaN, since every comparison with NaN
        /// is false.
        /// </summary>
        double valveSettingPressureMax;
        double valveSettingPressureMin;


        /// <summary>
        /// Both start at 0.0, so any difference between them is 0 until both are set.
        /// </summary>
        double pressurebeforeblock;
        /// <summary>
        /// Double division by zero throws nothing: 1.0 / 0 is positive Infinity and 0.0 / 0 is NaN,
        /// and NaN then spreads through any later arithmetic.
        /// </summary>
        double pressureafterblock;

        /// <summary>
        /// Casting a double to int truncates toward zero, so (int)2.7 is 2 and (int)-2.7 is -2.
        /// Math.Round rounds halves to even by default, so Math.Round(2.5) is 2.0 and
        /// Math.Round(3.5) is 4.0.
        /// </summary>
        double mathRound;
        /// <summary>
        /// Math.Round returns a double, so storing it here still needs a cast; Math.Round(2.5,
        /// MidpointRounding.AwayFromZero) gives 3.0, where the default rounding gives 2.0.
        /// </summary>
        int mathRound2;

        /// <summary>
        /// Both start at 0, so they are equal until at least one is assigned.
        /// </summary>
        int coolStop;
        int coolStart;
        

        /// <summary>
        /// int.TryParse writes 0 to its out argument on failure, so a failed parse into this field
        /// looks the same as a parsed "0" unless the bool result is checked.
        /// </summary>
        int lengthValue;
        #endregion

        #region Code (XML)

        #region ZALROVO

        /// <summary>
        /// This is null until a connection object is assigned, so any call through it before then
        /// throws NullReferenceException.
        /// </summary>
        private IEALConnection _zalrovoConnection;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
        /// set, so a handler for this timer must not touch controls directly.
        /// </summary>
        private System.Timers.Timer _timer;

        #endregion

        /// <summary>
        /// The explicit null is the same as the default for a reference field. Any use needs a
        /// prior assignment or a null check.
        /// </summary>
        private DataCacheHolder _dataCacheHolder = null;

        /// <summary>
        /// Windows Forms controls may only be accessed on the thread that created them. A context
        /// taken on that thread lets work from other threads be posted back to it with Post or
        /// Send.
        /// </summary>
        private SynchronizationContext _mainContext;


        #endregion

        /// <summary>
        /// None of the control fields from here down has an initializer, so each stays null until
        /// assigned, and reading a property of one before that throws NullReferenceException.
        /// </summary>
        private Panel P3;
        private Button btnContinue1;
        private Button btnBack1;
        private Label lblPuttingUp;
        private Panel P4;
        private Button btnContinue2;
        private Button btnBack4;
        private Label lbl_Cooling_Ex2;
        private Label lbl_Cooling_Ex1;
        private Label label9;
        private Label label8;
        private Panel P5;
        private Label label21;
        private PictureBox pictureBox4;
        private Button button1;
        private Button button2;
        private Label label27;
        private Panel P6;
        private Label label30;
        private Label label32;
        private Label label33;
        private Button btnContinue6;
        private Button btnBack9;
        private Panel P7;
        private Label label31;
        private PictureBox pictureBox5;
        private Label label36;
        private Button btnContinue7;
        private Button btnBack10;
        private Panel P8;
        private Label label20;
        private PictureBox pictureBox6;
        private Label label28;
        private Button button3;
        private Button btnBack11;
        private Panel P9;
        private Label label39;
        private Button btnYes1;
        private Button btnBack12;
        private Panel P10;
        private Label label41;
        private Button button4;
        private Button btnBack13;
        /// <summary>
        /// Setting a panel's Visible to false hides every control inside it, and a child's Visible
        /// reads false while its parent is hidden, even if the child was set to true.
        /// </summary>
        private Panel panel30;
        private Panel panel_Regr;
        private Panel panel32;
        private Panel panel33;
        private Label lbl_Electronic;
        private Panel panel34;
        private Panel panel35;
        private Panel panel36;
        private Label lbl_Hydraulic;
        private Panel panel37;
        private Panel panel38;
        private Panel panel39;
        private Panel panel40;
        private Label lbl_Cooling;
        private Panel panel41;
        private Panel panel42;
        private Panel panel43;
        private Panel panel_Regl;
        private Label label50;
        private Panel panel45;
        private Label lbl_PuttingUp;
        private Panel panel46;
        private PictureBox PB_Logo;
        private PictureBox Pbox_Cooling_Ex;
        private Label lbl_check1;
        private Label lbl_check2;
        private Label lbl_check3;
        private Label lbl_check4;
        private PictureBox pictureBox13;
        private PictureBox pictureBox12;
        private PictureBox pictureBox11;
        private PictureBox pictureBox10;
        private Label lbl_check7;
        private Label lbl_check6;
        private Label lbl_check5;
        private Panel Panel_Check;
        private PictureBox pictureBox18;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Label label1;
        private Panel panel1;
        private PictureBox pictureBox22;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Label label11;
        private Label label10;
        private PictureBox pictureBox23;
        private Panel panel16;
        private Panel panel17;
        private Label label14;
        private PictureBox pictureBox25;
        private Label label13;
        private Panel panel19;
        private Label label15;
        private PictureBox pictureBox27;
        private Panel panel18;
        private PictureBox pictureBox26;
        private Panel panel20;
        private Panel panel21;
        private Panel panel22;
        private Panel P11;
        private Button btnBack14;
        private Panel panel23;
        private Label label25;
        private Label label24;
        private Label label22;
        private PictureBox pictureBox28;
        private Label label17;
        private Label label18;
        private Button button5;
        private Panel P12;
        private Button button7;
        private Button button6;
        private Label label26;
        private Panel P13;
        private PictureBox pictureBox29;
        private Button button11;
        private Label label42;
        private Button button12;
        private Label label43;
        private Panel panel28;
        private Label label44;
        private Label label45;
        private Panel P14;
        private Button button14;
        private Button button13;
        private PictureBox pictureBox30;
        private Label label74;
        private Panel P17;
        private Panel panel50;
        private Label label84;
        private Label label83;
        private Label label82;
        private Label label81;
        private PictureBox pictureBox32;
        private Button button26;
        private Button button25;
        private Panel P18;
        private Label label91;
        private PictureBox pictureBox35;
        private Button button27;
        private Button button28;
        private Panel P19;
        private Button button31;
        private Button button32;
        private Label label107;
        private Label label110;
        private Label label116;
        private PictureBox pictureBox38;
        private Label label119;
        private Panel P20;
        private PictureBox pictureBox40;
        private Panel panel6;
        private Panel panel8;
        private Label label121;
        private Panel panel7;
        private Label label120;
        private Button button34;
        private Button button33;
        private PictureBox pictureBox41;
        private Panel panel25;
        private PictureBox pictureBox44;
        private Panel panel27;
        private Label label126;
        private Panel panel29;
        private Label label127;
        private Panel panel12;
        private PictureBox pictureBox43;
        private Panel panel13;
        private Label label124;
        private Panel panel24;
        private Label label125;
        private Panel panel9;
        private PictureBox pictureBox42;
        private Panel panel10;
        private Label label122;
        private Panel panel11;
        private Label label123;
        private Label label128;
        private Panel P21;
        private Panel panel2;
        private Label label130;
        private Label label131;
        private PictureBox pictureBox45;
        private Label label132;
        private Label label133;
        private Button button36;
        private Button button35;
        private Panel panel48;
        private Panel panel44;
        private Panel panel31;
        private Label lbl_commis;
        private Panel P22;
        private PictureBox pictureBox46;
        private Button button38;
        private Button button37;
        private Panel panel51;
        private Label label129;
        private Panel P23;
        private Button button39;
        private Panel P24;
        private Panel Panel_Data;
        private Button button42;
        private Button button41;
        private Label label143;
        private Panel P25;
        private Button button45;
        private Button button44;
        private Panel P26;
        private Button button46;
        private Panel P27;
        private Button button48;
        private Panel P28;
        private Button button51;
        private Button button50;
        private Label label144;
        private Panel panel14;
        private Label label145;
        private PictureBox pictureBox50;
        private Button button53;
        private Button button52;
        private PictureBox pictureBox51;
        private Label label147;
        private Panel panel57;
        private Label label146;
        private PictureBox pictureBox52;
        private Label label148;
        private Panel panel61;
        private Label label149;
        private Button button49;
        private Label label137;
        private Panel panel54;
        private Panel panel55;
        private Label label134;
        private Label label135;
        private PictureBox pictureBox48;
        private Label label136;
        private PictureBox pictureBox47;
        private Button btnStop;
        private Label label140;
        private Panel panel_Information;
        /// <summary>
        /// Assigning a new Image to a PictureBox does not dispose the image it held before, so
        /// images created and replaced often keep their resources until disposed explicitly.
        /// </summary>
        private PictureBox pBox_PressureValve;
        private TextBox TBoxIP;
        private Label label150;
        private Panel panel62;
        private Label label151;
        private PictureBox pictureBox53;
        private Button BtnConnect;
        private Panel P29;
        private Button button57;
        private Panel Panel_SERCOS;
        private PictureBox Pbox_SERCOS;
        private Panel Panel_ProfiNet;
        private PictureBox Pbox_ProfiNet;
        private Panel Panel_EtherNet;
        private PictureBox Pbox_EtherNet;
        private Panel Panel_EtherCat;
        private PictureBox Pbox_EtherCat;
        private Button button58;
        private Panel P30;
        private Panel panel63;
        private Label label152;
        private Button button60;
        private Button button59;
        private Panel P31DIDO;
        private Button button62;
        private Button button61;
        private Label label153;
        private Label label154;
        private Panel panel60;
        private Label label38;
        /// <summary>
        /// TextBox.Text gives an empty string, not null, when nothing is entered; double.Parse on
        /// that throws FormatException, while double.TryParse returns false and yields 0.
        /// </summary>
        private TextBox txtPressure;
        private Label label141;
        private Panel panel71;
        private Label label142;
        private TextBox txtFlowRateLmin;
        private Label label161;
        private Label label164;
        private Label label163;
        private Label label167;
        private Label label166;
        private Label label165;
        private Label label23;
        private Label label168;
        private Label label171;
        private Label label172;
        private Panel panel74;
        private Label label175;
        private TextBox txtOilTemperature;
        private Label label176;
        private Panel panel75;
        private Label label179;
        private TextBox txtOilLevel;
        private Label label180;
        private Label label178;

        private Panel panel64;
        private Panel panel65;
        private Panel panel66;
        private Panel panel67;
        private Panel panel68;
        private TextBox txtNominalPressure;
        private Panel panel69;
        private Panel panel76;
        private Panel panel77;
        private Panel panel78;
        private Panel panel79;
        private TextBox txtMaxFlow;
        private Panel P35;
        private Panel panel80;
        private Label label181;
        private TextBox txtWaterContent;
        private Label label182;
        private Panel panel81;
        private Label label183;
        private TextBox txtOxygenContent;
        private Label label184;
        private Panel panel89;
        private Label label192;
        private TextBox txtFilterPollution;
        private Label label193;
        private Panel panel90;
        private Label label194;
        private TextBox txtLeakage;
        private Label label195;
        private Panel panel91;
        private Label label196;
        private TextBox txtLeakageTemperature;
        private Label label197;
        private PictureBox pictureBox60;
        private TextBox txtP1401;
        private TextBox txtP0120;

        private TextBox txtP4085;
        private Button button64;
        private Button btnStart;
        private Panel panel97;
        private Panel panel96;
        private Panel panel95;
        private Label lbl_Dashboard;
        private Button button65;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread through the message loop. Their
        /// handlers may update controls directly, but the form stops responding while a handler
        /// runs.
        /// </summary>
        private System.Windows.Forms.Timer timer_copy;
        /// <summary>
        /// Interval is in milliseconds, so a 30-second period is 30000; it defaults to 100, and
        /// setting it to 0 or less throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.Timer timer_30s;
        private Label lbl_Success;
        private Label label208;
        /// <summary>
        /// A Windows Forms timer does not tick until Start is called or Enabled is set to true, and
        /// Stop halts it without changing Interval.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private TextBox txtActualFlowRate;
        private Label label209;
        private PictureBox pictureBox8;
        private Panel panel98;
        private Label label210;
        private Label label90;
        private PictureBox pictureBox63;
        /// <summary>
        /// One ToolTip component holds the text for many controls, each assigned through SetToolTip
        /// with the control and its text.
        /// </summary>
        private ToolTip toolTip1;
        private Panel P32;
        private Label label212;
        private Button button20;
        private Button button21;
        /// <summary>
        /// Twenty-two labels, P1380Bit0 through P1380Bit21, are declared out of numeric order; bit
        /// n of a value v is (v &gt;&gt; n) &amp; 1, so for v = 5 (binary 101) bits 0 and 2 are 1
        /// and bit 1 is 0.
        /// </summary>
        private Label P1380Bit19;
        private Label P1380Bit18;
        private Label P1380Bit17;
        private Label P1380Bit16;
        private Label P1380Bit15;
        private Label P1380Bit14;
        private Label P1380Bit13;
        private Label P1380Bit12;
        private Label P1380Bit11;
        private Label P1380Bit10;
        private Label P1380Bit9;
        private Label P1380Bit8;
        private Label P1380Bit7;
        private Label P1380Bit6;
        private Label P1380Bit5;
        private Label P1380Bit4;
        private Label P1380Bit3;
        private Label P1380Bit20;
        private PictureBox Toggle_Returnfilter;
        private PictureBox Toggle_Oilfilter;
        private PictureBox Toggle_OilCool;
        private Label P1380Bit21;
        private Label P1380Bit2;
        private Label P1380Bit1;
        private Label P1380Bit0;
        private Label label236;
        private Label label237;
        private Label label238;
        private TextBox tBox_Func3;
        private TextBox tBox_Func2;
        private TextBox tBox_Func1;
        /// <summary>
        /// Because Tick runs on the UI thread, a handler never overlaps itself; if one runs longer
        /// than Interval, the next tick is delayed rather than stacked up.
        /// </summary>
        private System.Windows.Forms.Timer timer_functions;

        private Button btn_PDF;
        
        private Panel panel100;
        private Label label213;
        private PictureBox pictureBox9;
        private Panel P16;
        private Button button68;
        private Panel P15;
        private Button button71;
        private Button button69;
        private PictureBox pictureBox64;
        private Button button22;
        private Panel panel102;
        private Label label219;
        private TextBox tBox_Reboot;
        private TextBox tBox_P1370;
        private TextBox tBox_Parametriermodus;
        private TextBox tBox_FKM;
        private Label label231;
        private Panel panel103;
        private PictureBox pictureBox14;
        private Label label232;
        private Label label233;
        private TextBox txtP1460;
        private PictureBox pictureBox16;
        private Panel P2;
        private PictureBox pictureBox17;
        private Panel panel106;
        private Label label170;
        private Button button55;
        private Button button56;
        private Label label169;
        private Panel panel108;
        private Label label207;
        private Panel panel107;
        private Label label206;
        private Panel panel105;
        private Label label205;
        private Button button67;
        private Panel panel113;
        private Label label235;
        private Panel panel112;
        private Label label234;
        private Panel panel111;
        private Label label217;
        private Panel panel110;
        private Label label216;
        private Panel panel109;
        private Label label214;
        private Panel panel104;
        private Label label215;
        private PictureBox pBox_Zoom_Putting;
        private PictureBox pictureBox15;
        private PictureBox pictureBox19;
        private PictureBox pBox_Cooling_Zoom;
        private PictureBox pictureBox20;
        private PictureBox pictureBox65;
        private PictureBox pictureBox21;
        private PictureBox pBox_Zoom_Oil;
        private Panel panel118;
        private Label label251;
        private Button button8;
        private Panel panel117;
        private Label label250;
        private PictureBox pictureBox67;
        private PictureBox pictureBox66;
        private PictureBox pictureBox68;
        private PictureBox pictureBox69;
        private Panel panel123;
        private Label label96;
        private Label label94;
        private Label label93;
        private Panel panel122;
        private Panel panel124;
        private Label label99;
        private Label label97;
        private Panel panel125;
        private Label label100;
        private Panel panel128;
        private Panel panel127;
        private Label label103;
        private Label label102;
        private Panel panel126;
        private Panel panel129;
        private Label label108;
        private Label label105;
        private Label label106;
        private Panel panel131;
        private Label label111;
        private Label label112;
        private Panel panel130;
        private Panel panel136;
        private Label label246;
        private Panel panel135;
        private Label label117;
        private Label label118;
        private Panel panel134;
        private Label label115;
        private Panel panel133;
        private Label label109;
        private Label label114;
        private Panel panel132;
        private Panel panel139;
        private Label label255;
        private Label label256;
        private Panel panel138;
        private Panel panel137;
        private Label label247;
        private Label label254;
        private PictureBox pictureBox70;
        private Label label259;
        private Label label258;
        private Label label257;
        private Panel panel140;
        private Label label46;
        private Label label47;
        private Panel panel141;
        private Panel panel142;
        private Label label48;
        private Label label49;
        private Panel panel143;
        private Label label51;
        private Panel panel144;
        private Label label52;
        private Label label53;
        private Panel panel145;
        private Label label54;
        private Panel panel146;
        private Label label55;
        private Label label56;
        private Panel panel147;
        private Panel panel148;
        private Label label57;
        private Label label58;
        private Panel panel149;
        private Panel panel150;
        private Label label59;
        private Label label60;
        private Label label61;
        private Panel panel151;
        private Panel panel152;
        private Panel panel153;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Panel panel154;
        private Panel panel155;
        private Panel panel156;
        private Label label67;
        private Label label68;
        private Label label69;
        private Panel panel157;
        private Label label70;
        private Label label72;
        private Label label71;
        private Label label75;
        private Label label73;
        private Label label260;
        private TextBox txtSpeedLimitation;
        private Panel panel158;
        /// <summary>
        /// Decimal keeps its scale through arithmetic and ToString, so 1.0m * 3 prints as "3.0" and
        /// 2.50m as "2.50"; a format such as "0.##" drops the trailing zeros.
        /// </summary>
        private TextBox txtCalculateFlowRate;
        private Label label262;
        private Label label261;
        private TextBox txtDisplacement;
        private Label label282;
        private Label label283;
        private Label label284;
        private Panel panel174;
        
        private Label label285;
        private Label label286;
        private Label label287;
        
        private Panel panel175;
        private Panel panel58;
        private Label label289;
        private Label label288;
        private Panel panel160;
        private PictureBox pictureBox71;
        private Label label268;
        private Label label270;
        private Label label269;
        private Label label204;
        private Button button70;
        
        private Panel panel162;
        private Label label273;
        private TextBox txtrpm;
        private Label label274;
        private Label label281;
        private Panel panel164;
        private Label label279;
        private Panel panel165;
        private Label label278;
        private Panel panel166;
        private Panel panel167;
        private Label label280;
        private Label label291;
        private Label label292;
        private Panel panel168;
        private Label label138;
        private TextBox txtMaxSystemPressure;
        private Panel panel169;
        private Panel panel170;
        private Label label293;
        private Label label294;
        private Label label295;
        private Panel panel171;
        private Label lblValveSetting;
        private Label label139;
        private Label lblControlPressureValve;
        private Label label276;
        private Panel panel182;
        private Panel panel181;
        private Panel panel180;
        private Label lblSettings;
        private Panel panel179;
        private Panel panel178;
        private Panel panel177;
        private Panel panel176;
        private Panel panel172;
        private Panel panel163;
        private Label lblInformation;
        private Label label275;
        private Label label277;
        private TextBox txtSpeedLimitation2;
        private Label label290;
        private Panel panel_Settings;
        private Label label296;
        private Label label297;
        private TextBox txtPressureSetting;
        private Label label299;
        private Label label298;
        private TextBox txtSpeedSetting;
        private Label label301;
        private Label label300;
        private Panel panel49;
        
        private Label label302;
        private Panel Panel_Status;
        private Panel P31;
        private Button button73;
        private Button button74;
        private Panel panel183;
        private PictureBox pictureBox37;
        private Label label310;
        private Label label311;
        private Panel panel184;
        private Label label304;
        private Label lblValue;
        private Label lblUnit;
        private Panel panel185;
        private Panel panel186;
        private Label lblReso;
        /// <summary>
        /// Forty labels form an eight-row grid, FB_P, FB_D, FB_L, FB_U and FB_R numbered 1 through
        /// 8, where the five labels of a row share its number.
        /// </summary>
        private Label FB_L1;
        private Label FB_D1;
        private Label FB_P1;
        private Panel panel187;
        private Panel panel188;
        private Label lblLength;
        private Label lblDescrip;
        private Label lblPara;
        private Panel panel189;
        private Label FB_R4;
        private Label FB_U4;
        private Label FB_L4;
        private Label FB_D4;
        private Label FB_P4;
        private Label FB_R3;
        private Label FB_U3;
        private Label FB_L3;
        private Label FB_D3;
        private Label FB_P3;
        private Label FB_R2;
        private Label FB_U2;
        private Label FB_L2;
        private Label FB_D2;
        private Label FB_P2;
        private Panel panel190;
        private Label FB_R1;
        private Label FB_U1;
        private Panel panel192;
        private Label FB_R5;
        private Label FB_U5;
        private Label FB_L5;
        private Label FB_D5;
        private Label FB_P5;
        private Panel panel191;
        private Label label361;
        private Panel panel199;
        private Panel panel198;
        private Panel panel197;
        private Panel panel196;
        private Label label360;
        private Panel panel195;
        private Label FB_R8;
        private Label FB_U8;
        private Label FB_L8;
        private Label FB_D8;
        private Label FB_P8;
        private Panel panel194;
        private Label FB_R7;
        private Label FB_U7;
        private Label FB_L7;
        private Label FB_D7;
        private Label FB_P7;
        private Panel panel193;
        private Label FB_R6;
        private Label FB_U6;
        private Label FB_L6;
        private Label FB_D6;
        private Label FB_P6;
        private Panel panel201;
        private Panel panel200;
        private Label label306;
        private Label label326;
        private Panel P33;
        private Panel panel203;

        private Label label303;
        private Label label305;
        private Label label307;
        private Label label308;
        private Label label309;
        private Label label312;
        private PictureBox pictureBox49;
        private PictureBox pictureBox72;
        private PictureBox pictureBox73;
        private PictureBox pictureBox74;
        /// <summary>
        /// These eight boxes cover every combination of Error or Warning, OilLevel or Temp, and Max
        /// or Min, declared in mixed order.
        /// </summary>
        private TextBox txtErrorOilLevelMax;
        private TextBox txtWarningOilLevelMax;
        private TextBox txtErrorOilLevelMin;
        private TextBox txtErrorTempMax;
        private TextBox txtWarningTempMax;
        private TextBox txtErrorTempMin;
        private TextBox txtWarningOilLevelMin;
        private TextBox txtWarningTempMin;
        /// <summary>
        /// Fields ending in 2, such as this one, txtOilLevel2, txtMotorTemp2 and
        /// txtControllerTemp2, are separate controls from their unsuffixed namesakes, so writing
        /// one's Text leaves the other unchanged.
        /// </summary>
        private TextBox txtOilTemperature2;
        private TextBox txtOilLevel2;
        private Label label314;
        private Label label315;
        private Button button54;
        private Button button72;
        private Panel panel205;
        private Panel panel204;
        private Panel panel70;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and SelectedItem null when nothing is selected, so
        /// reading the selection before a choice is made needs that case handled.
        /// </summary>
        private ComboBox ComboLength;
        private Label label155;
        private TextBox txtS_0_0135;
        private TextBox txtS_0_0040;
        private TextBox txtS_0_0813;
        private TextBox txtP_0_0115;
        private TextBox txtP_0_1300;
        private TextBox txtP_0_1291;
        private TextBox txtP_0_1279;
        private TextBox txtP_0_1301;
        private TextBox txtP_0_4078;
        private TextBox txtP_0_4077;
        private TextBox txtS_0_0145;
        private TextBox txtS_0_0134;
        private TextBox txtP_0_1377;
        private TextBox txtS_0_0800;
        /// <summary>
        /// int.TryParse on these texts accepts a leading sign and surrounding whitespace but not a
        /// decimal point, so " -5 " parses and "40.5" fails.
        /// </summary>
        private TextBox tBox_CoolStart;
        private TextBox tBox_CoolStop;
        private Label label157;
        private Label label156;
        private Label label159;
        private Label label158;
        private Label label173;
        private Label label160;
        private PictureBox Toggle_Degas;
        private Panel panel206;
        private Label label174;
        private PictureBox pictureBox55;
        private Label label240;
        private Label label239;
        private PictureBox Toggle_Dewater;
        private Label label316;
        private TextBox txtStatus;
        private TextBox txtErrorNr;
        private Panel panel82;
        private Label label185;
        private TextBox txtControllerTemp;
        private Label label186;
        private Panel panel83;
        private Label label187;
        private TextBox txtMotorTemp;
        private Label label188;
        private Panel panel84;
        private Label label191;
        private Label label189;
        private TextBox txtParticleContentS;
        private Label label190;
        private Label label200;
        private Label label199;
        private TextBox txtParticleContentM;
        private Label label198;
        private Label label203;
        private TextBox txtParticleContentXL;
        private Label label202;
        private Label label201;
        private TextBox txtParticleContentL;
        private Panel panel85;
        private Label label224;
        private TextBox txtLiquidDetec;
        private Label label226;
        private System.Windows.Forms.Timer timer_Status;
        private Label label313;
        private Label label319;
        private Label label318;
        private Label label317;
        /// <summary>
        /// Appending with Text += s builds a new string holding all prior text each time, while
        /// AppendText adds to the end and scrolls the box to it.
        /// </summary>
        private TextBox tBox_Status;
        private TextBox tBox_Status2;
        private TextBox txtMotorTemp2;
        private TextBox txtControllerTemp2;
        private TextBox txtEndCooling;
        private Panel panel87;
        private Label label320;
        private Panel panel92;
        private Label label321;
        private Label label322;
        /// <summary>
        /// This field and txtS_0_0813 further up are two distinct text boxes with similar names.
        /// </summary>
        private TextBox txt_S0813;
        private TextBox txt_P1273;
        private Label label2;
        private TextBox tBox_Reset;
        private Panel panel114;
        private Panel panel94;
        private Panel panel93;
        private Label lbl_Preparation;
        private Panel P1;
        private PictureBox pictureBox56;
        private Panel panel159;
        private Label label323;
        private Button button43;
        private Button button63;
        private Label label4;
        /// <summary>
        /// Six boxes, tBox_type1 to tBox_type6, are declared in the order 1, 6, 5, 4, 3, 2, each
        /// next to its own label field.
        /// </summary>
        private TextBox tBox_type1;
        private Label label324;
        private TextBox tBox_type6;
        private Label label330;
        private TextBox tBox_type5;
        private Label label329;
        private TextBox tBox_type4;
        private Label label328;
        private TextBox tBox_type3;
        private Label label327;
        private TextBox tBox_type2;
        private Label label325;
        private Panel panel115;
        private PictureBox pictureBox57;
        private Label label331;
        private Label label332;
        private Label lblConfigCool;
        private Label label5;
        private Label label3;
        private Label label6;
        private Label lblConfigDrive1;
        private Label lblConfigOilTreat;
        private Label label12;
        private Label lblConfigOilCool;
        private Label label7;
        private Label lblConfigDrive2;
        private Label label16;
        private Label label19;
        private Label lblErrorTypecode;
        private Panel panel15;
        private Label label34;
        private PictureBox pictureBox1;
        private Label label29;
        private Label label35;
        private Label label37;
        private Label label40;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label label80;
        private Label label85;
        private Button button9;
        private PictureBox pictureBox7;
        private System.Windows.Forms.Timer timer2;
        private TextBox txtSpeedDIDO;
        private TextBox txtPressureDIDO;
        private TextBox tBox_P1370send;
        private Button button10;
        private Label label86;
        private TextBox tBox_P4084;
        private Panel P34;
        private Button button15;
        private Button button16;
        private Label label87;
        /// <summary>
        /// Six panels, field1 to field6, are each declared with one PictureBox and two
        /// panel-and-label pairs right after them, in the order 4, 3, 2, 1, 6, 5.
        /// </summary>
        private Panel field4;
        private PictureBox pictureBox24;
        private Panel panel47;
        private Label label88;
        private Panel panel52;
        private Label label89;
        private Panel field3;
        private PictureBox pictureBox31;
        private Panel panel56;
        private Label label92;
        private Panel panel59;
        private Label label95;
        private Panel field2;
        private PictureBox pictureBox33;
        private Panel panel73;
        private Label label98;
        private Panel panel86;
        private Label label101;
        private Panel field1;
        private PictureBox pictureBox34;
        private Panel panel99;
        private Label label104;
        private Panel panel116;
        private Label label113;
        private Panel field6;
        private PictureBox pictureBox39;
        private Panel panel173;
        private Label label211;
        private Panel panel202;
        private Label label220;
        private Panel field5;
        private PictureBox pictureBox36;
        private Panel panel120;
        private Label label162;
        private Panel panel121;
        private Label label177;
        private Label label221;
        private Label label228;
        private Label label227;
        private Label label225;
        private Label label223;
        private Label label222;
        private Label lblContent;
        private TextBox txtrpm2;
        private Button button17;
        private Panel panel26;
    }
}

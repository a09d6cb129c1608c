/*
 * Holds the state and startup layout of a multi-page installation wizard form. The fields keep a
 * page counter, flags and counters for the steps, thirteen check flags and small char buffers. The
 * constructor builds six extra checkbox images and six check labels in code, opens a
 * ZALROVOConnection and shows panel P2. The Load handler then adds those controls to Panel_Check,
 * hides every check label and checkbox image, shows P1 over the same area and focuses the first
 * type box. Each skip button hides the panel that holds it before calling Skip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using ZALROVO.Interfaces;
using Commissioning_Tool.Base.Forms;
using iText.Layout;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using ZALROVO.ZALROVOConnection;
using System.Net.NetworkInformation;

namespace Commissioning_Tool.Forms
{
    public partial class InstallationForm : Form
    {
        private int ErrorRotate = 0;
        private int ErrorConnect = 0;
        /// <summary>
        /// The page counter starts at 1, not 0.
        /// </summary>
        private int Page = 1;
        private int Time30 = 30;
        private int ConnectType = 10;
        private int timesSound = 1;
        private string length = "byte";
        private int breakFunc = 0;
        private int rpmtoolow = 0;
        private int notorque = 0;
        private bool drive_active = false;
        private bool panelopen = false;
        private bool bleedingDone = false;
        private bool bleedingstart = false;
        private bool changePressure = false;
        private bool pressureReliefStart = false;
        private bool correctPressure = false;
        private bool upperPLC = false;
        private bool fieldbustest1 = false;
        private bool fieldbustest2 = false;
        private int enteredPressure = 0;
        private int calcSysPressure = 0;
        private bool seeDIDO = false;
        private bool seeFunc = false;
        private bool seeOil = false;
        /// <summary>
        /// There are thirteen check flags, one for each label lbl_check1 to lbl_check13, and all
        /// start false.
        /// </summary>
        private bool Check1 = false;
        private bool Check2 = false;
        private bool Check3 = false;
        private bool Check4 = false;
        private bool Check5 = false;
        private bool Check6 = false;
        private bool Check7 = false;
        private bool Check8 = false;
        private bool Check9 = false;
        private bool Check10 = false;
        private bool Check11 = false;
        private bool Check12 = false;
        private bool Check13 = false;
        /// <summary>
        /// A new char array is filled with '\0', so unwritten positions in this buffer and in the
        /// type buffers below hold that character, not spaces.
        /// </summary>
        private char[] FunctionArr = new char[22];
        private bool F_Degas = false;
        private bool F_Dewater = false;
        /// <summary>
        /// This is the only function flag that starts true; the other four start false.
        /// </summary>
        private bool F_CoolO = true;
        private bool F_Oilfilter = false;
        private bool F_Returnfilter = false;
        private char[] type2 = new char[3];
        private string expltype2 = " ";
        private char[] type3 = new char[3];
        private string expltype31 = " ";
        private string expltype32 = " ";
        private char[] type4 = new char[3];
        private string expltype41 = " ";
        private string expltype42 = " ";
        private char[] type5 = new char[2];
        private string expltype51 = " ";
        private string expltype52 = " ";

        /// <summary>
        /// These labels and the picture boxes below exist only in code, not in the designer file,
        /// so they appear on screen only after the Load handler adds them to Panel_Check.
        /// </summary>
        Label lbl_check8 = new Label();
        Label lbl_check9 = new Label();
        Label lbl_check10 = new Label();
        Label lbl_check11 = new Label();
        Label lbl_check12 = new Label();
        Label lbl_check13 = new Label();
        Label lbl_PanelSize = new Label();

        PictureBox pictureBox100 = new PictureBox();
        PictureBox pictureBox101 = new PictureBox();
        PictureBox pictureBox102 = new PictureBox();
        PictureBox pictureBox103 = new PictureBox();
        PictureBox pictureBox104 = new PictureBox();
        PictureBox pictureBox105 = new PictureBox();
        /// <summary>
        /// Creating this at field initialization means each InstallationForm builds its own
        /// InitialForm_New instance at construction.
        /// </summary>
        private InitialForm_New InitialForm = new InitialForm_New();

        public InstallationForm()
        {
            // This must run first, because the lines below use designer controls such as
            // lbl_Success and P2, which exist only after it runs.
            InitializeComponent();
            // The six checkbox images form one column at x 55, 18 by 18 pixels, with rows 50
            // pixels apart, from y 365 to 615.
            pictureBox100.Visible = true;
            pictureBox100.Size = new System.Drawing.Size(18, 18);
            // Every box starts with the unchecked image; the matching CheckN flag and this image
            // are separate and have to be kept in step by hand.
            pictureBox100.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            pictureBox100.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox100.Location = new System.Drawing.Point(55, 365);

            pictureBox101.Visible = true;
            pictureBox101.Size = new System.Drawing.Size(18, 18);
            pictureBox101.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            pictureBox101.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox101.Location = new System.Drawing.Point(55, 415);

            pictureBox102.Visible = true;
            pictureBox102.Size = new System.Drawing.Size(18, 18);
            pictureBox102.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            pictureBox102.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox102.Location = new System.Drawing.Point(55, 465);

            pictureBox103.Visible = true;
            pictureBox103.Size = new System.Drawing.Size(18, 18);
            pictureBox103.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            pictureBox103.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox103.Location = new System.Drawing.Point(55, 515);

            pictureBox104.Visible = true;
            pictureBox104.Size = new System.Drawing.Size(18, 18);
            pictureBox104.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            pictureBox104.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox104.Location = new System.Drawing.Point(55, 565);

            pictureBox105.Visible = true;
            pictureBox105.Size = new System.Drawing.Size(18, 18);
            pictureBox105.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            pictureBox105.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox105.Location = new System.Drawing.Point(55, 615);

            // Each label sits at x 79, six pixels right of its 18-pixel box (55 + 18 = 73), on the
            // same y. The fixed size of 180 by 38 with AutoSize off leaves room for the two lines
            // created by the \r\n in the text.
            lbl_check8.Text = "The oil limit is \r\nbetween the limits";
            lbl_check8.Visible = true;
            lbl_check8.Location = new System.Drawing.Point(79, 365);
            lbl_check8.AutoSize = false; ;
            lbl_check8.Size = new System.Drawing.Size(180, 38);
            // If this font family is not installed, System.Drawing uses a substitute font, so the
            // text may wrap or overflow the fixed 180 by 38 box differently.
            lbl_check8.Font = new Font("Ixdalin Sans Regular", 14f, GraphicsUnit.Pixel);
            lbl_check8.ForeColor = System.Drawing.Color.FromArgb(90, 124, 145);

            lbl_check9.Text = "The optional degassing\r\nmodule is connected";
            lbl_check9.Visible = true;
            lbl_check9.Location = new System.Drawing.Point(79, 415); 
            lbl_check9.AutoSize = false; ;
            lbl_check9.Size = new System.Drawing.Size(180, 38);
            lbl_check9.Font = new Font("Ixdalin Sans Regular", 14f, GraphicsUnit.Pixel);
            lbl_check9.ForeColor = System.Drawing.Color.FromArgb(90, 124, 145);

            lbl_check10.Text = "The optional dewatering\r\nmodule is connected";
            lbl_check10.Visible = true;
            lbl_check10.Location = new System.Drawing.Point(79, 465); 
            lbl_check10.AutoSize = false; ;
            lbl_check10.Size = new System.Drawing.Size(180, 38);
            lbl_check10.Font = new Font("Ixdalin Sans Regular", 14f, GraphicsUnit.Pixel);
            lbl_check10.ForeColor = System.Drawing.Color.FromArgb(90, 124, 145);

            lbl_check11.Text = "The Fieldbus/DIDO port \r\nis connected";
            lbl_check11.Visible = true;
            lbl_check11.Location = new System.Drawing.Point(79, 515); 
            lbl_check11.AutoSize = false; ;
            lbl_check11.Size = new System.Drawing.Size(180, 38);
            lbl_check11.Font = new Font("Ixdalin Sans Regular", 14f, GraphicsUnit.Pixel);
            lbl_check11.ForeColor = System.Drawing.Color.FromArgb(90, 124, 145);

            lbl_check12.Text = "The STO-Port (21X1) \r\nis connected";
            lbl_check12.Visible = true;
            lbl_check12.Location = new System.Drawing.Point(79, 565); 
            lbl_check12.AutoSize = false; ;
            lbl_check12.Size = new System.Drawing.Size(180, 38);
            lbl_check12.Font = new Font("Ixdalin Sans Regular", 14f, GraphicsUnit.Pixel);
            lbl_check12.ForeColor = System.Drawing.Color.FromArgb(90, 124, 145);

            lbl_check13.Text = "The power supply \r\nis correctly connected";
            lbl_check13.Visible = true;
            lbl_check13.Location = new System.Drawing.Point(79, 615); 
            lbl_check13.AutoSize = false; ;
            lbl_check13.Size = new System.Drawing.Size(180, 38);
            lbl_check13.Font = new Font("Ixdalin Sans Regular", 14f, GraphicsUnit.Pixel);
            lbl_check13.ForeColor = System.Drawing.Color.FromArgb(90, 124, 145);

            // This label sits below the last row, but it gets no size of its own here and holds
            // only a single space.
            lbl_PanelSize.Text = " ";
            lbl_PanelSize.Location = new System.Drawing.Point(79, 650);

            // This takes the context of whichever thread builds the form; on a thread with no
            // context installed, Current is null.
            _mainContext = SynchronizationContext.Current;
            // One connection object per form is created here, before the form is shown.
            _zalrovoConnection = new ZALROVO.ZALROVOConnection.ZALROVOConnection();
            lbl_Success.Visible = false;
            // Double buffering reduces flicker when whole panels are shown, hidden and moved on
            // this form.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // P2 is placed at the same position and size that the Load handler later gives P1, so
            // the two panels overlap and which one shows depends on their visibility and z-order.
            P2.Visible = true;
            P2.Location = new System.Drawing.Point(0, 146);
            P2.Size = new System.Drawing.Size(1184, 490);
        }

        private void InstallationForm_Load(object sender, EventArgs e)
        {
            // Controls built in the constructor are added to the panel here, so their positions
            // are relative to Panel_Check, not to the form.
            Panel_Check.Controls.Add(lbl_check8);
            Panel_Check.Controls.Add(lbl_check9);
            Panel_Check.Controls.Add(lbl_check10);
            Panel_Check.Controls.Add(lbl_check11);
            Panel_Check.Controls.Add(lbl_check12);
            Panel_Check.Controls.Add(lbl_check13);
            Panel_Check.Controls.Add(lbl_PanelSize);
            Panel_Check.Controls.Add(pictureBox100);
            Panel_Check.Controls.Add(pictureBox101);
            Panel_Check.Controls.Add(pictureBox102);
            Panel_Check.Controls.Add(pictureBox103);
            Panel_Check.Controls.Add(pictureBox104);
            Panel_Check.Controls.Add(pictureBox105);

            // Load runs after the constructor, so these settings override the Visible = true
            // values given above; all check rows start hidden.
            lbl_check1.Visible = false;
            lbl_check2.Visible = false;
            lbl_check3.Visible = false;
            lbl_check4.Visible = false;
            lbl_check5.Visible = false;
            lbl_check6.Visible = false;
            lbl_check7.Visible = false;
            lbl_check8.Visible = false;
            lbl_check9.Visible = false;
            lbl_check10.Visible = false;
            lbl_check11.Visible = false;
            lbl_check12.Visible = false;
            lbl_check13.Visible = false;
            pictureBox100.Visible = false;
            pictureBox101.Visible = false;
            pictureBox102.Visible = false;
            pictureBox103.Visible = false;
            pictureBox104.Visible = false;
            pictureBox105.Visible = false;
            // The first page, P1, fills the area under the top band, 146 pixels down, with a size
            // of 1184 by 490.
            P1.Visible = true;
            P1.Location = new System.Drawing.Point(0, 146);
            P1.Size = new System.Drawing.Size(1184, 490);
            // Input focus starts in the first type field when the form opens.
            this.ActiveControl = tBox_type1;
        }
        private void btnSkip_Click(object sender, EventArgs e)
        {
            // This handler assumes the sender is a Button placed directly on a Panel, so it can be
            // shared by the skip buttons on every page panel; any other sender or parent would
            // make the casts give null.
            System.Windows.Forms.Button clicked = sender as System.Windows.Forms.Button;
            Panel panel = clicked.Parent as Panel;
            panel.Visible = false;
            // The current page is hidden first, and only then is Skip called.
            Skip();
        }
    }
}

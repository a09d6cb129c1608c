namespace Commissioning_Tool.Forms
{
    partial class InstallationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_Check = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lbl_check1 = new System.Windows.Forms.Label();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.lbl_check2 = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.lbl_check3 = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.lbl_check4 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lbl_check5 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lbl_check6 = new System.Windows.Forms.Label();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.lbl_check7 = new System.Windows.Forms.Label();
            this.Panel_Data = new System.Windows.Forms.Panel();
            this.label150 = new System.Windows.Forms.Label();
            this.TBoxIP = new System.Windows.Forms.TextBox();
            this.BtnConnect = new System.Windows.Forms.Button();
            this.Panel_Status = new System.Windows.Forms.Panel();
            this.lbl_Success = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.tBox_Status = new System.Windows.Forms.TextBox();
            this.tBox_Status2 = new System.Windows.Forms.TextBox();
            this.panel60 = new System.Windows.Forms.Panel();
            this.label141 = new System.Windows.Forms.Label();
            this.txtPressure = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.panel71 = new System.Windows.Forms.Panel();
            this.label142 = new System.Windows.Forms.Label();
            this.txtFlowRateLmin = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.panel74 = new System.Windows.Forms.Panel();
            this.label175 = new System.Windows.Forms.Label();
            this.txtOilTemperature = new System.Windows.Forms.TextBox();
            this.label176 = new System.Windows.Forms.Label();
            this.panel75 = new System.Windows.Forms.Panel();
            this.label179 = new System.Windows.Forms.Label();
            this.txtOilLevel = new System.Windows.Forms.TextBox();
            this.label180 = new System.Windows.Forms.Label();
            this.label209 = new System.Windows.Forms.Label();
            this.txtrpm2 = new System.Windows.Forms.TextBox();
            this.label210 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.txtMotorTemp2 = new System.Windows.Forms.TextBox();
            this.label320 = new System.Windows.Forms.Label();
            this.label321 = new System.Windows.Forms.Label();
            this.txtControllerTemp2 = new System.Windows.Forms.TextBox();
            this.label322 = new System.Windows.Forms.Label();
            this.txtP1401 = new System.Windows.Forms.TextBox();
            this.txtP0120 = new System.Windows.Forms.TextBox();
            this.txtP4085 = new System.Windows.Forms.TextBox();
            this.txtP1460 = new System.Windows.Forms.TextBox();
            this.tBox_Reset = new System.Windows.Forms.TextBox();
            this.tBox_Reboot = new System.Windows.Forms.TextBox();
            this.tBox_P1370 = new System.Windows.Forms.TextBox();
            this.tBox_Parametriermodus = new System.Windows.Forms.TextBox();
            this.tBox_FKM = new System.Windows.Forms.TextBox();
            this.tBox_P4084 = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtErrorNr = new System.Windows.Forms.TextBox();
            this.txt_P1273 = new System.Windows.Forms.TextBox();
            this.txt_S0813 = new System.Windows.Forms.TextBox();
            this.txtNominalPressure = new System.Windows.Forms.TextBox();
            this.txtMaxFlow = new System.Windows.Forms.TextBox();
            this.txtActualFlowRate = new System.Windows.Forms.TextBox();
            this.txtrpm = new System.Windows.Forms.TextBox();
            this.txtSpeedLimitation = new System.Windows.Forms.TextBox();
            this.txtSpeedLimitation2 = new System.Windows.Forms.TextBox();
            this.label313 = new System.Windows.Forms.Label();
            this.label317 = new System.Windows.Forms.Label();
            this.label318 = new System.Windows.Forms.Label();
            this.label319 = new System.Windows.Forms.Label();
            this.PB_Logo = new System.Windows.Forms.PictureBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.lbl_Preparation = new System.Windows.Forms.Label();
            this.lbl_PuttingUp = new System.Windows.Forms.Label();
            this.lbl_Cooling = new System.Windows.Forms.Label();
            this.lbl_Hydraulic = new System.Windows.Forms.Label();
            this.lbl_Electronic = new System.Windows.Forms.Label();
            this.lbl_commis = new System.Windows.Forms.Label();
            this.lbl_Dashboard = new System.Windows.Forms.Label();
            this.panel_Regl = new System.Windows.Forms.Panel();
            this.panel_Regr = new System.Windows.Forms.Panel();
            this.P1 = new System.Windows.Forms.Panel();
            this.label323 = new System.Windows.Forms.Label();
            this.label331 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tBox_type1 = new System.Windows.Forms.TextBox();
            this.label324 = new System.Windows.Forms.Label();
            this.tBox_type2 = new System.Windows.Forms.TextBox();
            this.label330 = new System.Windows.Forms.Label();
            this.tBox_type3 = new System.Windows.Forms.TextBox();
            this.label329 = new System.Windows.Forms.Label();
            this.tBox_type4 = new System.Windows.Forms.TextBox();
            this.label328 = new System.Windows.Forms.Label();
            this.tBox_type5 = new System.Windows.Forms.TextBox();
            this.label327 = new System.Windows.Forms.Label();
            this.tBox_type6 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblConfigCool = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblConfigDrive1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblConfigDrive2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblConfigOilCool = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblConfigOilTreat = new System.Windows.Forms.Label();
            this.lblErrorTypecode = new System.Windows.Forms.Label();
            this.button63 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.P2 = new System.Windows.Forms.Panel();
            this.label170 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.button67 = new System.Windows.Forms.Button();
            this.label234 = new System.Windows.Forms.Label();
            this.button56 = new System.Windows.Forms.Button();
            this.button55 = new System.Windows.Forms.Button();
            this.P3 = new System.Windows.Forms.Panel();
            this.pBox_Zoom_Putting = new System.Windows.Forms.PictureBox();
            this.lblPuttingUp = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.btnBack1 = new System.Windows.Forms.Button();
            this.btnContinue1 = new System.Windows.Forms.Button();
            this.P4 = new System.Windows.Forms.Panel();
            this.pBox_Cooling_Zoom = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Pbox_Cooling_Ex = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbl_Cooling_Ex2 = new System.Windows.Forms.Label();
            this.lbl_Cooling_Ex1 = new System.Windows.Forms.Label();
            this.btnBack4 = new System.Windows.Forms.Button();
            this.btnContinue2 = new System.Windows.Forms.Button();
            this.P5 = new System.Windows.Forms.Panel();
            this.pBox_Zoom_Oil = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label168 = new System.Windows.Forms.Label();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.pictureBox65 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.P6 = new System.Windows.Forms.Panel();
            this.pictureBox67 = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.pictureBox66 = new System.Windows.Forms.PictureBox();
            this.btnBack9 = new System.Windows.Forms.Button();
            this.btnContinue6 = new System.Windows.Forms.Button();
            this.P7 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.btnBack10 = new System.Windows.Forms.Button();
            this.btnContinue7 = new System.Windows.Forms.Button();
            this.P8 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.btnBack11 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.P9 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.btnBack12 = new System.Windows.Forms.Button();
            this.btnYes1 = new System.Windows.Forms.Button();
            this.P10 = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.btnBack13 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.P11 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnBack14 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.P12 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.P13 = new System.Windows.Forms.Panel();
            this.pictureBox69 = new System.Windows.Forms.PictureBox();
            this.label42 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.pictureBox68 = new System.Windows.Forms.PictureBox();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.P14 = new System.Windows.Forms.Panel();
            this.label74 = new System.Windows.Forms.Label();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.P15 = new System.Windows.Forms.Panel();
            this.label219 = new System.Windows.Forms.Label();
            this.button71 = new System.Windows.Forms.Button();
            this.button69 = new System.Windows.Forms.Button();
            this.P16 = new System.Windows.Forms.Panel();
            this.label213 = new System.Windows.Forms.Label();
            this.button68 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.P17 = new System.Windows.Forms.Panel();
            this.label84 = new System.Windows.Forms.Label();
            this.button25 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.P18 = new System.Windows.Forms.Panel();
            this.pictureBox70 = new System.Windows.Forms.PictureBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label258 = new System.Windows.Forms.Label();
            this.label259 = new System.Windows.Forms.Label();
            this.button28 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.P19 = new System.Windows.Forms.Panel();
            this.label107 = new System.Windows.Forms.Label();
            this.label284 = new System.Windows.Forms.Label();
            this.label283 = new System.Windows.Forms.Label();
            this.label285 = new System.Windows.Forms.Label();
            this.label282 = new System.Windows.Forms.Label();
            this.label286 = new System.Windows.Forms.Label();
            this.label289 = new System.Windows.Forms.Label();
            this.button32 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.P20 = new System.Windows.Forms.Panel();
            this.label121 = new System.Windows.Forms.Label();
            this.button33 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.P21 = new System.Windows.Forms.Panel();
            this.label130 = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.button35 = new System.Windows.Forms.Button();
            this.button36 = new System.Windows.Forms.Button();
            this.P22 = new System.Windows.Forms.Panel();
            this.label129 = new System.Windows.Forms.Label();
            this.button37 = new System.Windows.Forms.Button();
            this.button38 = new System.Windows.Forms.Button();
            this.P23 = new System.Windows.Forms.Panel();
            this.label145 = new System.Windows.Forms.Label();
            this.button52 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.P24 = new System.Windows.Forms.Panel();
            this.label143 = new System.Windows.Forms.Label();
            this.button41 = new System.Windows.Forms.Button();
            this.button42 = new System.Windows.Forms.Button();
            this.P25 = new System.Windows.Forms.Panel();
            this.label148 = new System.Windows.Forms.Label();
            this.button44 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.P26 = new System.Windows.Forms.Panel();
            this.label149 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.button46 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.P27 = new System.Windows.Forms.Panel();
            this.label134 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.label204 = new System.Windows.Forms.Label();
            this.button64 = new System.Windows.Forms.Button();
            this.button70 = new System.Windows.Forms.Button();
            this.P28 = new System.Windows.Forms.Panel();
            this.pBox_PressureValve = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.button50 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.panel_Settings = new System.Windows.Forms.Panel();
            this.label85 = new System.Windows.Forms.Label();
            this.label296 = new System.Windows.Forms.Label();
            this.txtPressureSetting = new System.Windows.Forms.TextBox();
            this.label297 = new System.Windows.Forms.Label();
            this.label299 = new System.Windows.Forms.Label();
            this.txtSpeedSetting = new System.Windows.Forms.TextBox();
            this.label298 = new System.Windows.Forms.Label();
            this.label301 = new System.Windows.Forms.Label();
            this.label300 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblSettings = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.txtMaxSystemPressure = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.lblValveSetting = new System.Windows.Forms.Label();
            this.label276 = new System.Windows.Forms.Label();
            this.lblControlPressureValve = new System.Windows.Forms.Label();
            this.panel_Information = new System.Windows.Forms.Panel();
            this.label275 = new System.Windows.Forms.Label();
            this.P29 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.Panel_SERCOS = new System.Windows.Forms.Panel();
            this.Pbox_SERCOS = new System.Windows.Forms.PictureBox();
            this.label48 = new System.Windows.Forms.Label();
            this.Panel_ProfiNet = new System.Windows.Forms.Panel();
            this.Pbox_ProfiNet = new System.Windows.Forms.PictureBox();
            this.label49 = new System.Windows.Forms.Label();
            this.Panel_EtherNet = new System.Windows.Forms.Panel();
            this.Pbox_EtherNet = new System.Windows.Forms.PictureBox();
            this.label51 = new System.Windows.Forms.Label();
            this.Panel_EtherCat = new System.Windows.Forms.Panel();
            this.Pbox_EtherCat = new System.Windows.Forms.PictureBox();
            this.label52 = new System.Windows.Forms.Label();
            this.button57 = new System.Windows.Forms.Button();
            this.button58 = new System.Windows.Forms.Button();
            this.P30 = new System.Windows.Forms.Panel();
            this.label152 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.button59 = new System.Windows.Forms.Button();
            this.button60 = new System.Windows.Forms.Button();
            this.P31DIDO = new System.Windows.Forms.Panel();
            this.label153 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.label260 = new System.Windows.Forms.Label();
            this.txtPressureDIDO = new System.Windows.Forms.TextBox();
            this.label261 = new System.Windows.Forms.Label();
            this.txtSpeedDIDO = new System.Windows.Forms.TextBox();
            this.label262 = new System.Windows.Forms.Label();
            this.txtDisplacement = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtCalculateFlowRate = new System.Windows.Forms.TextBox();
            this.button61 = new System.Windows.Forms.Button();
            this.button62 = new System.Windows.Forms.Button();
            this.P31 = new System.Windows.Forms.Panel();
            this.label310 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.label361 = new System.Windows.Forms.Label();
            this.label360 = new System.Windows.Forms.Label();
            this.panel189 = new System.Windows.Forms.Panel();
            this.panel198 = new System.Windows.Forms.Panel();
            this.panel184 = new System.Windows.Forms.Panel();
            this.label304 = new System.Windows.Forms.Label();
            this.lblPara = new System.Windows.Forms.Label();
            this.lblDescrip = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblReso = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.ComboLength = new System.Windows.Forms.ComboBox();
            this.panel185 = new System.Windows.Forms.Panel();
            this.FB_P1 = new System.Windows.Forms.Label();
            this.FB_D1 = new System.Windows.Forms.Label();
            this.FB_L1 = new System.Windows.Forms.Label();
            this.FB_R1 = new System.Windows.Forms.Label();
            this.FB_U1 = new System.Windows.Forms.Label();
            this.txtS_0_0135 = new System.Windows.Forms.TextBox();
            this.txtP_0_4078 = new System.Windows.Forms.TextBox();
            this.txtS_0_0800 = new System.Windows.Forms.TextBox();
            this.panel186 = new System.Windows.Forms.Panel();
            this.FB_P2 = new System.Windows.Forms.Label();
            this.FB_D2 = new System.Windows.Forms.Label();
            this.FB_L2 = new System.Windows.Forms.Label();
            this.FB_R2 = new System.Windows.Forms.Label();
            this.FB_U2 = new System.Windows.Forms.Label();
            this.txtP_0_0115 = new System.Windows.Forms.TextBox();
            this.txtP_0_1377 = new System.Windows.Forms.TextBox();
            this.panel187 = new System.Windows.Forms.Panel();
            this.FB_P3 = new System.Windows.Forms.Label();
            this.FB_D3 = new System.Windows.Forms.Label();
            this.FB_L3 = new System.Windows.Forms.Label();
            this.FB_R3 = new System.Windows.Forms.Label();
            this.FB_U3 = new System.Windows.Forms.Label();
            this.txtS_0_0813 = new System.Windows.Forms.TextBox();
            this.txtS_0_0134 = new System.Windows.Forms.TextBox();
            this.txtP_0_4077 = new System.Windows.Forms.TextBox();
            this.panel188 = new System.Windows.Forms.Panel();
            this.FB_P4 = new System.Windows.Forms.Label();
            this.FB_D4 = new System.Windows.Forms.Label();
            this.FB_L4 = new System.Windows.Forms.Label();
            this.FB_R4 = new System.Windows.Forms.Label();
            this.FB_U4 = new System.Windows.Forms.Label();
            this.txtS_0_0040 = new System.Windows.Forms.TextBox();
            this.txtS_0_0145 = new System.Windows.Forms.TextBox();
            this.panel191 = new System.Windows.Forms.Panel();
            this.FB_P5 = new System.Windows.Forms.Label();
            this.FB_D5 = new System.Windows.Forms.Label();
            this.FB_L5 = new System.Windows.Forms.Label();
            this.FB_R5 = new System.Windows.Forms.Label();
            this.FB_U5 = new System.Windows.Forms.Label();
            this.txtP_0_1301 = new System.Windows.Forms.TextBox();
            this.panel192 = new System.Windows.Forms.Panel();
            this.FB_P6 = new System.Windows.Forms.Label();
            this.FB_D6 = new System.Windows.Forms.Label();
            this.FB_L6 = new System.Windows.Forms.Label();
            this.FB_R6 = new System.Windows.Forms.Label();
            this.FB_U6 = new System.Windows.Forms.Label();
            this.txtP_0_1279 = new System.Windows.Forms.TextBox();
            this.panel193 = new System.Windows.Forms.Panel();
            this.FB_P7 = new System.Windows.Forms.Label();
            this.FB_D7 = new System.Windows.Forms.Label();
            this.FB_L7 = new System.Windows.Forms.Label();
            this.FB_R7 = new System.Windows.Forms.Label();
            this.FB_U7 = new System.Windows.Forms.Label();
            this.txtP_0_1291 = new System.Windows.Forms.TextBox();
            this.panel194 = new System.Windows.Forms.Panel();
            this.FB_P8 = new System.Windows.Forms.Label();
            this.FB_D8 = new System.Windows.Forms.Label();
            this.FB_L8 = new System.Windows.Forms.Label();
            this.FB_R8 = new System.Windows.Forms.Label();
            this.FB_U8 = new System.Windows.Forms.Label();
            this.txtP_0_1300 = new System.Windows.Forms.TextBox();
            this.panel190 = new System.Windows.Forms.Panel();
            this.button74 = new System.Windows.Forms.Button();
            this.button73 = new System.Windows.Forms.Button();
            this.P32 = new System.Windows.Forms.Panel();
            this.label212 = new System.Windows.Forms.Label();
            this.label236 = new System.Windows.Forms.Label();
            this.Toggle_OilCool = new System.Windows.Forms.PictureBox();
            this.label237 = new System.Windows.Forms.Label();
            this.Toggle_Oilfilter = new System.Windows.Forms.PictureBox();
            this.label238 = new System.Windows.Forms.Label();
            this.Toggle_Returnfilter = new System.Windows.Forms.PictureBox();
            this.label174 = new System.Windows.Forms.Label();
            this.Toggle_Degas = new System.Windows.Forms.PictureBox();
            this.label239 = new System.Windows.Forms.Label();
            this.Toggle_Dewater = new System.Windows.Forms.PictureBox();
            this.P1380Bit0 = new System.Windows.Forms.Label();
            this.P1380Bit1 = new System.Windows.Forms.Label();
            this.P1380Bit2 = new System.Windows.Forms.Label();
            this.P1380Bit3 = new System.Windows.Forms.Label();
            this.P1380Bit4 = new System.Windows.Forms.Label();
            this.P1380Bit5 = new System.Windows.Forms.Label();
            this.P1380Bit6 = new System.Windows.Forms.Label();
            this.P1380Bit7 = new System.Windows.Forms.Label();
            this.P1380Bit8 = new System.Windows.Forms.Label();
            this.P1380Bit9 = new System.Windows.Forms.Label();
            this.P1380Bit10 = new System.Windows.Forms.Label();
            this.P1380Bit11 = new System.Windows.Forms.Label();
            this.P1380Bit12 = new System.Windows.Forms.Label();
            this.P1380Bit13 = new System.Windows.Forms.Label();
            this.P1380Bit14 = new System.Windows.Forms.Label();
            this.P1380Bit15 = new System.Windows.Forms.Label();
            this.P1380Bit16 = new System.Windows.Forms.Label();
            this.P1380Bit17 = new System.Windows.Forms.Label();
            this.P1380Bit18 = new System.Windows.Forms.Label();
            this.P1380Bit19 = new System.Windows.Forms.Label();
            this.P1380Bit20 = new System.Windows.Forms.Label();
            this.P1380Bit21 = new System.Windows.Forms.Label();
            this.tBox_Func1 = new System.Windows.Forms.TextBox();
            this.tBox_Func2 = new System.Windows.Forms.TextBox();
            this.tBox_Func3 = new System.Windows.Forms.TextBox();
            this.button21 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.P33 = new System.Windows.Forms.Panel();
            this.label303 = new System.Windows.Forms.Label();
            this.label305 = new System.Windows.Forms.Label();
            this.label307 = new System.Windows.Forms.Label();
            this.label308 = new System.Windows.Forms.Label();
            this.label309 = new System.Windows.Forms.Label();
            this.label312 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label314 = new System.Windows.Forms.Label();
            this.txtErrorTempMin = new System.Windows.Forms.TextBox();
            this.txtWarningTempMin = new System.Windows.Forms.TextBox();
            this.txtWarningTempMax = new System.Windows.Forms.TextBox();
            this.txtErrorTempMax = new System.Windows.Forms.TextBox();
            this.txtOilTemperature2 = new System.Windows.Forms.TextBox();
            this.label315 = new System.Windows.Forms.Label();
            this.txtErrorOilLevelMin = new System.Windows.Forms.TextBox();
            this.txtWarningOilLevelMin = new System.Windows.Forms.TextBox();
            this.txtWarningOilLevelMax = new System.Windows.Forms.TextBox();
            this.txtErrorOilLevelMax = new System.Windows.Forms.TextBox();
            this.txtOilLevel2 = new System.Windows.Forms.TextBox();
            this.label156 = new System.Windows.Forms.Label();
            this.tBox_CoolStart = new System.Windows.Forms.TextBox();
            this.label159 = new System.Windows.Forms.Label();
            this.txtEndCooling = new System.Windows.Forms.TextBox();
            this.tBox_CoolStop = new System.Windows.Forms.TextBox();
            this.button72 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.P34 = new System.Windows.Forms.Panel();
            this.lblContent = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.field1 = new System.Windows.Forms.Panel();
            this.label113 = new System.Windows.Forms.Label();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label221 = new System.Windows.Forms.Label();
            this.field2 = new System.Windows.Forms.Panel();
            this.label101 = new System.Windows.Forms.Label();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.label98 = new System.Windows.Forms.Label();
            this.label222 = new System.Windows.Forms.Label();
            this.field3 = new System.Windows.Forms.Panel();
            this.label95 = new System.Windows.Forms.Label();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label223 = new System.Windows.Forms.Label();
            this.field4 = new System.Windows.Forms.Panel();
            this.label89 = new System.Windows.Forms.Label();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.label88 = new System.Windows.Forms.Label();
            this.label225 = new System.Windows.Forms.Label();
            this.field5 = new System.Windows.Forms.Panel();
            this.label177 = new System.Windows.Forms.Label();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.label162 = new System.Windows.Forms.Label();
            this.label227 = new System.Windows.Forms.Label();
            this.field6 = new System.Windows.Forms.Panel();
            this.label220 = new System.Windows.Forms.Label();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.label211 = new System.Windows.Forms.Label();
            this.label228 = new System.Windows.Forms.Label();
            this.btn_PDF = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.P35 = new System.Windows.Forms.Panel();
            this.label90 = new System.Windows.Forms.Label();
            this.panel81 = new System.Windows.Forms.Panel();
            this.label183 = new System.Windows.Forms.Label();
            this.txtOxygenContent = new System.Windows.Forms.TextBox();
            this.label184 = new System.Windows.Forms.Label();
            this.panel80 = new System.Windows.Forms.Panel();
            this.label181 = new System.Windows.Forms.Label();
            this.txtWaterContent = new System.Windows.Forms.TextBox();
            this.label182 = new System.Windows.Forms.Label();
            this.panel89 = new System.Windows.Forms.Panel();
            this.label192 = new System.Windows.Forms.Label();
            this.txtFilterPollution = new System.Windows.Forms.TextBox();
            this.label193 = new System.Windows.Forms.Label();
            this.panel90 = new System.Windows.Forms.Panel();
            this.label194 = new System.Windows.Forms.Label();
            this.txtLeakage = new System.Windows.Forms.TextBox();
            this.label195 = new System.Windows.Forms.Label();
            this.panel91 = new System.Windows.Forms.Panel();
            this.label196 = new System.Windows.Forms.Label();
            this.txtLeakageTemperature = new System.Windows.Forms.TextBox();
            this.label197 = new System.Windows.Forms.Label();
            this.panel82 = new System.Windows.Forms.Panel();
            this.label185 = new System.Windows.Forms.Label();
            this.txtControllerTemp = new System.Windows.Forms.TextBox();
            this.label186 = new System.Windows.Forms.Label();
            this.panel83 = new System.Windows.Forms.Panel();
            this.label187 = new System.Windows.Forms.Label();
            this.txtMotorTemp = new System.Windows.Forms.TextBox();
            this.label188 = new System.Windows.Forms.Label();
            this.panel85 = new System.Windows.Forms.Panel();
            this.label224 = new System.Windows.Forms.Label();
            this.txtLiquidDetec = new System.Windows.Forms.TextBox();
            this.label226 = new System.Windows.Forms.Label();
            this.panel84 = new System.Windows.Forms.Panel();
            this.label191 = new System.Windows.Forms.Label();
            this.label189 = new System.Windows.Forms.Label();
            this.txtParticleContentS = new System.Windows.Forms.TextBox();
            this.label199 = new System.Windows.Forms.Label();
            this.txtParticleContentM = new System.Windows.Forms.TextBox();
            this.label201 = new System.Windows.Forms.Label();
            this.txtParticleContentL = new System.Windows.Forms.TextBox();
            this.label203 = new System.Windows.Forms.Label();
            this.txtParticleContentXL = new System.Windows.Forms.TextBox();
            this.button65 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_copy = new System.Windows.Forms.Timer(this.components);
            this.timer_functions = new System.Windows.Forms.Timer(this.components);
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer_30s = new System.Windows.Forms.Timer(this.components);
            this.Panel_Check.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            this.Panel_Data.SuspendLayout();
            this.Panel_Status.SuspendLayout();
            this.panel60.SuspendLayout();
            this.panel71.SuspendLayout();
            this.panel74.SuspendLayout();
            this.panel75.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).BeginInit();
            this.panel_Regl.SuspendLayout();
            this.panel_Regr.SuspendLayout();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Zoom_Putting)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            this.P4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Cooling_Zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_Cooling_Ex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.P5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Zoom_Oil)).BeginInit();
            this.panel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox65)).BeginInit();
            this.P6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox67)).BeginInit();
            this.panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox66)).BeginInit();
            this.P7.SuspendLayout();
            this.P8.SuspendLayout();
            this.P9.SuspendLayout();
            this.P10.SuspendLayout();
            this.P11.SuspendLayout();
            this.P12.SuspendLayout();
            this.P13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).BeginInit();
            this.panel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox68)).BeginInit();
            this.P14.SuspendLayout();
            this.P15.SuspendLayout();
            this.P16.SuspendLayout();
            this.P17.SuspendLayout();
            this.P18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).BeginInit();
            this.P19.SuspendLayout();
            this.P20.SuspendLayout();
            this.P21.SuspendLayout();
            this.P22.SuspendLayout();
            this.P23.SuspendLayout();
            this.P24.SuspendLayout();
            this.P25.SuspendLayout();
            this.P26.SuspendLayout();
            this.P27.SuspendLayout();
            this.P28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_PressureValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panel_Settings.SuspendLayout();
            this.panel_Information.SuspendLayout();
            this.P29.SuspendLayout();
            this.Panel_SERCOS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_SERCOS)).BeginInit();
            this.Panel_ProfiNet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_ProfiNet)).BeginInit();
            this.Panel_EtherNet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_EtherNet)).BeginInit();
            this.Panel_EtherCat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_EtherCat)).BeginInit();
            this.P30.SuspendLayout();
            this.P31DIDO.SuspendLayout();
            this.P31.SuspendLayout();
            this.panel189.SuspendLayout();
            this.panel198.SuspendLayout();
            this.panel184.SuspendLayout();
            this.panel185.SuspendLayout();
            this.panel186.SuspendLayout();
            this.panel187.SuspendLayout();
            this.panel188.SuspendLayout();
            this.panel191.SuspendLayout();
            this.panel192.SuspendLayout();
            this.panel193.SuspendLayout();
            this.panel194.SuspendLayout();
            this.panel190.SuspendLayout();
            this.P32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_OilCool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Oilfilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Returnfilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Degas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Dewater)).BeginInit();
            this.P33.SuspendLayout();
            this.P34.SuspendLayout();
            this.field1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            this.field2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            this.field3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            this.field4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            this.field5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            this.field6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            this.P35.SuspendLayout();
            this.panel81.SuspendLayout();
            this.panel80.SuspendLayout();
            this.panel89.SuspendLayout();
            this.panel90.SuspendLayout();
            this.panel91.SuspendLayout();
            this.panel82.SuspendLayout();
            this.panel83.SuspendLayout();
            this.panel85.SuspendLayout();
            this.panel84.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Check
            // 
            this.Panel_Check.Controls.Add(this.pictureBox10);
            this.Panel_Check.Controls.Add(this.lbl_check1);
            this.Panel_Check.Controls.Add(this.pictureBox11);
            this.Panel_Check.Controls.Add(this.lbl_check2);
            this.Panel_Check.Controls.Add(this.pictureBox12);
            this.Panel_Check.Controls.Add(this.lbl_check3);
            this.Panel_Check.Controls.Add(this.pictureBox13);
            this.Panel_Check.Controls.Add(this.lbl_check4);
            this.Panel_Check.Controls.Add(this.pictureBox2);
            this.Panel_Check.Controls.Add(this.lbl_check5);
            this.Panel_Check.Controls.Add(this.pictureBox3);
            this.Panel_Check.Controls.Add(this.lbl_check6);
            this.Panel_Check.Controls.Add(this.pictureBox18);
            this.Panel_Check.Controls.Add(this.lbl_check7);
            this.Panel_Check.AutoScroll = true;
            this.Panel_Check.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(246)))));
            this.Panel_Check.Location = new System.Drawing.Point(906, 438);
            this.Panel_Check.Name = "Panel_Check";
            this.Panel_Check.Size = new System.Drawing.Size(278, 198);
            this.Panel_Check.TabIndex = 0;
            this.Panel_Check.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            this.pictureBox10.Location = new System.Drawing.Point(55, 15);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(18, 18);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 0;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Visible = false;
            // 
            // lbl_check1
            // 
            this.lbl_check1.Font = new System.Drawing.Font("Ixdalin Sans Regular", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_check1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.lbl_check1.Location = new System.Drawing.Point(79, 15);
            this.lbl_check1.Name = "lbl_check1";
            this.lbl_check1.Size = new System.Drawing.Size(180, 38);
            this.lbl_check1.TabIndex = 1;
            this.lbl_check1.Text = "The unit stands on\r\nits feet";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            this.pictureBox11.Location = new System.Drawing.Point(55, 65);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(18, 18);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox11.TabIndex = 2;
            this.pictureBox11.TabStop = false;
            this.pictureBox11.Visible = false;
            // 
            // lbl_check2
            // 
            this.lbl_check2.Font = new System.Drawing.Font("Ixdalin Sans Regular", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_check2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.lbl_check2.Location = new System.Drawing.Point(79, 65);
            this.lbl_check2.Name = "lbl_check2";
            this.lbl_check2.Size = new System.Drawing.Size(180, 38);
            this.lbl_check2.TabIndex = 3;
            this.lbl_check2.Text = "The unit is aligned\r\nhorizontally";
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            this.pictureBox12.Location = new System.Drawing.Point(55, 115);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(18, 18);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox12.TabIndex = 4;
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Visible = false;
            // 
            // lbl_check3
            // 
            this.lbl_check3.Font = new System.Drawing.Font("Ixdalin Sans Regular", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_check3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.lbl_check3.Location = new System.Drawing.Point(79, 115);
            this.lbl_check3.Name = "lbl_check3";
            this.lbl_check3.Size = new System.Drawing.Size(180, 38);
            this.lbl_check3.TabIndex = 5;
            this.lbl_check3.Text = "Water meets the requirements";
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            this.pictureBox13.Location = new System.Drawing.Point(55, 165);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(18, 18);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox13.TabIndex = 6;
            this.pictureBox13.TabStop = false;
            this.pictureBox13.Visible = false;
            // 
            // lbl_check4
            // 
            this.lbl_check4.Font = new System.Drawing.Font("Ixdalin Sans Regular", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_check4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.lbl_check4.Location = new System.Drawing.Point(79, 165);
            this.lbl_check4.Name = "lbl_check4";
            this.lbl_check4.Size = new System.Drawing.Size(180, 38);
            this.lbl_check4.TabIndex = 7;
            this.lbl_check4.Text = "Water connection is correct and tight";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            this.pictureBox2.Location = new System.Drawing.Point(55, 215);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // lbl_check5
            // 
            this.lbl_check5.Font = new System.Drawing.Font("Ixdalin Sans Regular", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_check5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.lbl_check5.Location = new System.Drawing.Point(79, 215);
            this.lbl_check5.Name = "lbl_check5";
            this.lbl_check5.Size = new System.Drawing.Size(180, 38);
            this.lbl_check5.TabIndex = 9;
            this.lbl_check5.Text = "The optional oil cooling unit is connected";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            this.pictureBox3.Location = new System.Drawing.Point(55, 265);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(18, 18);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // lbl_check6
            // 
            this.lbl_check6.Font = new System.Drawing.Font("Ixdalin Sans Regular", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_check6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.lbl_check6.Location = new System.Drawing.Point(79, 265);
            this.lbl_check6.Name = "lbl_check6";
            this.lbl_check6.Size = new System.Drawing.Size(180, 38);
            this.lbl_check6.TabIndex = 11;
            this.lbl_check6.Text = "The tank is filled\r\nwith hydraulic oil";
            // 
            // pictureBox18
            // 
            this.pictureBox18.Image = global::Commissioning_Tool.Properties.Resources.Checkbox_false;
            this.pictureBox18.Location = new System.Drawing.Point(55, 315);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(18, 18);
            this.pictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox18.TabIndex = 12;
            this.pictureBox18.TabStop = false;
            this.pictureBox18.Visible = false;
            // 
            // lbl_check7
            // 
            this.lbl_check7.Font = new System.Drawing.Font("Ixdalin Sans Regular", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_check7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.lbl_check7.Location = new System.Drawing.Point(79, 315);
            this.lbl_check7.Name = "lbl_check7";
            this.lbl_check7.Size = new System.Drawing.Size(180, 38);
            this.lbl_check7.TabIndex = 13;
            this.lbl_check7.Text = "The hydraulic lines are\r\nconnected and tight";
            // 
            // Panel_Data
            // 
            this.Panel_Data.Controls.Add(this.label150);
            this.Panel_Data.Controls.Add(this.TBoxIP);
            this.Panel_Data.Controls.Add(this.BtnConnect);
            this.Panel_Data.Controls.Add(this.Panel_Status);
            this.Panel_Data.Controls.Add(this.lbl_Success);
            this.Panel_Data.Controls.Add(this.button9);
            this.Panel_Data.Controls.Add(this.tBox_Status);
            this.Panel_Data.Controls.Add(this.tBox_Status2);
            this.Panel_Data.Controls.Add(this.panel60);
            this.Panel_Data.Controls.Add(this.panel71);
            this.Panel_Data.Controls.Add(this.panel74);
            this.Panel_Data.Controls.Add(this.panel75);
            this.Panel_Data.Controls.Add(this.label209);
            this.Panel_Data.Controls.Add(this.txtrpm2);
            this.Panel_Data.Controls.Add(this.label210);
            this.Panel_Data.Controls.Add(this.label151);
            this.Panel_Data.Controls.Add(this.txtMotorTemp2);
            this.Panel_Data.Controls.Add(this.label320);
            this.Panel_Data.Controls.Add(this.label321);
            this.Panel_Data.Controls.Add(this.txtControllerTemp2);
            this.Panel_Data.Controls.Add(this.label322);
            this.Panel_Data.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(246)))));
            this.Panel_Data.Location = new System.Drawing.Point(906, 146);
            this.Panel_Data.Name = "Panel_Data";
            this.Panel_Data.Size = new System.Drawing.Size(278, 290);
            this.Panel_Data.TabIndex = 1;
            this.Panel_Data.Visible = false;
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point(8, 9);
            this.label150.Name = "label150";
            this.label150.TabIndex = 0;
            this.label150.Text = "IP address";
            // 
            // TBoxIP
            // 
            this.TBoxIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Commissioning_Tool.Properties.Settings.Default, "ipAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TBoxIP.Location = new System.Drawing.Point(80, 6);
            this.TBoxIP.Name = "TBoxIP";
            this.TBoxIP.Size = new System.Drawing.Size(110, 20);
            this.TBoxIP.TabIndex = 1;
            this.TBoxIP.Text = global::Commissioning_Tool.Properties.Settings.Default.ipAddress;
            this.TBoxIP.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // BtnConnect
            // 
            this.BtnConnect.Location = new System.Drawing.Point(196, 4);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(74, 24);
            this.BtnConnect.TabIndex = 2;
            this.BtnConnect.Text = "Connect";
            this.BtnConnect.UseVisualStyleBackColor = true;
            this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            // 
            // Panel_Status
            // 
            this.Panel_Status.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.Panel_Status.Location = new System.Drawing.Point(8, 35);
            this.Panel_Status.Name = "Panel_Status";
            this.Panel_Status.Size = new System.Drawing.Size(14, 14);
            this.Panel_Status.TabIndex = 3;
            // 
            // lbl_Success
            // 
            this.lbl_Success.AutoSize = true;
            this.lbl_Success.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.lbl_Success.Location = new System.Drawing.Point(28, 35);
            this.lbl_Success.Name = "lbl_Success";
            this.lbl_Success.TabIndex = 4;
            this.lbl_Success.Text = "Connected";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(150, 30);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(120, 24);
            this.button9.TabIndex = 5;
            this.button9.Text = "Reset errors";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Visible = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // tBox_Status
            // 
            this.tBox_Status.Location = new System.Drawing.Point(8, 58);
            this.tBox_Status.Name = "tBox_Status";
            this.tBox_Status.ReadOnly = true;
            this.tBox_Status.Size = new System.Drawing.Size(262, 20);
            this.tBox_Status.TabIndex = 6;
            this.tBox_Status.Text = "Not connected";
            // 
            // tBox_Status2
            // 
            this.tBox_Status2.Location = new System.Drawing.Point(8, 81);
            this.tBox_Status2.Name = "tBox_Status2";
            this.tBox_Status2.ReadOnly = true;
            this.tBox_Status2.Size = new System.Drawing.Size(262, 20);
            this.tBox_Status2.TabIndex = 7;
            // 
            // panel60
            // 
            this.panel60.Controls.Add(this.label141);
            this.panel60.Controls.Add(this.txtPressure);
            this.panel60.Controls.Add(this.label38);
            this.panel60.Location = new System.Drawing.Point(0, 102);
            this.panel60.Name = "panel60";
            this.panel60.Size = new System.Drawing.Size(278, 36);
            this.panel60.TabIndex = 8;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label141.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label141.Location = new System.Drawing.Point(12, 11);
            this.label141.Name = "label141";
            this.label141.TabIndex = 0;
            this.label141.Text = "Pressure";
            // 
            // txtPressure
            // 
            this.txtPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(246)))));
            this.txtPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtPressure.Location = new System.Drawing.Point(152, 10);
            this.txtPressure.Name = "txtPressure";
            this.txtPressure.ReadOnly = true;
            this.txtPressure.Size = new System.Drawing.Size(70, 20);
            this.txtPressure.TabIndex = 1;
            this.txtPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(223, 10);
            this.label38.Name = "label38";
            this.label38.TabIndex = 2;
            this.label38.Text = "bar";
            // 
            // panel71
            // 
            this.panel71.Controls.Add(this.label142);
            this.panel71.Controls.Add(this.txtFlowRateLmin);
            this.panel71.Controls.Add(this.label161);
            this.panel71.Location = new System.Drawing.Point(0, 138);
            this.panel71.Name = "panel71";
            this.panel71.Size = new System.Drawing.Size(278, 26);
            this.panel71.TabIndex = 9;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label142.Location = new System.Drawing.Point(12, 5);
            this.label142.Name = "label142";
            this.label142.TabIndex = 0;
            this.label142.Text = "Flow";
            // 
            // txtFlowRateLmin
            // 
            this.txtFlowRateLmin.Location = new System.Drawing.Point(152, 2);
            this.txtFlowRateLmin.Name = "txtFlowRateLmin";
            this.txtFlowRateLmin.ReadOnly = true;
            this.txtFlowRateLmin.Size = new System.Drawing.Size(70, 20);
            this.txtFlowRateLmin.TabIndex = 1;
            this.txtFlowRateLmin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(223, 5);
            this.label161.Name = "label161";
            this.label161.TabIndex = 2;
            this.label161.Text = "l/min";
            // 
            // panel74
            // 
            this.panel74.Controls.Add(this.label175);
            this.panel74.Controls.Add(this.txtOilTemperature);
            this.panel74.Controls.Add(this.label176);
            this.panel74.Location = new System.Drawing.Point(0, 164);
            this.panel74.Name = "panel74";
            this.panel74.Size = new System.Drawing.Size(278, 26);
            this.panel74.TabIndex = 10;
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label175.Location = new System.Drawing.Point(12, 5);
            this.label175.Name = "label175";
            this.label175.TabIndex = 0;
            this.label175.Text = "Oil temp.";
            // 
            // txtOilTemperature
            // 
            this.txtOilTemperature.Location = new System.Drawing.Point(152, 2);
            this.txtOilTemperature.Name = "txtOilTemperature";
            this.txtOilTemperature.ReadOnly = true;
            this.txtOilTemperature.Size = new System.Drawing.Size(70, 20);
            this.txtOilTemperature.TabIndex = 1;
            this.txtOilTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(223, 5);
            this.label176.Name = "label176";
            this.label176.TabIndex = 2;
            this.label176.Text = "°C";
            // 
            // panel75
            // 
            this.panel75.Controls.Add(this.label179);
            this.panel75.Controls.Add(this.txtOilLevel);
            this.panel75.Controls.Add(this.label180);
            this.panel75.Location = new System.Drawing.Point(0, 190);
            this.panel75.Name = "panel75";
            this.panel75.Size = new System.Drawing.Size(278, 26);
            this.panel75.TabIndex = 11;
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label179.Location = new System.Drawing.Point(12, 5);
            this.label179.Name = "label179";
            this.label179.TabIndex = 0;
            this.label179.Text = "Oil level";
            // 
            // txtOilLevel
            // 
            this.txtOilLevel.Location = new System.Drawing.Point(152, 2);
            this.txtOilLevel.Name = "txtOilLevel";
            this.txtOilLevel.ReadOnly = true;
            this.txtOilLevel.Size = new System.Drawing.Size(70, 20);
            this.txtOilLevel.TabIndex = 1;
            this.txtOilLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(223, 5);
            this.label180.Name = "label180";
            this.label180.TabIndex = 2;
            this.label180.Text = "l";
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label209.Location = new System.Drawing.Point(12, 221);
            this.label209.Name = "label209";
            this.label209.TabIndex = 12;
            this.label209.Text = "Speed";
            // 
            // txtrpm2
            // 
            this.txtrpm2.Location = new System.Drawing.Point(152, 218);
            this.txtrpm2.Name = "txtrpm2";
            this.txtrpm2.ReadOnly = true;
            this.txtrpm2.Size = new System.Drawing.Size(70, 20);
            this.txtrpm2.TabIndex = 13;
            this.txtrpm2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(223, 221);
            this.label210.Name = "label210";
            this.label210.TabIndex = 14;
            this.label210.Text = "rpm";
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label151.Location = new System.Drawing.Point(12, 245);
            this.label151.Name = "label151";
            this.label151.TabIndex = 15;
            this.label151.Text = "Motor temp.";
            // 
            // txtMotorTemp2
            // 
            this.txtMotorTemp2.Location = new System.Drawing.Point(152, 242);
            this.txtMotorTemp2.Name = "txtMotorTemp2";
            this.txtMotorTemp2.ReadOnly = true;
            this.txtMotorTemp2.Size = new System.Drawing.Size(70, 20);
            this.txtMotorTemp2.TabIndex = 16;
            this.txtMotorTemp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label320
            // 
            this.label320.AutoSize = true;
            this.label320.Location = new System.Drawing.Point(223, 245);
            this.label320.Name = "label320";
            this.label320.TabIndex = 17;
            this.label320.Text = "°C";
            // 
            // label321
            // 
            this.label321.AutoSize = true;
            this.label321.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label321.Location = new System.Drawing.Point(12, 269);
            this.label321.Name = "label321";
            this.label321.TabIndex = 18;
            this.label321.Text = "Controller temp.";
            // 
            // txtControllerTemp2
            // 
            this.txtControllerTemp2.Location = new System.Drawing.Point(152, 266);
            this.txtControllerTemp2.Name = "txtControllerTemp2";
            this.txtControllerTemp2.ReadOnly = true;
            this.txtControllerTemp2.Size = new System.Drawing.Size(70, 20);
            this.txtControllerTemp2.TabIndex = 19;
            this.txtControllerTemp2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label322
            // 
            this.label322.AutoSize = true;
            this.label322.Location = new System.Drawing.Point(223, 269);
            this.label322.Name = "label322";
            this.label322.TabIndex = 20;
            this.label322.Text = "°C";
            // 
            // txtP1401
            // 
            this.txtP1401.Location = new System.Drawing.Point(0, 0);
            this.txtP1401.Name = "txtP1401";
            this.txtP1401.Size = new System.Drawing.Size(80, 20);
            this.txtP1401.TabIndex = 2;
            this.txtP1401.Visible = false;
            // 
            // txtP0120
            // 
            this.txtP0120.Location = new System.Drawing.Point(0, 0);
            this.txtP0120.Name = "txtP0120";
            this.txtP0120.Size = new System.Drawing.Size(80, 20);
            this.txtP0120.TabIndex = 3;
            this.txtP0120.Visible = false;
            // 
            // txtP4085
            // 
            this.txtP4085.Location = new System.Drawing.Point(0, 0);
            this.txtP4085.Name = "txtP4085";
            this.txtP4085.Size = new System.Drawing.Size(80, 20);
            this.txtP4085.TabIndex = 4;
            this.txtP4085.Visible = false;
            // 
            // txtP1460
            // 
            this.txtP1460.Location = new System.Drawing.Point(0, 0);
            this.txtP1460.Name = "txtP1460";
            this.txtP1460.Size = new System.Drawing.Size(80, 20);
            this.txtP1460.TabIndex = 5;
            this.txtP1460.Visible = false;
            // 
            // tBox_Reset
            // 
            this.tBox_Reset.Location = new System.Drawing.Point(0, 0);
            this.tBox_Reset.Name = "tBox_Reset";
            this.tBox_Reset.Size = new System.Drawing.Size(80, 20);
            this.tBox_Reset.TabIndex = 6;
            this.tBox_Reset.Visible = false;
            // 
            // tBox_Reboot
            // 
            this.tBox_Reboot.Location = new System.Drawing.Point(0, 0);
            this.tBox_Reboot.Name = "tBox_Reboot";
            this.tBox_Reboot.Size = new System.Drawing.Size(80, 20);
            this.tBox_Reboot.TabIndex = 7;
            this.tBox_Reboot.Visible = false;
            // 
            // tBox_P1370
            // 
            this.tBox_P1370.Location = new System.Drawing.Point(0, 0);
            this.tBox_P1370.Name = "tBox_P1370";
            this.tBox_P1370.Size = new System.Drawing.Size(80, 20);
            this.tBox_P1370.TabIndex = 8;
            this.tBox_P1370.Visible = false;
            // 
            // tBox_Parametriermodus
            // 
            this.tBox_Parametriermodus.Location = new System.Drawing.Point(0, 0);
            this.tBox_Parametriermodus.Name = "tBox_Parametriermodus";
            this.tBox_Parametriermodus.Size = new System.Drawing.Size(80, 20);
            this.tBox_Parametriermodus.TabIndex = 9;
            this.tBox_Parametriermodus.Visible = false;
            // 
            // tBox_FKM
            // 
            this.tBox_FKM.Location = new System.Drawing.Point(0, 0);
            this.tBox_FKM.Name = "tBox_FKM";
            this.tBox_FKM.Size = new System.Drawing.Size(80, 20);
            this.tBox_FKM.TabIndex = 10;
            this.tBox_FKM.Visible = false;
            // 
            // tBox_P4084
            // 
            this.tBox_P4084.Location = new System.Drawing.Point(0, 0);
            this.tBox_P4084.Name = "tBox_P4084";
            this.tBox_P4084.Size = new System.Drawing.Size(80, 20);
            this.tBox_P4084.TabIndex = 11;
            this.tBox_P4084.Visible = false;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(0, 0);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(80, 20);
            this.txtStatus.TabIndex = 12;
            this.txtStatus.Visible = false;
            // 
            // txtErrorNr
            // 
            this.txtErrorNr.Location = new System.Drawing.Point(0, 0);
            this.txtErrorNr.Name = "txtErrorNr";
            this.txtErrorNr.Size = new System.Drawing.Size(80, 20);
            this.txtErrorNr.TabIndex = 13;
            this.txtErrorNr.Visible = false;
            // 
            // txt_P1273
            // 
            this.txt_P1273.Location = new System.Drawing.Point(0, 0);
            this.txt_P1273.Name = "txt_P1273";
            this.txt_P1273.Size = new System.Drawing.Size(80, 20);
            this.txt_P1273.TabIndex = 14;
            this.txt_P1273.Visible = false;
            // 
            // txt_S0813
            // 
            this.txt_S0813.Location = new System.Drawing.Point(0, 0);
            this.txt_S0813.Name = "txt_S0813";
            this.txt_S0813.Size = new System.Drawing.Size(80, 20);
            this.txt_S0813.TabIndex = 15;
            this.txt_S0813.Visible = false;
            // 
            // txtNominalPressure
            // 
            this.txtNominalPressure.Location = new System.Drawing.Point(0, 0);
            this.txtNominalPressure.Name = "txtNominalPressure";
            this.txtNominalPressure.Size = new System.Drawing.Size(80, 20);
            this.txtNominalPressure.TabIndex = 16;
            this.txtNominalPressure.Visible = false;
            // 
            // txtMaxFlow
            // 
            this.txtMaxFlow.Location = new System.Drawing.Point(0, 0);
            this.txtMaxFlow.Name = "txtMaxFlow";
            this.txtMaxFlow.Size = new System.Drawing.Size(80, 20);
            this.txtMaxFlow.TabIndex = 17;
            this.txtMaxFlow.Visible = false;
            // 
            // txtActualFlowRate
            // 
            this.txtActualFlowRate.Location = new System.Drawing.Point(0, 0);
            this.txtActualFlowRate.Name = "txtActualFlowRate";
            this.txtActualFlowRate.Size = new System.Drawing.Size(80, 20);
            this.txtActualFlowRate.TabIndex = 18;
            this.txtActualFlowRate.Visible = false;
            // 
            // txtrpm
            // 
            this.txtrpm.Location = new System.Drawing.Point(0, 0);
            this.txtrpm.Name = "txtrpm";
            this.txtrpm.Size = new System.Drawing.Size(80, 20);
            this.txtrpm.TabIndex = 19;
            this.txtrpm.Visible = false;
            // 
            // txtSpeedLimitation
            // 
            this.txtSpeedLimitation.Location = new System.Drawing.Point(0, 0);
            this.txtSpeedLimitation.Name = "txtSpeedLimitation";
            this.txtSpeedLimitation.Size = new System.Drawing.Size(80, 20);
            this.txtSpeedLimitation.TabIndex = 20;
            this.txtSpeedLimitation.Visible = false;
            // 
            // txtSpeedLimitation2
            // 
            this.txtSpeedLimitation2.Location = new System.Drawing.Point(0, 0);
            this.txtSpeedLimitation2.Name = "txtSpeedLimitation2";
            this.txtSpeedLimitation2.Size = new System.Drawing.Size(80, 20);
            this.txtSpeedLimitation2.TabIndex = 21;
            this.txtSpeedLimitation2.Visible = false;
            // 
            // label313
            // 
            this.label313.AutoSize = true;
            this.label313.Location = new System.Drawing.Point(0, 0);
            this.label313.Name = "label313";
            this.label313.TabIndex = 22;
            this.label313.Text = "";
            this.label313.Visible = false;
            // 
            // label317
            // 
            this.label317.AutoSize = true;
            this.label317.Location = new System.Drawing.Point(0, 0);
            this.label317.Name = "label317";
            this.label317.TabIndex = 23;
            this.label317.Text = "";
            this.label317.Visible = false;
            // 
            // label318
            // 
            this.label318.AutoSize = true;
            this.label318.Location = new System.Drawing.Point(0, 0);
            this.label318.Name = "label318";
            this.label318.TabIndex = 24;
            this.label318.Text = "";
            this.label318.Visible = false;
            // 
            // label319
            // 
            this.label319.AutoSize = true;
            this.label319.Location = new System.Drawing.Point(0, 0);
            this.label319.Name = "label319";
            this.label319.TabIndex = 25;
            this.label319.Text = "";
            this.label319.Visible = false;
            // 
            // PB_Logo
            // 
            this.PB_Logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PB_Logo.Location = new System.Drawing.Point(20, 15);
            this.PB_Logo.Name = "PB_Logo";
            this.PB_Logo.Size = new System.Drawing.Size(160, 60);
            this.PB_Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_Logo.TabIndex = 26;
            this.PB_Logo.TabStop = false;
            this.PB_Logo.Click += new System.EventHandler(this.PB_Logo_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label50.Location = new System.Drawing.Point(200, 30);
            this.label50.Name = "label50";
            this.label50.TabIndex = 27;
            this.label50.Text = "Commissioning Tool";
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.label208.Location = new System.Drawing.Point(1140, 10);
            this.label208.Name = "label208";
            this.label208.TabIndex = 28;
            this.label208.Text = "1";
            // 
            // lbl_Preparation
            // 
            this.lbl_Preparation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Preparation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Preparation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lbl_Preparation.Location = new System.Drawing.Point(25, 108);
            this.lbl_Preparation.Name = "lbl_Preparation";
            this.lbl_Preparation.Size = new System.Drawing.Size(140, 24);
            this.lbl_Preparation.TabIndex = 29;
            this.lbl_Preparation.Text = "Preparation";
            this.lbl_Preparation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Preparation.Click += new System.EventHandler(this.lbl_Preparation_Click);
            // 
            // lbl_PuttingUp
            // 
            this.lbl_PuttingUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_PuttingUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PuttingUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.lbl_PuttingUp.Location = new System.Drawing.Point(175, 108);
            this.lbl_PuttingUp.Name = "lbl_PuttingUp";
            this.lbl_PuttingUp.Size = new System.Drawing.Size(115, 24);
            this.lbl_PuttingUp.TabIndex = 30;
            this.lbl_PuttingUp.Text = "Putting up";
            this.lbl_PuttingUp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_PuttingUp.Click += new System.EventHandler(this.lbl_PuttingUp_Click);
            // 
            // lbl_Cooling
            // 
            this.lbl_Cooling.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Cooling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Cooling.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.lbl_Cooling.Location = new System.Drawing.Point(298, 108);
            this.lbl_Cooling.Name = "lbl_Cooling";
            this.lbl_Cooling.Size = new System.Drawing.Size(92, 24);
            this.lbl_Cooling.TabIndex = 31;
            this.lbl_Cooling.Text = "Cooling";
            this.lbl_Cooling.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Cooling.Click += new System.EventHandler(this.lbl_Cooling_Click);
            // 
            // lbl_Hydraulic
            // 
            this.lbl_Hydraulic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Hydraulic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Hydraulic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.lbl_Hydraulic.Location = new System.Drawing.Point(410, 108);
            this.lbl_Hydraulic.Name = "lbl_Hydraulic";
            this.lbl_Hydraulic.Size = new System.Drawing.Size(92, 24);
            this.lbl_Hydraulic.TabIndex = 32;
            this.lbl_Hydraulic.Text = "Hydraulic";
            this.lbl_Hydraulic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Hydraulic.Click += new System.EventHandler(this.lbl_Hydraulic_Click);
            // 
            // lbl_Electronic
            // 
            this.lbl_Electronic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Electronic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Electronic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.lbl_Electronic.Location = new System.Drawing.Point(532, 108);
            this.lbl_Electronic.Name = "lbl_Electronic";
            this.lbl_Electronic.Size = new System.Drawing.Size(92, 24);
            this.lbl_Electronic.TabIndex = 33;
            this.lbl_Electronic.Text = "Electronic";
            this.lbl_Electronic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Electronic.Click += new System.EventHandler(this.lbl_Electronic_Click);
            // 
            // lbl_commis
            // 
            this.lbl_commis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_commis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_commis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.lbl_commis.Location = new System.Drawing.Point(660, 108);
            this.lbl_commis.Name = "lbl_commis";
            this.lbl_commis.Size = new System.Drawing.Size(130, 24);
            this.lbl_commis.TabIndex = 34;
            this.lbl_commis.Text = "Commissioning";
            this.lbl_commis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_commis.Click += new System.EventHandler(this.lbl_commis_Click);
            // 
            // lbl_Dashboard
            // 
            this.lbl_Dashboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Dashboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Dashboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.lbl_Dashboard.Location = new System.Drawing.Point(850, 108);
            this.lbl_Dashboard.Name = "lbl_Dashboard";
            this.lbl_Dashboard.Size = new System.Drawing.Size(130, 24);
            this.lbl_Dashboard.TabIndex = 35;
            this.lbl_Dashboard.Text = "Dashboard";
            this.lbl_Dashboard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Dashboard.Click += new System.EventHandler(this.lbl_Dashboard_Click);
            // 
            // panel_Regl
            // 
            this.panel_Regl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.panel_Regl.Location = new System.Drawing.Point(0, 139);
            this.panel_Regl.Name = "panel_Regl";
            this.panel_Regl.Size = new System.Drawing.Size(20, 2);
            this.panel_Regl.TabIndex = 36;
            // 
            // panel_Regr
            // 
            this.panel_Regr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel_Regr.Location = new System.Drawing.Point(180, 139);
            this.panel_Regr.Name = "panel_Regr";
            this.panel_Regr.Size = new System.Drawing.Size(970, 2);
            this.panel_Regr.TabIndex = 37;
            // 
            // P1
            // 
            this.P1.Controls.Add(this.label323);
            this.P1.Controls.Add(this.label331);
            this.P1.Controls.Add(this.label4);
            this.P1.Controls.Add(this.tBox_type1);
            this.P1.Controls.Add(this.label324);
            this.P1.Controls.Add(this.tBox_type2);
            this.P1.Controls.Add(this.label330);
            this.P1.Controls.Add(this.tBox_type3);
            this.P1.Controls.Add(this.label329);
            this.P1.Controls.Add(this.tBox_type4);
            this.P1.Controls.Add(this.label328);
            this.P1.Controls.Add(this.tBox_type5);
            this.P1.Controls.Add(this.label327);
            this.P1.Controls.Add(this.tBox_type6);
            this.P1.Controls.Add(this.label5);
            this.P1.Controls.Add(this.lblConfigCool);
            this.P1.Controls.Add(this.label3);
            this.P1.Controls.Add(this.lblConfigDrive1);
            this.P1.Controls.Add(this.label7);
            this.P1.Controls.Add(this.lblConfigDrive2);
            this.P1.Controls.Add(this.label12);
            this.P1.Controls.Add(this.lblConfigOilCool);
            this.P1.Controls.Add(this.label6);
            this.P1.Controls.Add(this.lblConfigOilTreat);
            this.P1.Controls.Add(this.lblErrorTypecode);
            this.P1.Controls.Add(this.button63);
            this.P1.Controls.Add(this.button43);
            this.P1.Location = new System.Drawing.Point(0, 146);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(1184, 490);
            this.P1.TabIndex = 38;
            this.P1.Visible = false;
            // 
            // label323
            // 
            this.label323.AutoSize = true;
            this.label323.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label323.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label323.Location = new System.Drawing.Point(30, 20);
            this.label323.Name = "label323";
            this.label323.TabIndex = 0;
            this.label323.Text = "Type code";
            // 
            // label331
            // 
            this.label331.Location = new System.Drawing.Point(30, 60);
            this.label331.Name = "label331";
            this.label331.Size = new System.Drawing.Size(700, 20);
            this.label331.TabIndex = 1;
            this.label331.Text = "Enter the six parts of the type code from the rating plate. Parts 2 and 5 are needed to go on.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 103);
            this.label4.Name = "label4";
            this.label4.TabIndex = 2;
            this.label4.Text = "Type code";
            // 
            // tBox_type1
            // 
            this.tBox_type1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBox_type1.Location = new System.Drawing.Point(120, 100);
            this.tBox_type1.Name = "tBox_type1";
            this.tBox_type1.Size = new System.Drawing.Size(60, 20);
            this.tBox_type1.TabIndex = 3;
            this.tBox_type1.TextChanged += new System.EventHandler(this.tBox_type1_TextChanged);
            // 
            // label324
            // 
            this.label324.AutoSize = true;
            this.label324.Location = new System.Drawing.Point(184, 103);
            this.label324.Name = "label324";
            this.label324.TabIndex = 4;
            this.label324.Text = "/";
            // 
            // tBox_type2
            // 
            this.tBox_type2.Location = new System.Drawing.Point(200, 100);
            this.tBox_type2.Name = "tBox_type2";
            this.tBox_type2.Size = new System.Drawing.Size(60, 20);
            this.tBox_type2.TabIndex = 5;
            this.tBox_type2.TextChanged += new System.EventHandler(this.tBox_type2_TextChanged);
            // 
            // label330
            // 
            this.label330.AutoSize = true;
            this.label330.Location = new System.Drawing.Point(264, 103);
            this.label330.Name = "label330";
            this.label330.TabIndex = 6;
            this.label330.Text = "/";
            // 
            // tBox_type3
            // 
            this.tBox_type3.Location = new System.Drawing.Point(280, 100);
            this.tBox_type3.Name = "tBox_type3";
            this.tBox_type3.Size = new System.Drawing.Size(60, 20);
            this.tBox_type3.TabIndex = 7;
            this.tBox_type3.TextChanged += new System.EventHandler(this.tBox_type3_TextChanged);
            // 
            // label329
            // 
            this.label329.AutoSize = true;
            this.label329.Location = new System.Drawing.Point(344, 103);
            this.label329.Name = "label329";
            this.label329.TabIndex = 8;
            this.label329.Text = "/";
            // 
            // tBox_type4
            // 
            this.tBox_type4.Location = new System.Drawing.Point(360, 100);
            this.tBox_type4.Name = "tBox_type4";
            this.tBox_type4.Size = new System.Drawing.Size(60, 20);
            this.tBox_type4.TabIndex = 9;
            this.tBox_type4.TextChanged += new System.EventHandler(this.tBox_type4_TextChanged);
            // 
            // label328
            // 
            this.label328.AutoSize = true;
            this.label328.Location = new System.Drawing.Point(424, 103);
            this.label328.Name = "label328";
            this.label328.TabIndex = 10;
            this.label328.Text = "/";
            // 
            // tBox_type5
            // 
            this.tBox_type5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBox_type5.Location = new System.Drawing.Point(440, 100);
            this.tBox_type5.Name = "tBox_type5";
            this.tBox_type5.Size = new System.Drawing.Size(60, 20);
            this.tBox_type5.TabIndex = 11;
            this.tBox_type5.TextChanged += new System.EventHandler(this.tBox_type5_TextChanged);
            // 
            // label327
            // 
            this.label327.AutoSize = true;
            this.label327.Location = new System.Drawing.Point(504, 103);
            this.label327.Name = "label327";
            this.label327.TabIndex = 12;
            this.label327.Text = "/";
            // 
            // tBox_type6
            // 
            this.tBox_type6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tBox_type6.Location = new System.Drawing.Point(520, 100);
            this.tBox_type6.Name = "tBox_type6";
            this.tBox_type6.Size = new System.Drawing.Size(60, 20);
            this.tBox_type6.TabIndex = 13;
            this.tBox_type6.TextChanged += new System.EventHandler(this.tBox_type1_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label5.Location = new System.Drawing.Point(30, 150);
            this.label5.Name = "label5";
            this.label5.TabIndex = 14;
            this.label5.Text = "Cooling";
            // 
            // lblConfigCool
            // 
            this.lblConfigCool.Location = new System.Drawing.Point(160, 150);
            this.lblConfigCool.Name = "lblConfigCool";
            this.lblConfigCool.Size = new System.Drawing.Size(400, 34);
            this.lblConfigCool.TabIndex = 15;
            this.lblConfigCool.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label3.Location = new System.Drawing.Point(30, 190);
            this.label3.Name = "label3";
            this.label3.TabIndex = 16;
            this.label3.Text = "Drive";
            // 
            // lblConfigDrive1
            // 
            this.lblConfigDrive1.Location = new System.Drawing.Point(160, 190);
            this.lblConfigDrive1.Name = "lblConfigDrive1";
            this.lblConfigDrive1.Size = new System.Drawing.Size(400, 20);
            this.lblConfigDrive1.TabIndex = 17;
            this.lblConfigDrive1.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label7.Location = new System.Drawing.Point(30, 220);
            this.label7.Name = "label7";
            this.label7.TabIndex = 18;
            this.label7.Text = "Second drive";
            // 
            // lblConfigDrive2
            // 
            this.lblConfigDrive2.Location = new System.Drawing.Point(160, 220);
            this.lblConfigDrive2.Name = "lblConfigDrive2";
            this.lblConfigDrive2.Size = new System.Drawing.Size(400, 20);
            this.lblConfigDrive2.TabIndex = 19;
            this.lblConfigDrive2.Text = "-";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label12.Location = new System.Drawing.Point(30, 250);
            this.label12.Name = "label12";
            this.label12.TabIndex = 20;
            this.label12.Text = "Oil cooling";
            // 
            // lblConfigOilCool
            // 
            this.lblConfigOilCool.Location = new System.Drawing.Point(160, 250);
            this.lblConfigOilCool.Name = "lblConfigOilCool";
            this.lblConfigOilCool.Size = new System.Drawing.Size(400, 20);
            this.lblConfigOilCool.TabIndex = 21;
            this.lblConfigOilCool.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label6.Location = new System.Drawing.Point(30, 280);
            this.label6.Name = "label6";
            this.label6.TabIndex = 22;
            this.label6.Text = "Oil treatment";
            // 
            // lblConfigOilTreat
            // 
            this.lblConfigOilTreat.Location = new System.Drawing.Point(160, 280);
            this.lblConfigOilTreat.Name = "lblConfigOilTreat";
            this.lblConfigOilTreat.Size = new System.Drawing.Size(400, 70);
            this.lblConfigOilTreat.TabIndex = 23;
            this.lblConfigOilTreat.Text = "-";
            // 
            // lblErrorTypecode
            // 
            this.lblErrorTypecode.AutoSize = true;
            this.lblErrorTypecode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.lblErrorTypecode.Location = new System.Drawing.Point(30, 400);
            this.lblErrorTypecode.Name = "lblErrorTypecode";
            this.lblErrorTypecode.TabIndex = 24;
            this.lblErrorTypecode.Text = "Please fill in parts 2 and 5 of the type code.";
            this.lblErrorTypecode.Visible = false;
            // 
            // button63
            // 
            this.button63.Location = new System.Drawing.Point(30, 440);
            this.button63.Name = "button63";
            this.button63.Size = new System.Drawing.Size(110, 30);
            this.button63.TabIndex = 25;
            this.button63.Text = "Close";
            this.button63.UseVisualStyleBackColor = true;
            this.button63.Click += new System.EventHandler(this.btn_Home);
            // 
            // button43
            // 
            this.button43.Location = new System.Drawing.Point(770, 440);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(110, 30);
            this.button43.TabIndex = 26;
            this.button43.Text = "Continue";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.label170);
            this.P2.Controls.Add(this.label169);
            this.P2.Controls.Add(this.button67);
            this.P2.Controls.Add(this.label234);
            this.P2.Controls.Add(this.button56);
            this.P2.Controls.Add(this.button55);
            this.P2.Location = new System.Drawing.Point(0, 146);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(1184, 490);
            this.P2.TabIndex = 39;
            this.P2.Visible = false;
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label170.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label170.Location = new System.Drawing.Point(30, 20);
            this.label170.Name = "label170";
            this.label170.TabIndex = 0;
            this.label170.Text = "Preparation";
            // 
            // label169
            // 
            this.label169.Location = new System.Drawing.Point(30, 60);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(700, 40);
            this.label169.TabIndex = 1;
            this.label169.Text = "Keep the documentation, tools, cables and hydraulic oil at hand. The checklist on the right fills in as you go through the steps.";
            // 
            // button67
            // 
            this.button67.Location = new System.Drawing.Point(30, 120);
            this.button67.Name = "button67";
            this.button67.Size = new System.Drawing.Size(200, 30);
            this.button67.TabIndex = 2;
            this.button67.Text = "Monitoring solutions";
            this.button67.UseVisualStyleBackColor = true;
            this.button67.Click += new System.EventHandler(this.button67_Click);
            // 
            // label234
            // 
            this.label234.AutoSize = true;
            this.label234.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label234.ForeColor = System.Drawing.Color.Blue;
            this.label234.Location = new System.Drawing.Point(30, 170);
            this.label234.Name = "label234";
            this.label234.TabIndex = 3;
            this.label234.Text = "Open the product portal";
            this.label234.Click += new System.EventHandler(this.label234_Click);
            // 
            // button56
            // 
            this.button56.Location = new System.Drawing.Point(30, 440);
            this.button56.Name = "button56";
            this.button56.Size = new System.Drawing.Size(110, 30);
            this.button56.TabIndex = 4;
            this.button56.Text = "Back";
            this.button56.UseVisualStyleBackColor = true;
            this.button56.Click += new System.EventHandler(this.button56_Click_1);
            // 
            // button55
            // 
            this.button55.Location = new System.Drawing.Point(770, 440);
            this.button55.Name = "button55";
            this.button55.Size = new System.Drawing.Size(110, 30);
            this.button55.TabIndex = 5;
            this.button55.Text = "Continue";
            this.button55.UseVisualStyleBackColor = true;
            this.button55.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pBox_Zoom_Putting);
            this.P3.Controls.Add(this.lblPuttingUp);
            this.P3.Controls.Add(this.panel3);
            this.P3.Controls.Add(this.label19);
            this.P3.Controls.Add(this.pictureBox15);
            this.P3.Controls.Add(this.pictureBox19);
            this.P3.Controls.Add(this.btnBack1);
            this.P3.Controls.Add(this.btnContinue1);
            this.P3.Location = new System.Drawing.Point(0, 146);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(1184, 490);
            this.P3.TabIndex = 40;
            this.P3.Visible = false;
            // 
            // pBox_Zoom_Putting
            // 
            this.pBox_Zoom_Putting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_Zoom_Putting.Location = new System.Drawing.Point(30, 60);
            this.pBox_Zoom_Putting.Name = "pBox_Zoom_Putting";
            this.pBox_Zoom_Putting.Size = new System.Drawing.Size(520, 330);
            this.pBox_Zoom_Putting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_Zoom_Putting.TabIndex = 0;
            this.pBox_Zoom_Putting.TabStop = false;
            this.pBox_Zoom_Putting.Visible = false;
            // 
            // lblPuttingUp
            // 
            this.lblPuttingUp.AutoSize = true;
            this.lblPuttingUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuttingUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblPuttingUp.Location = new System.Drawing.Point(30, 20);
            this.lblPuttingUp.Name = "lblPuttingUp";
            this.lblPuttingUp.TabIndex = 1;
            this.lblPuttingUp.Text = "Putting up";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.panel3.Location = new System.Drawing.Point(30, 70);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 80);
            this.panel3.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(44, 70);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(480, 80);
            this.label19.TabIndex = 3;
            this.label19.Text = "Set the unit on a firm, level floor and align it horizontally with its feet. Move the mouse over a picture on the right to enlarge it.";
            // 
            // pictureBox15
            // 
            this.pictureBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox15.Image = global::Commissioning_Tool.Properties.Resources.CytroBox_Water_Level_Zoom;
            this.pictureBox15.Location = new System.Drawing.Point(600, 70);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(140, 140);
            this.pictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox15.TabIndex = 4;
            this.pictureBox15.TabStop = false;
            this.pictureBox15.MouseEnter += new System.EventHandler(this.P_Zoom_WaterLevel_MouseEnter);
            this.pictureBox15.MouseLeave += new System.EventHandler(this.P_Zoom_WaterLevel_MouseLeave);
            // 
            // pictureBox19
            // 
            this.pictureBox19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox19.Image = global::Commissioning_Tool.Properties.Resources.CytroBox_Feet_Zoom;
            this.pictureBox19.Location = new System.Drawing.Point(600, 230);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(140, 140);
            this.pictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox19.TabIndex = 5;
            this.pictureBox19.TabStop = false;
            this.pictureBox19.MouseEnter += new System.EventHandler(this.pictureBox19_MouseEnter);
            this.pictureBox19.MouseLeave += new System.EventHandler(this.P_Zoom_WaterLevel_MouseLeave);
            // 
            // btnBack1
            // 
            this.btnBack1.Location = new System.Drawing.Point(30, 440);
            this.btnBack1.Name = "btnBack1";
            this.btnBack1.Size = new System.Drawing.Size(110, 30);
            this.btnBack1.TabIndex = 6;
            this.btnBack1.Text = "Back";
            this.btnBack1.UseVisualStyleBackColor = true;
            this.btnBack1.Click += new System.EventHandler(this.btnBack1_Click);
            // 
            // btnContinue1
            // 
            this.btnContinue1.Location = new System.Drawing.Point(770, 440);
            this.btnContinue1.Name = "btnContinue1";
            this.btnContinue1.Size = new System.Drawing.Size(110, 30);
            this.btnContinue1.TabIndex = 7;
            this.btnContinue1.Text = "Continue";
            this.btnContinue1.UseVisualStyleBackColor = true;
            this.btnContinue1.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P4
            // 
            this.P4.Controls.Add(this.pBox_Cooling_Zoom);
            this.P4.Controls.Add(this.label10);
            this.P4.Controls.Add(this.Pbox_Cooling_Ex);
            this.P4.Controls.Add(this.pictureBox20);
            this.P4.Controls.Add(this.label8);
            this.P4.Controls.Add(this.label9);
            this.P4.Controls.Add(this.panel4);
            this.P4.Controls.Add(this.btnBack4);
            this.P4.Controls.Add(this.btnContinue2);
            this.P4.Location = new System.Drawing.Point(0, 146);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(1184, 490);
            this.P4.TabIndex = 41;
            this.P4.Visible = false;
            // 
            // pBox_Cooling_Zoom
            // 
            this.pBox_Cooling_Zoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_Cooling_Zoom.Image = global::Commissioning_Tool.Properties.Resources.Cooling_Water;
            this.pBox_Cooling_Zoom.Location = new System.Drawing.Point(340, 65);
            this.pBox_Cooling_Zoom.Name = "pBox_Cooling_Zoom";
            this.pBox_Cooling_Zoom.Size = new System.Drawing.Size(560, 260);
            this.pBox_Cooling_Zoom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_Cooling_Zoom.TabIndex = 0;
            this.pBox_Cooling_Zoom.TabStop = false;
            this.pBox_Cooling_Zoom.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label10.Location = new System.Drawing.Point(344, 21);
            this.label10.Name = "label10";
            this.label10.TabIndex = 1;
            this.label10.Text = "Water cooling";
            // 
            // Pbox_Cooling_Ex
            // 
            this.Pbox_Cooling_Ex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pbox_Cooling_Ex.Location = new System.Drawing.Point(30, 30);
            this.Pbox_Cooling_Ex.Name = "Pbox_Cooling_Ex";
            this.Pbox_Cooling_Ex.Size = new System.Drawing.Size(125, 300);
            this.Pbox_Cooling_Ex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pbox_Cooling_Ex.TabIndex = 2;
            this.Pbox_Cooling_Ex.TabStop = false;
            // 
            // pictureBox20
            // 
            this.pictureBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox20.Image = global::Commissioning_Tool.Properties.Resources.Cooling_Water;
            this.pictureBox20.Location = new System.Drawing.Point(170, 30);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(140, 140);
            this.pictureBox20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox20.TabIndex = 3;
            this.pictureBox20.TabStop = false;
            this.pictureBox20.MouseEnter += new System.EventHandler(this.pictureBox20_MouseEnter);
            this.pictureBox20.MouseLeave += new System.EventHandler(this.pictureBox20_MouseLeave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(30, 340);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(148, 15);
            this.label8.TabIndex = 4;
            this.label8.Text = "1 Cooling water (input)";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(30, 359);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(159, 15);
            this.label9.TabIndex = 5;
            this.label9.Text = "2 Cooling water (output)";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.lbl_Cooling_Ex1);
            this.panel4.Location = new System.Drawing.Point(350, 65);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(470, 348);
            this.panel4.TabIndex = 6;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbl_Cooling_Ex2);
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel5.Location = new System.Drawing.Point(20, 163);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(430, 165);
            this.panel5.TabIndex = 0;
            // 
            // lbl_Cooling_Ex2
            // 
            this.lbl_Cooling_Ex2.AutoSize = true;
            this.lbl_Cooling_Ex2.Location = new System.Drawing.Point(40, 20);
            this.lbl_Cooling_Ex2.Name = "lbl_Cooling_Ex2";
            this.lbl_Cooling_Ex2.TabIndex = 0;
            this.lbl_Cooling_Ex2.Text = "";
            // 
            // lbl_Cooling_Ex1
            // 
            this.lbl_Cooling_Ex1.Location = new System.Drawing.Point(20, 15);
            this.lbl_Cooling_Ex1.Name = "lbl_Cooling_Ex1";
            this.lbl_Cooling_Ex1.Size = new System.Drawing.Size(430, 137);
            this.lbl_Cooling_Ex1.TabIndex = 1;
            this.lbl_Cooling_Ex1.Text = "";
            // 
            // btnBack4
            // 
            this.btnBack4.Location = new System.Drawing.Point(30, 440);
            this.btnBack4.Name = "btnBack4";
            this.btnBack4.Size = new System.Drawing.Size(110, 30);
            this.btnBack4.TabIndex = 7;
            this.btnBack4.Text = "Back";
            this.btnBack4.UseVisualStyleBackColor = true;
            this.btnBack4.Click += new System.EventHandler(this.btnBack4_Click_1);
            // 
            // btnContinue2
            // 
            this.btnContinue2.Location = new System.Drawing.Point(770, 440);
            this.btnContinue2.Name = "btnContinue2";
            this.btnContinue2.Size = new System.Drawing.Size(110, 30);
            this.btnContinue2.TabIndex = 8;
            this.btnContinue2.Text = "Continue";
            this.btnContinue2.UseVisualStyleBackColor = true;
            this.btnContinue2.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.pBox_Zoom_Oil);
            this.P5.Controls.Add(this.label21);
            this.P5.Controls.Add(this.panel21);
            this.P5.Controls.Add(this.label168);
            this.P5.Controls.Add(this.pictureBox21);
            this.P5.Controls.Add(this.pictureBox65);
            this.P5.Controls.Add(this.button2);
            this.P5.Controls.Add(this.button1);
            this.P5.Location = new System.Drawing.Point(0, 146);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(1184, 490);
            this.P5.TabIndex = 42;
            this.P5.Visible = false;
            // 
            // pBox_Zoom_Oil
            // 
            this.pBox_Zoom_Oil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_Zoom_Oil.Location = new System.Drawing.Point(30, 60);
            this.pBox_Zoom_Oil.Name = "pBox_Zoom_Oil";
            this.pBox_Zoom_Oil.Size = new System.Drawing.Size(450, 230);
            this.pBox_Zoom_Oil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_Zoom_Oil.TabIndex = 0;
            this.pBox_Zoom_Oil.TabStop = false;
            this.pBox_Zoom_Oil.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label21.Location = new System.Drawing.Point(30, 20);
            this.label21.Name = "label21";
            this.label21.TabIndex = 1;
            this.label21.Text = "Hydraulic: filling";
            // 
            // panel21
            // 
            this.panel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.panel21.Location = new System.Drawing.Point(30, 70);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(4, 60);
            this.panel21.TabIndex = 2;
            // 
            // label168
            // 
            this.label168.Location = new System.Drawing.Point(44, 70);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(480, 60);
            this.label168.TabIndex = 3;
            this.label168.Text = "Fill the tank with hydraulic oil through the filling coupling up to the required volume. Move the mouse over a picture on the right to enlarge it.";
            // 
            // pictureBox21
            // 
            this.pictureBox21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox21.Image = global::Commissioning_Tool.Properties.Resources.CytroBox_Cuppling_Filling_Unit;
            this.pictureBox21.Location = new System.Drawing.Point(600, 70);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(140, 140);
            this.pictureBox21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox21.TabIndex = 4;
            this.pictureBox21.TabStop = false;
            this.pictureBox21.MouseEnter += new System.EventHandler(this.pictureBox21_MouseEnter);
            this.pictureBox21.MouseLeave += new System.EventHandler(this.pictureBox21_MouseLeave);
            // 
            // pictureBox65
            // 
            this.pictureBox65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox65.Image = global::Commissioning_Tool.Properties.Resources.Tank_Volume_Bob_Zoom;
            this.pictureBox65.Location = new System.Drawing.Point(600, 230);
            this.pictureBox65.Name = "pictureBox65";
            this.pictureBox65.Size = new System.Drawing.Size(140, 140);
            this.pictureBox65.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox65.TabIndex = 5;
            this.pictureBox65.TabStop = false;
            this.pictureBox65.MouseEnter += new System.EventHandler(this.pictureBox65_MouseEnter);
            this.pictureBox65.MouseLeave += new System.EventHandler(this.pictureBox21_MouseLeave);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(30, 440);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 30);
            this.button2.TabIndex = 6;
            this.button2.Text = "Back";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(770, 440);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 30);
            this.button1.TabIndex = 7;
            this.button1.Text = "Continue";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P6
            // 
            this.P6.Controls.Add(this.pictureBox67);
            this.P6.Controls.Add(this.label30);
            this.P6.Controls.Add(this.panel20);
            this.P6.Controls.Add(this.label23);
            this.P6.Controls.Add(this.pictureBox66);
            this.P6.Controls.Add(this.btnBack9);
            this.P6.Controls.Add(this.btnContinue6);
            this.P6.Location = new System.Drawing.Point(0, 146);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(1184, 490);
            this.P6.TabIndex = 43;
            this.P6.Visible = false;
            // 
            // pictureBox67
            // 
            this.pictureBox67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox67.Location = new System.Drawing.Point(30, 60);
            this.pictureBox67.Name = "pictureBox67";
            this.pictureBox67.Size = new System.Drawing.Size(417, 328);
            this.pictureBox67.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox67.TabIndex = 0;
            this.pictureBox67.TabStop = false;
            this.pictureBox67.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label30.Location = new System.Drawing.Point(30, 20);
            this.label30.Name = "label30";
            this.label30.TabIndex = 1;
            this.label30.Text = "Hydraulic: connections";
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.panel20.Location = new System.Drawing.Point(30, 70);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(4, 60);
            this.panel20.TabIndex = 2;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(44, 70);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(480, 60);
            this.label23.TabIndex = 3;
            this.label23.Text = "Connect the pressure and return lines of the machine. Move the mouse over the picture on the right to enlarge it.";
            // 
            // pictureBox66
            // 
            this.pictureBox66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox66.Location = new System.Drawing.Point(600, 70);
            this.pictureBox66.Name = "pictureBox66";
            this.pictureBox66.Size = new System.Drawing.Size(140, 140);
            this.pictureBox66.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox66.TabIndex = 4;
            this.pictureBox66.TabStop = false;
            this.pictureBox66.MouseEnter += new System.EventHandler(this.pictureBox66_MouseEnter);
            this.pictureBox66.MouseLeave += new System.EventHandler(this.pictureBox66_MouseLeave);
            // 
            // btnBack9
            // 
            this.btnBack9.Location = new System.Drawing.Point(30, 440);
            this.btnBack9.Name = "btnBack9";
            this.btnBack9.Size = new System.Drawing.Size(110, 30);
            this.btnBack9.TabIndex = 5;
            this.btnBack9.Text = "Back";
            this.btnBack9.UseVisualStyleBackColor = true;
            this.btnBack9.Click += new System.EventHandler(this.btnBack9_Click_1);
            // 
            // btnContinue6
            // 
            this.btnContinue6.Location = new System.Drawing.Point(770, 440);
            this.btnContinue6.Name = "btnContinue6";
            this.btnContinue6.Size = new System.Drawing.Size(110, 30);
            this.btnContinue6.TabIndex = 6;
            this.btnContinue6.Text = "Continue";
            this.btnContinue6.UseVisualStyleBackColor = true;
            this.btnContinue6.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P7
            // 
            this.P7.Controls.Add(this.label31);
            this.P7.Controls.Add(this.label36);
            this.P7.Controls.Add(this.btnBack10);
            this.P7.Controls.Add(this.btnContinue7);
            this.P7.Location = new System.Drawing.Point(0, 146);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(1184, 490);
            this.P7.TabIndex = 44;
            this.P7.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label31.Location = new System.Drawing.Point(30, 20);
            this.label31.Name = "label31";
            this.label31.TabIndex = 0;
            this.label31.Text = "Hydraulic: check";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(30, 70);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(560, 60);
            this.label36.TabIndex = 1;
            this.label36.Text = "Check that all hydraulic connections are tight.";
            // 
            // btnBack10
            // 
            this.btnBack10.Location = new System.Drawing.Point(30, 440);
            this.btnBack10.Name = "btnBack10";
            this.btnBack10.Size = new System.Drawing.Size(110, 30);
            this.btnBack10.TabIndex = 2;
            this.btnBack10.Text = "Back";
            this.btnBack10.UseVisualStyleBackColor = true;
            this.btnBack10.Click += new System.EventHandler(this.btnBack10_Click_1);
            // 
            // btnContinue7
            // 
            this.btnContinue7.Location = new System.Drawing.Point(770, 440);
            this.btnContinue7.Name = "btnContinue7";
            this.btnContinue7.Size = new System.Drawing.Size(110, 30);
            this.btnContinue7.TabIndex = 3;
            this.btnContinue7.Text = "Continue";
            this.btnContinue7.UseVisualStyleBackColor = true;
            this.btnContinue7.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P8
            // 
            this.P8.Controls.Add(this.label20);
            this.P8.Controls.Add(this.label28);
            this.P8.Controls.Add(this.btnBack11);
            this.P8.Controls.Add(this.button3);
            this.P8.Location = new System.Drawing.Point(0, 146);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(1184, 490);
            this.P8.TabIndex = 45;
            this.P8.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label20.Location = new System.Drawing.Point(30, 20);
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            this.label20.Text = "Hydraulic: oil treatment";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(30, 70);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(560, 60);
            this.label28.TabIndex = 1;
            this.label28.Text = "Connect the optional degassing and dewatering modules if the unit has them.";
            // 
            // btnBack11
            // 
            this.btnBack11.Location = new System.Drawing.Point(30, 440);
            this.btnBack11.Name = "btnBack11";
            this.btnBack11.Size = new System.Drawing.Size(110, 30);
            this.btnBack11.TabIndex = 2;
            this.btnBack11.Text = "Back";
            this.btnBack11.UseVisualStyleBackColor = true;
            this.btnBack11.Click += new System.EventHandler(this.btnBack11_Click_1);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(770, 440);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 30);
            this.button3.TabIndex = 3;
            this.button3.Text = "Continue";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P9
            // 
            this.P9.Controls.Add(this.label39);
            this.P9.Controls.Add(this.btnBack12);
            this.P9.Controls.Add(this.btnYes1);
            this.P9.Location = new System.Drawing.Point(0, 146);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(1184, 490);
            this.P9.TabIndex = 46;
            this.P9.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label39.Location = new System.Drawing.Point(30, 20);
            this.label39.Name = "label39";
            this.label39.TabIndex = 0;
            this.label39.Text = "Hydraulic";
            // 
            // btnBack12
            // 
            this.btnBack12.Location = new System.Drawing.Point(30, 440);
            this.btnBack12.Name = "btnBack12";
            this.btnBack12.Size = new System.Drawing.Size(110, 30);
            this.btnBack12.TabIndex = 1;
            this.btnBack12.Text = "Back";
            this.btnBack12.UseVisualStyleBackColor = true;
            this.btnBack12.Click += new System.EventHandler(this.btnBack12_Click_1);
            // 
            // btnYes1
            // 
            this.btnYes1.Location = new System.Drawing.Point(770, 440);
            this.btnYes1.Name = "btnYes1";
            this.btnYes1.Size = new System.Drawing.Size(110, 30);
            this.btnYes1.TabIndex = 2;
            this.btnYes1.Text = "Yes";
            this.btnYes1.UseVisualStyleBackColor = true;
            this.btnYes1.Click += new System.EventHandler(this.btnYes1_Click);
            // 
            // P10
            // 
            this.P10.Controls.Add(this.label41);
            this.P10.Controls.Add(this.btnBack13);
            this.P10.Controls.Add(this.button4);
            this.P10.Location = new System.Drawing.Point(0, 146);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(1184, 490);
            this.P10.TabIndex = 47;
            this.P10.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label41.Location = new System.Drawing.Point(30, 20);
            this.label41.Name = "label41";
            this.label41.TabIndex = 0;
            this.label41.Text = "Hydraulic";
            // 
            // btnBack13
            // 
            this.btnBack13.Location = new System.Drawing.Point(30, 440);
            this.btnBack13.Name = "btnBack13";
            this.btnBack13.Size = new System.Drawing.Size(110, 30);
            this.btnBack13.TabIndex = 1;
            this.btnBack13.Text = "Back";
            this.btnBack13.UseVisualStyleBackColor = true;
            this.btnBack13.Click += new System.EventHandler(this.btnBack13_Click_1);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(770, 440);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 30);
            this.button4.TabIndex = 2;
            this.button4.Text = "Continue";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P11
            // 
            this.P11.Controls.Add(this.label25);
            this.P11.Controls.Add(this.label24);
            this.P11.Controls.Add(this.btnBack14);
            this.P11.Controls.Add(this.button5);
            this.P11.Location = new System.Drawing.Point(0, 146);
            this.P11.Name = "P11";
            this.P11.Size = new System.Drawing.Size(1184, 490);
            this.P11.TabIndex = 48;
            this.P11.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label25.Location = new System.Drawing.Point(30, 20);
            this.label25.Name = "label25";
            this.label25.TabIndex = 0;
            this.label25.Text = "Electronic";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(30, 70);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(560, 60);
            this.label24.TabIndex = 1;
            this.label24.Text = "The next pages show the electrical connections of the unit.";
            // 
            // btnBack14
            // 
            this.btnBack14.Location = new System.Drawing.Point(30, 440);
            this.btnBack14.Name = "btnBack14";
            this.btnBack14.Size = new System.Drawing.Size(110, 30);
            this.btnBack14.TabIndex = 2;
            this.btnBack14.Text = "Back";
            this.btnBack14.UseVisualStyleBackColor = true;
            this.btnBack14.Click += new System.EventHandler(this.btnBack14_Click_1);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(770, 440);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(110, 30);
            this.button5.TabIndex = 3;
            this.button5.Text = "Continue";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P12
            // 
            this.P12.Controls.Add(this.label26);
            this.P12.Controls.Add(this.button7);
            this.P12.Controls.Add(this.button8);
            this.P12.Controls.Add(this.button6);
            this.P12.Location = new System.Drawing.Point(0, 146);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(1184, 490);
            this.P12.TabIndex = 49;
            this.P12.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label26.Location = new System.Drawing.Point(30, 20);
            this.label26.Name = "label26";
            this.label26.TabIndex = 0;
            this.label26.Text = "Connection to the machine control";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(30, 80);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(200, 60);
            this.button7.TabIndex = 1;
            this.button7.Text = "Fieldbus";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(260, 80);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(200, 60);
            this.button8.TabIndex = 2;
            this.button8.Text = "DI/DO";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(30, 440);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(110, 30);
            this.button6.TabIndex = 3;
            this.button6.Text = "Back";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // P13
            // 
            this.P13.Controls.Add(this.pictureBox69);
            this.P13.Controls.Add(this.label42);
            this.P13.Controls.Add(this.panel28);
            this.P13.Controls.Add(this.pictureBox68);
            this.P13.Controls.Add(this.button12);
            this.P13.Controls.Add(this.button11);
            this.P13.Location = new System.Drawing.Point(0, 146);
            this.P13.Name = "P13";
            this.P13.Size = new System.Drawing.Size(1184, 490);
            this.P13.TabIndex = 50;
            this.P13.Visible = false;
            // 
            // pictureBox69
            // 
            this.pictureBox69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox69.Location = new System.Drawing.Point(30, 70);
            this.pictureBox69.Name = "pictureBox69";
            this.pictureBox69.Size = new System.Drawing.Size(400, 290);
            this.pictureBox69.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox69.TabIndex = 0;
            this.pictureBox69.TabStop = false;
            this.pictureBox69.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label42.Location = new System.Drawing.Point(30, 20);
            this.label42.Name = "label42";
            this.label42.TabIndex = 1;
            this.label42.Text = "Fieldbus";
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.label44);
            this.panel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel28.Location = new System.Drawing.Point(30, 70);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(350, 322);
            this.panel28.TabIndex = 2;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(10, 10);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(330, 300);
            this.label44.TabIndex = 0;
            this.label44.Text = "";
            // 
            // pictureBox68
            // 
            this.pictureBox68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox68.Location = new System.Drawing.Point(420, 70);
            this.pictureBox68.Name = "pictureBox68";
            this.pictureBox68.Size = new System.Drawing.Size(160, 120);
            this.pictureBox68.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox68.TabIndex = 3;
            this.pictureBox68.TabStop = false;
            this.pictureBox68.MouseEnter += new System.EventHandler(this.pictureBox69_MouseEnter);
            this.pictureBox68.MouseLeave += new System.EventHandler(this.pictureBox69_MouseLeave);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(30, 440);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(110, 30);
            this.button12.TabIndex = 4;
            this.button12.Text = "Back";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(770, 440);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(110, 30);
            this.button11.TabIndex = 5;
            this.button11.Text = "Continue";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P14
            // 
            this.P14.Controls.Add(this.label74);
            this.P14.Controls.Add(this.button13);
            this.P14.Controls.Add(this.button14);
            this.P14.Location = new System.Drawing.Point(0, 146);
            this.P14.Name = "P14";
            this.P14.Size = new System.Drawing.Size(1184, 490);
            this.P14.TabIndex = 51;
            this.P14.Visible = false;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label74.Location = new System.Drawing.Point(30, 20);
            this.label74.Name = "label74";
            this.label74.TabIndex = 0;
            this.label74.Text = "DI/DO connection";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(30, 440);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(110, 30);
            this.button13.TabIndex = 1;
            this.button13.Text = "Back";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(770, 440);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(110, 30);
            this.button14.TabIndex = 2;
            this.button14.Text = "Continue";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P15
            // 
            this.P15.Controls.Add(this.label219);
            this.P15.Controls.Add(this.button71);
            this.P15.Controls.Add(this.button69);
            this.P15.Location = new System.Drawing.Point(0, 146);
            this.P15.Name = "P15";
            this.P15.Size = new System.Drawing.Size(1184, 490);
            this.P15.TabIndex = 52;
            this.P15.Visible = false;
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label219.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label219.Location = new System.Drawing.Point(30, 20);
            this.label219.Name = "label219";
            this.label219.TabIndex = 0;
            this.label219.Text = "Electrical connections";
            // 
            // button71
            // 
            this.button71.Location = new System.Drawing.Point(30, 440);
            this.button71.Name = "button71";
            this.button71.Size = new System.Drawing.Size(110, 30);
            this.button71.TabIndex = 1;
            this.button71.Text = "Back";
            this.button71.UseVisualStyleBackColor = true;
            this.button71.Click += new System.EventHandler(this.button71_Click);
            // 
            // button69
            // 
            this.button69.Location = new System.Drawing.Point(770, 440);
            this.button69.Name = "button69";
            this.button69.Size = new System.Drawing.Size(110, 30);
            this.button69.TabIndex = 2;
            this.button69.Text = "Continue";
            this.button69.UseVisualStyleBackColor = true;
            this.button69.Click += new System.EventHandler(this.button69_Click);
            // 
            // P16
            // 
            this.P16.Controls.Add(this.label213);
            this.P16.Controls.Add(this.button68);
            this.P16.Controls.Add(this.button22);
            this.P16.Location = new System.Drawing.Point(0, 146);
            this.P16.Name = "P16";
            this.P16.Size = new System.Drawing.Size(1184, 490);
            this.P16.TabIndex = 53;
            this.P16.Visible = false;
            // 
            // label213
            // 
            this.label213.AutoSize = true;
            this.label213.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label213.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label213.Location = new System.Drawing.Point(30, 20);
            this.label213.Name = "label213";
            this.label213.TabIndex = 0;
            this.label213.Text = "Electrical connections";
            // 
            // button68
            // 
            this.button68.Location = new System.Drawing.Point(30, 440);
            this.button68.Name = "button68";
            this.button68.Size = new System.Drawing.Size(110, 30);
            this.button68.TabIndex = 1;
            this.button68.Text = "Back";
            this.button68.UseVisualStyleBackColor = true;
            this.button68.Click += new System.EventHandler(this.button68_Click);
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(770, 440);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(110, 30);
            this.button22.TabIndex = 2;
            this.button22.Text = "Continue";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P17
            // 
            this.P17.Controls.Add(this.label84);
            this.P17.Controls.Add(this.button25);
            this.P17.Controls.Add(this.button26);
            this.P17.Location = new System.Drawing.Point(0, 146);
            this.P17.Name = "P17";
            this.P17.Size = new System.Drawing.Size(1184, 490);
            this.P17.TabIndex = 54;
            this.P17.Visible = false;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label84.Location = new System.Drawing.Point(30, 20);
            this.label84.Name = "label84";
            this.label84.TabIndex = 0;
            this.label84.Text = "Electrical connections";
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(30, 440);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(110, 30);
            this.button25.TabIndex = 1;
            this.button25.Text = "Back";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(770, 440);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(110, 30);
            this.button26.TabIndex = 2;
            this.button26.Text = "Continue";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P18
            // 
            this.P18.Controls.Add(this.pictureBox70);
            this.P18.Controls.Add(this.label91);
            this.P18.Controls.Add(this.label110);
            this.P18.Controls.Add(this.label258);
            this.P18.Controls.Add(this.label259);
            this.P18.Controls.Add(this.button28);
            this.P18.Controls.Add(this.button27);
            this.P18.Location = new System.Drawing.Point(0, 146);
            this.P18.Name = "P18";
            this.P18.Size = new System.Drawing.Size(1184, 490);
            this.P18.TabIndex = 55;
            this.P18.Visible = false;
            // 
            // pictureBox70
            // 
            this.pictureBox70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox70.Location = new System.Drawing.Point(320, 40);
            this.pictureBox70.Name = "pictureBox70";
            this.pictureBox70.Size = new System.Drawing.Size(550, 340);
            this.pictureBox70.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox70.TabIndex = 0;
            this.pictureBox70.TabStop = false;
            this.pictureBox70.Visible = false;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label91.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label91.Location = new System.Drawing.Point(30, 20);
            this.label91.Name = "label91";
            this.label91.TabIndex = 1;
            this.label91.Text = "STO port (21X1)";
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(30, 60);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(270, 70);
            this.label110.TabIndex = 2;
            this.label110.Text = "Connect the safety unit to the STO port 21X1. Move the mouse over an entry below to see its wiring.";
            // 
            // label258
            // 
            this.label258.AutoSize = true;
            this.label258.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label258.ForeColor = System.Drawing.Color.Blue;
            this.label258.Location = new System.Drawing.Point(30, 150);
            this.label258.Name = "label258";
            this.label258.TabIndex = 3;
            this.label258.Text = "Passive safety unit";
            this.label258.MouseEnter += new System.EventHandler(this.label258_MouseEnter);
            this.label258.MouseLeave += new System.EventHandler(this.label258_MouseLeave);
            // 
            // label259
            // 
            this.label259.AutoSize = true;
            this.label259.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label259.ForeColor = System.Drawing.Color.Blue;
            this.label259.Location = new System.Drawing.Point(30, 180);
            this.label259.Name = "label259";
            this.label259.TabIndex = 4;
            this.label259.Text = "Active safety unit";
            this.label259.MouseEnter += new System.EventHandler(this.label259_MouseEnter);
            this.label259.MouseLeave += new System.EventHandler(this.label258_MouseLeave);
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(30, 440);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(110, 30);
            this.button28.TabIndex = 5;
            this.button28.Text = "Back";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.button28_Click_1);
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(770, 440);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(110, 30);
            this.button27.TabIndex = 6;
            this.button27.Text = "Continue";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P19
            // 
            this.P19.Controls.Add(this.label107);
            this.P19.Controls.Add(this.label284);
            this.P19.Controls.Add(this.label283);
            this.P19.Controls.Add(this.label285);
            this.P19.Controls.Add(this.label282);
            this.P19.Controls.Add(this.label286);
            this.P19.Controls.Add(this.label289);
            this.P19.Controls.Add(this.button32);
            this.P19.Controls.Add(this.button31);
            this.P19.Location = new System.Drawing.Point(0, 146);
            this.P19.Name = "P19";
            this.P19.Size = new System.Drawing.Size(1184, 490);
            this.P19.TabIndex = 56;
            this.P19.Visible = false;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label107.Location = new System.Drawing.Point(30, 20);
            this.label107.Name = "label107";
            this.label107.TabIndex = 0;
            this.label107.Text = "Power supply";
            // 
            // label284
            // 
            this.label284.AutoSize = true;
            this.label284.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label284.Location = new System.Drawing.Point(30, 70);
            this.label284.Name = "label284";
            this.label284.TabIndex = 1;
            this.label284.Text = "Drive controller";
            // 
            // label283
            // 
            this.label283.Location = new System.Drawing.Point(200, 70);
            this.label283.Name = "label283";
            this.label283.Size = new System.Drawing.Size(300, 20);
            this.label283.TabIndex = 2;
            this.label283.Text = "-";
            // 
            // label285
            // 
            this.label285.AutoSize = true;
            this.label285.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label285.Location = new System.Drawing.Point(30, 100);
            this.label285.Name = "label285";
            this.label285.TabIndex = 3;
            this.label285.Text = "Fuse";
            // 
            // label282
            // 
            this.label282.Location = new System.Drawing.Point(200, 100);
            this.label282.Name = "label282";
            this.label282.Size = new System.Drawing.Size(300, 20);
            this.label282.TabIndex = 4;
            this.label282.Text = "-";
            // 
            // label286
            // 
            this.label286.AutoSize = true;
            this.label286.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label286.Location = new System.Drawing.Point(30, 130);
            this.label286.Name = "label286";
            this.label286.TabIndex = 5;
            this.label286.Text = "Cable cross-section";
            // 
            // label289
            // 
            this.label289.Location = new System.Drawing.Point(200, 130);
            this.label289.Name = "label289";
            this.label289.Size = new System.Drawing.Size(300, 40);
            this.label289.TabIndex = 6;
            this.label289.Text = "-";
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(30, 440);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(110, 30);
            this.button32.TabIndex = 7;
            this.button32.Text = "Back";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.button32_Click);
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(770, 440);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(110, 30);
            this.button31.TabIndex = 8;
            this.button31.Text = "Continue";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P20
            // 
            this.P20.Controls.Add(this.label121);
            this.P20.Controls.Add(this.button33);
            this.P20.Controls.Add(this.button34);
            this.P20.Location = new System.Drawing.Point(0, 146);
            this.P20.Name = "P20";
            this.P20.Size = new System.Drawing.Size(1184, 490);
            this.P20.TabIndex = 57;
            this.P20.Visible = false;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label121.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label121.Location = new System.Drawing.Point(30, 20);
            this.label121.Name = "label121";
            this.label121.TabIndex = 0;
            this.label121.Text = "Electrical installation done";
            // 
            // button33
            // 
            this.button33.Location = new System.Drawing.Point(30, 440);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(110, 30);
            this.button33.TabIndex = 1;
            this.button33.Text = "Back";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.button33_Click_1);
            // 
            // button34
            // 
            this.button34.Location = new System.Drawing.Point(770, 440);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(110, 30);
            this.button34.TabIndex = 2;
            this.button34.Text = "Continue";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P21
            // 
            this.P21.Controls.Add(this.label130);
            this.P21.Controls.Add(this.label131);
            this.P21.Controls.Add(this.button35);
            this.P21.Controls.Add(this.button36);
            this.P21.Location = new System.Drawing.Point(0, 146);
            this.P21.Name = "P21";
            this.P21.Size = new System.Drawing.Size(1184, 490);
            this.P21.TabIndex = 58;
            this.P21.Visible = false;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label130.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label130.Location = new System.Drawing.Point(30, 20);
            this.label130.Name = "label130";
            this.label130.TabIndex = 0;
            this.label130.Text = "Commissioning";
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(30, 70);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(560, 60);
            this.label131.TabIndex = 1;
            this.label131.Text = "The next pages prepare the first start of the unit.";
            // 
            // button35
            // 
            this.button35.Location = new System.Drawing.Point(30, 440);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(110, 30);
            this.button35.TabIndex = 2;
            this.button35.Text = "Back";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.button35_Click_1);
            // 
            // button36
            // 
            this.button36.Location = new System.Drawing.Point(770, 440);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(110, 30);
            this.button36.TabIndex = 3;
            this.button36.Text = "Continue";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P22
            // 
            this.P22.Controls.Add(this.label129);
            this.P22.Controls.Add(this.button37);
            this.P22.Controls.Add(this.button38);
            this.P22.Location = new System.Drawing.Point(0, 146);
            this.P22.Name = "P22";
            this.P22.Size = new System.Drawing.Size(1184, 490);
            this.P22.TabIndex = 59;
            this.P22.Visible = false;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label129.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label129.Location = new System.Drawing.Point(30, 20);
            this.label129.Name = "label129";
            this.label129.TabIndex = 0;
            this.label129.Text = "Commissioning";
            // 
            // button37
            // 
            this.button37.Location = new System.Drawing.Point(30, 440);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(110, 30);
            this.button37.TabIndex = 1;
            this.button37.Text = "Back";
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Click += new System.EventHandler(this.button37_Click_1);
            // 
            // button38
            // 
            this.button38.Location = new System.Drawing.Point(770, 440);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(110, 30);
            this.button38.TabIndex = 2;
            this.button38.Text = "Continue";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P23
            // 
            this.P23.Controls.Add(this.label145);
            this.P23.Controls.Add(this.button52);
            this.P23.Controls.Add(this.button53);
            this.P23.Location = new System.Drawing.Point(0, 146);
            this.P23.Name = "P23";
            this.P23.Size = new System.Drawing.Size(1184, 490);
            this.P23.TabIndex = 60;
            this.P23.Visible = false;
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label145.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label145.Location = new System.Drawing.Point(30, 20);
            this.label145.Name = "label145";
            this.label145.TabIndex = 0;
            this.label145.Text = "Commissioning";
            // 
            // button52
            // 
            this.button52.Location = new System.Drawing.Point(30, 440);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(110, 30);
            this.button52.TabIndex = 1;
            this.button52.Text = "Back";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // button53
            // 
            this.button53.Location = new System.Drawing.Point(770, 440);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(110, 30);
            this.button53.TabIndex = 2;
            this.button53.Text = "Continue";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P24
            // 
            this.P24.Controls.Add(this.label143);
            this.P24.Controls.Add(this.button41);
            this.P24.Controls.Add(this.button42);
            this.P24.Location = new System.Drawing.Point(0, 146);
            this.P24.Name = "P24";
            this.P24.Size = new System.Drawing.Size(1184, 490);
            this.P24.TabIndex = 61;
            this.P24.Visible = false;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label143.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label143.Location = new System.Drawing.Point(30, 20);
            this.label143.Name = "label143";
            this.label143.TabIndex = 0;
            this.label143.Text = "Commissioning";
            // 
            // button41
            // 
            this.button41.Location = new System.Drawing.Point(30, 440);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(110, 30);
            this.button41.TabIndex = 1;
            this.button41.Text = "Back";
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.button41_Click_1);
            // 
            // button42
            // 
            this.button42.Location = new System.Drawing.Point(770, 440);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(110, 30);
            this.button42.TabIndex = 2;
            this.button42.Text = "Continue";
            this.button42.UseVisualStyleBackColor = true;
            this.button42.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P25
            // 
            this.P25.Controls.Add(this.label148);
            this.P25.Controls.Add(this.button44);
            this.P25.Controls.Add(this.button45);
            this.P25.Location = new System.Drawing.Point(0, 146);
            this.P25.Name = "P25";
            this.P25.Size = new System.Drawing.Size(1184, 490);
            this.P25.TabIndex = 62;
            this.P25.Visible = false;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label148.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label148.Location = new System.Drawing.Point(30, 20);
            this.label148.Name = "label148";
            this.label148.TabIndex = 0;
            this.label148.Text = "Commissioning";
            // 
            // button44
            // 
            this.button44.Location = new System.Drawing.Point(30, 440);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(110, 30);
            this.button44.TabIndex = 1;
            this.button44.Text = "Back";
            this.button44.UseVisualStyleBackColor = true;
            this.button44.Click += new System.EventHandler(this.button44_Click);
            // 
            // button45
            // 
            this.button45.Location = new System.Drawing.Point(770, 440);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(110, 30);
            this.button45.TabIndex = 2;
            this.button45.Text = "Continue";
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P26
            // 
            this.P26.Controls.Add(this.label149);
            this.P26.Controls.Add(this.label137);
            this.P26.Controls.Add(this.button46);
            this.P26.Controls.Add(this.button49);
            this.P26.Location = new System.Drawing.Point(0, 146);
            this.P26.Name = "P26";
            this.P26.Size = new System.Drawing.Size(1184, 490);
            this.P26.TabIndex = 63;
            this.P26.Visible = false;
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label149.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label149.Location = new System.Drawing.Point(30, 20);
            this.label149.Name = "label149";
            this.label149.TabIndex = 0;
            this.label149.Text = "Connect to the drive";
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(30, 70);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(560, 60);
            this.label137.TabIndex = 1;
            this.label137.Text = "On the next page enter the IP address of the drive on the right and press Connect.";
            // 
            // button46
            // 
            this.button46.Location = new System.Drawing.Point(30, 440);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(110, 30);
            this.button46.TabIndex = 2;
            this.button46.Text = "Back";
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            // 
            // button49
            // 
            this.button49.Location = new System.Drawing.Point(770, 440);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(110, 30);
            this.button49.TabIndex = 3;
            this.button49.Text = "Continue";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Click += new System.EventHandler(this.Button49_Click);
            // 
            // P27
            // 
            this.P27.Controls.Add(this.label134);
            this.P27.Controls.Add(this.label135);
            this.P27.Controls.Add(this.btnStart);
            this.P27.Controls.Add(this.label204);
            this.P27.Controls.Add(this.button64);
            this.P27.Controls.Add(this.button70);
            this.P27.Location = new System.Drawing.Point(0, 146);
            this.P27.Name = "P27";
            this.P27.Size = new System.Drawing.Size(1184, 490);
            this.P27.TabIndex = 64;
            this.P27.Visible = false;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label134.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label134.Location = new System.Drawing.Point(30, 20);
            this.label134.Name = "label134";
            this.label134.TabIndex = 0;
            this.label134.Text = "Bleeding";
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(30, 70);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(700, 40);
            this.label135.TabIndex = 1;
            this.label135.Text = "Open the pressure relief valve completely, then press Start Drive. The unit runs with 10 bar and at most 200 rpm. Bleeding is done after 30 s above 100 rpm.";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(30, 130);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(160, 34);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start Drive";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label204
            // 
            this.label204.AutoSize = true;
            this.label204.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label204.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label204.Location = new System.Drawing.Point(30, 190);
            this.label204.Name = "label204";
            this.label204.TabIndex = 3;
            this.label204.Text = "Remaining Time: 30s";
            // 
            // button64
            // 
            this.button64.Location = new System.Drawing.Point(30, 440);
            this.button64.Name = "button64";
            this.button64.Size = new System.Drawing.Size(110, 30);
            this.button64.TabIndex = 4;
            this.button64.Text = "Back";
            this.button64.UseVisualStyleBackColor = true;
            this.button64.Click += new System.EventHandler(this.button64_Click);
            // 
            // button70
            // 
            this.button70.Enabled = false;
            this.button70.Location = new System.Drawing.Point(770, 440);
            this.button70.Name = "button70";
            this.button70.Size = new System.Drawing.Size(110, 30);
            this.button70.TabIndex = 5;
            this.button70.Text = "Continue";
            this.button70.UseVisualStyleBackColor = true;
            this.button70.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P28
            // 
            this.P28.Controls.Add(this.pBox_PressureValve);
            this.P28.Controls.Add(this.pictureBox7);
            this.P28.Controls.Add(this.btnStop);
            this.P28.Controls.Add(this.button50);
            this.P28.Controls.Add(this.button51);
            this.P28.Controls.Add(this.panel_Settings);
            this.P28.Controls.Add(this.label140);
            this.P28.Controls.Add(this.lblInformation);
            this.P28.Controls.Add(this.lblSettings);
            this.P28.Controls.Add(this.label138);
            this.P28.Controls.Add(this.txtMaxSystemPressure);
            this.P28.Controls.Add(this.label139);
            this.P28.Controls.Add(this.lblValveSetting);
            this.P28.Controls.Add(this.label276);
            this.P28.Controls.Add(this.lblControlPressureValve);
            this.P28.Controls.Add(this.panel_Information);
            this.P28.Location = new System.Drawing.Point(0, 146);
            this.P28.Name = "P28";
            this.P28.Size = new System.Drawing.Size(1184, 490);
            this.P28.TabIndex = 65;
            this.P28.Visible = false;
            // 
            // pBox_PressureValve
            // 
            this.pBox_PressureValve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_PressureValve.Location = new System.Drawing.Point(30, 58);
            this.pBox_PressureValve.Name = "pBox_PressureValve";
            this.pBox_PressureValve.Size = new System.Drawing.Size(380, 300);
            this.pBox_PressureValve.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBox_PressureValve.TabIndex = 0;
            this.pBox_PressureValve.TabStop = false;
            this.pBox_PressureValve.Visible = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.Location = new System.Drawing.Point(410, 70);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(22, 22);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox7.TabIndex = 1;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.MouseEnter += new System.EventHandler(this.Info_PressureRelief_MouseEnter);
            this.pictureBox7.MouseLeave += new System.EventHandler(this.Info_PressureRelief_MouseLeave);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(460, 400);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(160, 34);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Start Drive";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // button50
            // 
            this.button50.Location = new System.Drawing.Point(30, 440);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(110, 30);
            this.button50.TabIndex = 3;
            this.button50.Text = "Back";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // button51
            // 
            this.button51.Enabled = false;
            this.button51.Location = new System.Drawing.Point(770, 440);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(110, 30);
            this.button51.TabIndex = 4;
            this.button51.Text = "Continue";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // panel_Settings
            // 
            this.panel_Settings.Controls.Add(this.label85);
            this.panel_Settings.Controls.Add(this.label296);
            this.panel_Settings.Controls.Add(this.txtPressureSetting);
            this.panel_Settings.Controls.Add(this.label297);
            this.panel_Settings.Controls.Add(this.label299);
            this.panel_Settings.Controls.Add(this.txtSpeedSetting);
            this.panel_Settings.Controls.Add(this.label298);
            this.panel_Settings.Controls.Add(this.label301);
            this.panel_Settings.Controls.Add(this.label300);
            this.panel_Settings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel_Settings.Location = new System.Drawing.Point(440, 60);
            this.panel_Settings.Name = "panel_Settings";
            this.panel_Settings.Size = new System.Drawing.Size(460, 330);
            this.panel_Settings.TabIndex = 5;
            this.panel_Settings.Visible = false;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label85.Location = new System.Drawing.Point(140, 280);
            this.label85.Name = "label85";
            this.label85.TabIndex = 0;
            this.label85.Text = "Stop at";
            this.label85.Visible = false;
            // 
            // label296
            // 
            this.label296.AutoSize = true;
            this.label296.Location = new System.Drawing.Point(20, 30);
            this.label296.Name = "label296";
            this.label296.TabIndex = 1;
            this.label296.Text = "Pressure setting";
            // 
            // txtPressureSetting
            // 
            this.txtPressureSetting.Location = new System.Drawing.Point(220, 27);
            this.txtPressureSetting.Name = "txtPressureSetting";
            this.txtPressureSetting.Size = new System.Drawing.Size(80, 20);
            this.txtPressureSetting.TabIndex = 2;
            this.txtPressureSetting.TextChanged += new System.EventHandler(this.txtPressureSetting_TextChanged);
            // 
            // label297
            // 
            this.label297.AutoSize = true;
            this.label297.Location = new System.Drawing.Point(305, 30);
            this.label297.Name = "label297";
            this.label297.TabIndex = 3;
            this.label297.Text = "bar";
            // 
            // label299
            // 
            this.label299.AutoSize = true;
            this.label299.Location = new System.Drawing.Point(20, 70);
            this.label299.Name = "label299";
            this.label299.TabIndex = 4;
            this.label299.Text = "Pump speed";
            // 
            // txtSpeedSetting
            // 
            this.txtSpeedSetting.Location = new System.Drawing.Point(220, 67);
            this.txtSpeedSetting.Name = "txtSpeedSetting";
            this.txtSpeedSetting.Size = new System.Drawing.Size(80, 20);
            this.txtSpeedSetting.TabIndex = 5;
            this.txtSpeedSetting.Text = "300";
            // 
            // label298
            // 
            this.label298.AutoSize = true;
            this.label298.Location = new System.Drawing.Point(305, 70);
            this.label298.Name = "label298";
            this.label298.TabIndex = 6;
            this.label298.Text = "rpm";
            // 
            // label301
            // 
            this.label301.Location = new System.Drawing.Point(20, 110);
            this.label301.Name = "label301";
            this.label301.Size = new System.Drawing.Size(420, 20);
            this.label301.TabIndex = 7;
            this.label301.Text = "The pressure setting starts at A3 (5 ... 400 bar).";
            // 
            // label300
            // 
            this.label300.Location = new System.Drawing.Point(20, 135);
            this.label300.Name = "label300";
            this.label300.Size = new System.Drawing.Size(420, 40);
            this.label300.TabIndex = 8;
            this.label300.Text = "Press Start Drive and turn the relief valve until the pressure display turns green at A2.";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label140.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label140.Location = new System.Drawing.Point(30, 20);
            this.label140.Name = "label140";
            this.label140.TabIndex = 6;
            this.label140.Text = "Pressure relief valve";
            // 
            // lblInformation
            // 
            this.lblInformation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.lblInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblInformation.Location = new System.Drawing.Point(440, 30);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(120, 28);
            this.lblInformation.TabIndex = 7;
            this.lblInformation.Text = "Information";
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInformation.Click += new System.EventHandler(this.lblInformation_Click);
            // 
            // lblSettings
            // 
            this.lblSettings.BackColor = System.Drawing.Color.White;
            this.lblSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.lblSettings.Location = new System.Drawing.Point(560, 30);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(120, 28);
            this.lblSettings.TabIndex = 8;
            this.lblSettings.Text = "Settings";
            this.lblSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSettings.Click += new System.EventHandler(this.lblSettings_Click);
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label138.Location = new System.Drawing.Point(30, 73);
            this.label138.Name = "label138";
            this.label138.TabIndex = 9;
            this.label138.Text = "A1  Max. system pressure [bar]";
            // 
            // txtMaxSystemPressure
            // 
            this.txtMaxSystemPressure.Location = new System.Drawing.Point(280, 70);
            this.txtMaxSystemPressure.Name = "txtMaxSystemPressure";
            this.txtMaxSystemPressure.Size = new System.Drawing.Size(70, 20);
            this.txtMaxSystemPressure.TabIndex = 10;
            this.txtMaxSystemPressure.TextChanged += new System.EventHandler(this.txtMaxSystemPressure_TextChanged);
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label139.Location = new System.Drawing.Point(30, 108);
            this.label139.Name = "label139";
            this.label139.TabIndex = 11;
            this.label139.Text = "A2  Relief valve setting [bar]";
            // 
            // lblValveSetting
            // 
            this.lblValveSetting.AutoSize = true;
            this.lblValveSetting.Location = new System.Drawing.Point(280, 108);
            this.lblValveSetting.Name = "lblValveSetting";
            this.lblValveSetting.TabIndex = 12;
            this.lblValveSetting.Text = "-";
            // 
            // label276
            // 
            this.label276.AutoSize = true;
            this.label276.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label276.Location = new System.Drawing.Point(30, 143);
            this.label276.Name = "label276";
            this.label276.TabIndex = 13;
            this.label276.Text = "A3  Control pressure [bar]";
            // 
            // lblControlPressureValve
            // 
            this.lblControlPressureValve.AutoSize = true;
            this.lblControlPressureValve.Location = new System.Drawing.Point(280, 143);
            this.lblControlPressureValve.Name = "lblControlPressureValve";
            this.lblControlPressureValve.TabIndex = 14;
            this.lblControlPressureValve.Text = "-";
            // 
            // panel_Information
            // 
            this.panel_Information.Controls.Add(this.label275);
            this.panel_Information.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel_Information.Location = new System.Drawing.Point(440, 60);
            this.panel_Information.Name = "panel_Information";
            this.panel_Information.Size = new System.Drawing.Size(460, 330);
            this.panel_Information.TabIndex = 15;
            // 
            // label275
            // 
            this.label275.Location = new System.Drawing.Point(15, 15);
            this.label275.Name = "label275";
            this.label275.Size = new System.Drawing.Size(430, 150);
            this.label275.TabIndex = 0;
            this.label275.Text = "Enter the maximum system pressure of the machine in A1. A2 (A1 + 20 bar) is the relief valve setting and A3 (A1 + 50 bar) the control pressure. Then open Settings, start the drive and set the relief valve to A2. Move the mouse over the small picture beside A1 to see the valve.";
            // 
            // P29
            // 
            this.P29.Controls.Add(this.label46);
            this.P29.Controls.Add(this.label47);
            this.P29.Controls.Add(this.Panel_SERCOS);
            this.P29.Controls.Add(this.label48);
            this.P29.Controls.Add(this.Panel_ProfiNet);
            this.P29.Controls.Add(this.label49);
            this.P29.Controls.Add(this.Panel_EtherNet);
            this.P29.Controls.Add(this.label51);
            this.P29.Controls.Add(this.Panel_EtherCat);
            this.P29.Controls.Add(this.label52);
            this.P29.Controls.Add(this.button57);
            this.P29.Controls.Add(this.button58);
            this.P29.Location = new System.Drawing.Point(0, 146);
            this.P29.Name = "P29";
            this.P29.Size = new System.Drawing.Size(1184, 490);
            this.P29.TabIndex = 66;
            this.P29.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label46.Location = new System.Drawing.Point(30, 20);
            this.label46.Name = "label46";
            this.label46.TabIndex = 0;
            this.label46.Text = "Fieldbus type";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(30, 60);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(700, 20);
            this.label47.TabIndex = 1;
            this.label47.Text = "Choose the fieldbus of the machine control.";
            // 
            // Panel_SERCOS
            // 
            this.Panel_SERCOS.Controls.Add(this.Pbox_SERCOS);
            this.Panel_SERCOS.BackColor = System.Drawing.Color.White;
            this.Panel_SERCOS.Location = new System.Drawing.Point(30, 100);
            this.Panel_SERCOS.Name = "Panel_SERCOS";
            this.Panel_SERCOS.Size = new System.Drawing.Size(170, 110);
            this.Panel_SERCOS.TabIndex = 2;
            // 
            // Pbox_SERCOS
            // 
            this.Pbox_SERCOS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.Pbox_SERCOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pbox_SERCOS.Location = new System.Drawing.Point(5, 5);
            this.Pbox_SERCOS.Name = "Pbox_SERCOS";
            this.Pbox_SERCOS.Size = new System.Drawing.Size(160, 100);
            this.Pbox_SERCOS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pbox_SERCOS.TabIndex = 0;
            this.Pbox_SERCOS.TabStop = false;
            this.Pbox_SERCOS.Click += new System.EventHandler(this.Pbox_SERCOS_Click);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(30, 218);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(170, 20);
            this.label48.TabIndex = 3;
            this.label48.Text = "SERCOS";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Panel_ProfiNet
            // 
            this.Panel_ProfiNet.Controls.Add(this.Pbox_ProfiNet);
            this.Panel_ProfiNet.BackColor = System.Drawing.Color.White;
            this.Panel_ProfiNet.Location = new System.Drawing.Point(220, 100);
            this.Panel_ProfiNet.Name = "Panel_ProfiNet";
            this.Panel_ProfiNet.Size = new System.Drawing.Size(170, 110);
            this.Panel_ProfiNet.TabIndex = 4;
            // 
            // Pbox_ProfiNet
            // 
            this.Pbox_ProfiNet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.Pbox_ProfiNet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pbox_ProfiNet.Location = new System.Drawing.Point(5, 5);
            this.Pbox_ProfiNet.Name = "Pbox_ProfiNet";
            this.Pbox_ProfiNet.Size = new System.Drawing.Size(160, 100);
            this.Pbox_ProfiNet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pbox_ProfiNet.TabIndex = 0;
            this.Pbox_ProfiNet.TabStop = false;
            this.Pbox_ProfiNet.Click += new System.EventHandler(this.Pbox_ProfiNet_Click);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(220, 218);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(170, 20);
            this.label49.TabIndex = 5;
            this.label49.Text = "PROFINET";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Panel_EtherNet
            // 
            this.Panel_EtherNet.Controls.Add(this.Pbox_EtherNet);
            this.Panel_EtherNet.BackColor = System.Drawing.Color.White;
            this.Panel_EtherNet.Location = new System.Drawing.Point(410, 100);
            this.Panel_EtherNet.Name = "Panel_EtherNet";
            this.Panel_EtherNet.Size = new System.Drawing.Size(170, 110);
            this.Panel_EtherNet.TabIndex = 6;
            // 
            // Pbox_EtherNet
            // 
            this.Pbox_EtherNet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.Pbox_EtherNet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pbox_EtherNet.Location = new System.Drawing.Point(5, 5);
            this.Pbox_EtherNet.Name = "Pbox_EtherNet";
            this.Pbox_EtherNet.Size = new System.Drawing.Size(160, 100);
            this.Pbox_EtherNet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pbox_EtherNet.TabIndex = 0;
            this.Pbox_EtherNet.TabStop = false;
            this.Pbox_EtherNet.Click += new System.EventHandler(this.Pbox_EtherNet_Click);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(410, 218);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(170, 20);
            this.label51.TabIndex = 7;
            this.label51.Text = "EtherNet/IP";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Panel_EtherCat
            // 
            this.Panel_EtherCat.Controls.Add(this.Pbox_EtherCat);
            this.Panel_EtherCat.BackColor = System.Drawing.Color.White;
            this.Panel_EtherCat.Location = new System.Drawing.Point(600, 100);
            this.Panel_EtherCat.Name = "Panel_EtherCat";
            this.Panel_EtherCat.Size = new System.Drawing.Size(170, 110);
            this.Panel_EtherCat.TabIndex = 8;
            // 
            // Pbox_EtherCat
            // 
            this.Pbox_EtherCat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.Pbox_EtherCat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Pbox_EtherCat.Location = new System.Drawing.Point(5, 5);
            this.Pbox_EtherCat.Name = "Pbox_EtherCat";
            this.Pbox_EtherCat.Size = new System.Drawing.Size(160, 100);
            this.Pbox_EtherCat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Pbox_EtherCat.TabIndex = 0;
            this.Pbox_EtherCat.TabStop = false;
            this.Pbox_EtherCat.Click += new System.EventHandler(this.Pbox_EtherCat_Click);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(600, 218);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(170, 20);
            this.label52.TabIndex = 9;
            this.label52.Text = "EtherCAT";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button57
            // 
            this.button57.Location = new System.Drawing.Point(30, 440);
            this.button57.Name = "button57";
            this.button57.Size = new System.Drawing.Size(110, 30);
            this.button57.TabIndex = 10;
            this.button57.Text = "Back";
            this.button57.UseVisualStyleBackColor = true;
            this.button57.Click += new System.EventHandler(this.button57_Click);
            // 
            // button58
            // 
            this.button58.Location = new System.Drawing.Point(770, 440);
            this.button58.Name = "button58";
            this.button58.Size = new System.Drawing.Size(110, 30);
            this.button58.TabIndex = 11;
            this.button58.Text = "Continue";
            this.button58.UseVisualStyleBackColor = true;
            this.button58.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P30
            // 
            this.P30.Controls.Add(this.label152);
            this.P30.Controls.Add(this.label63);
            this.P30.Controls.Add(this.button59);
            this.P30.Controls.Add(this.button60);
            this.P30.Location = new System.Drawing.Point(0, 146);
            this.P30.Name = "P30";
            this.P30.Size = new System.Drawing.Size(1184, 490);
            this.P30.TabIndex = 67;
            this.P30.Visible = false;
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label152.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label152.Location = new System.Drawing.Point(30, 20);
            this.label152.Name = "label152";
            this.label152.TabIndex = 0;
            this.label152.Text = "Reboot";
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(30, 70);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(560, 60);
            this.label63.TabIndex = 1;
            this.label63.Text = "The drive restarts with the new interface. Wait until it is ready again, then press Continue.";
            // 
            // button59
            // 
            this.button59.Location = new System.Drawing.Point(30, 440);
            this.button59.Name = "button59";
            this.button59.Size = new System.Drawing.Size(110, 30);
            this.button59.TabIndex = 2;
            this.button59.Text = "Back";
            this.button59.UseVisualStyleBackColor = true;
            this.button59.Click += new System.EventHandler(this.button59_Click);
            // 
            // button60
            // 
            this.button60.Location = new System.Drawing.Point(770, 440);
            this.button60.Name = "button60";
            this.button60.Size = new System.Drawing.Size(110, 30);
            this.button60.TabIndex = 3;
            this.button60.Text = "Continue";
            this.button60.UseVisualStyleBackColor = true;
            this.button60.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P31DIDO
            // 
            this.P31DIDO.Controls.Add(this.label153);
            this.P31DIDO.Controls.Add(this.label154);
            this.P31DIDO.Controls.Add(this.label260);
            this.P31DIDO.Controls.Add(this.txtPressureDIDO);
            this.P31DIDO.Controls.Add(this.label261);
            this.P31DIDO.Controls.Add(this.txtSpeedDIDO);
            this.P31DIDO.Controls.Add(this.label262);
            this.P31DIDO.Controls.Add(this.txtDisplacement);
            this.P31DIDO.Controls.Add(this.label70);
            this.P31DIDO.Controls.Add(this.txtCalculateFlowRate);
            this.P31DIDO.Controls.Add(this.button61);
            this.P31DIDO.Controls.Add(this.button62);
            this.P31DIDO.Location = new System.Drawing.Point(0, 146);
            this.P31DIDO.Name = "P31DIDO";
            this.P31DIDO.Size = new System.Drawing.Size(1184, 490);
            this.P31DIDO.TabIndex = 68;
            this.P31DIDO.Visible = false;
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label153.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label153.Location = new System.Drawing.Point(30, 20);
            this.label153.Name = "label153";
            this.label153.TabIndex = 0;
            this.label153.Text = "DI/DO parameters";
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(30, 60);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(700, 20);
            this.label154.TabIndex = 1;
            this.label154.Text = "Type a value and press Enter to write it to the drive.";
            // 
            // label260
            // 
            this.label260.AutoSize = true;
            this.label260.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label260.Location = new System.Drawing.Point(30, 103);
            this.label260.Name = "label260";
            this.label260.TabIndex = 2;
            this.label260.Text = "Pressure [bar]";
            // 
            // txtPressureDIDO
            // 
            this.txtPressureDIDO.Location = new System.Drawing.Point(220, 100);
            this.txtPressureDIDO.Name = "txtPressureDIDO";
            this.txtPressureDIDO.Size = new System.Drawing.Size(80, 20);
            this.txtPressureDIDO.TabIndex = 3;
            this.txtPressureDIDO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtPressureDIDO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // label261
            // 
            this.label261.AutoSize = true;
            this.label261.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label261.Location = new System.Drawing.Point(30, 138);
            this.label261.Name = "label261";
            this.label261.TabIndex = 4;
            this.label261.Text = "Speed [rpm]";
            // 
            // txtSpeedDIDO
            // 
            this.txtSpeedDIDO.Location = new System.Drawing.Point(220, 135);
            this.txtSpeedDIDO.Name = "txtSpeedDIDO";
            this.txtSpeedDIDO.Size = new System.Drawing.Size(80, 20);
            this.txtSpeedDIDO.TabIndex = 5;
            this.txtSpeedDIDO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtSpeedDIDO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // label262
            // 
            this.label262.AutoSize = true;
            this.label262.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label262.Location = new System.Drawing.Point(30, 173);
            this.label262.Name = "label262";
            this.label262.TabIndex = 6;
            this.label262.Text = "Displacement [cm³]";
            // 
            // txtDisplacement
            // 
            this.txtDisplacement.Location = new System.Drawing.Point(220, 170);
            this.txtDisplacement.Name = "txtDisplacement";
            this.txtDisplacement.Size = new System.Drawing.Size(80, 20);
            this.txtDisplacement.TabIndex = 7;
            this.txtDisplacement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtDisplacement.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label70.Location = new System.Drawing.Point(30, 208);
            this.label70.Name = "label70";
            this.label70.TabIndex = 8;
            this.label70.Text = "Flow [l/min]";
            // 
            // txtCalculateFlowRate
            // 
            this.txtCalculateFlowRate.Location = new System.Drawing.Point(220, 205);
            this.txtCalculateFlowRate.Name = "txtCalculateFlowRate";
            this.txtCalculateFlowRate.ReadOnly = true;
            this.txtCalculateFlowRate.Size = new System.Drawing.Size(80, 20);
            this.txtCalculateFlowRate.TabIndex = 9;
            // 
            // button61
            // 
            this.button61.Location = new System.Drawing.Point(30, 440);
            this.button61.Name = "button61";
            this.button61.Size = new System.Drawing.Size(110, 30);
            this.button61.TabIndex = 10;
            this.button61.Text = "Back";
            this.button61.UseVisualStyleBackColor = true;
            this.button61.Click += new System.EventHandler(this.button61_Click);
            // 
            // button62
            // 
            this.button62.Location = new System.Drawing.Point(770, 440);
            this.button62.Name = "button62";
            this.button62.Size = new System.Drawing.Size(110, 30);
            this.button62.TabIndex = 11;
            this.button62.Text = "Continue";
            this.button62.UseVisualStyleBackColor = true;
            this.button62.Click += new System.EventHandler(this.button62_Click);
            // 
            // P31
            // 
            this.P31.Controls.Add(this.label310);
            this.P31.Controls.Add(this.label155);
            this.P31.Controls.Add(this.label361);
            this.P31.Controls.Add(this.label360);
            this.P31.Controls.Add(this.panel189);
            this.P31.Controls.Add(this.panel198);
            this.P31.Controls.Add(this.panel184);
            this.P31.Controls.Add(this.lblPara);
            this.P31.Controls.Add(this.lblDescrip);
            this.P31.Controls.Add(this.lblLength);
            this.P31.Controls.Add(this.lblReso);
            this.P31.Controls.Add(this.lblUnit);
            this.P31.Controls.Add(this.lblValue);
            this.P31.Controls.Add(this.ComboLength);
            this.P31.Controls.Add(this.panel185);
            this.P31.Controls.Add(this.FB_P1);
            this.P31.Controls.Add(this.FB_D1);
            this.P31.Controls.Add(this.FB_L1);
            this.P31.Controls.Add(this.FB_R1);
            this.P31.Controls.Add(this.FB_U1);
            this.P31.Controls.Add(this.txtS_0_0135);
            this.P31.Controls.Add(this.txtP_0_4078);
            this.P31.Controls.Add(this.txtS_0_0800);
            this.P31.Controls.Add(this.panel186);
            this.P31.Controls.Add(this.FB_P2);
            this.P31.Controls.Add(this.FB_D2);
            this.P31.Controls.Add(this.FB_L2);
            this.P31.Controls.Add(this.FB_R2);
            this.P31.Controls.Add(this.FB_U2);
            this.P31.Controls.Add(this.txtP_0_0115);
            this.P31.Controls.Add(this.txtP_0_1377);
            this.P31.Controls.Add(this.panel187);
            this.P31.Controls.Add(this.FB_P3);
            this.P31.Controls.Add(this.FB_D3);
            this.P31.Controls.Add(this.FB_L3);
            this.P31.Controls.Add(this.FB_R3);
            this.P31.Controls.Add(this.FB_U3);
            this.P31.Controls.Add(this.txtS_0_0813);
            this.P31.Controls.Add(this.txtS_0_0134);
            this.P31.Controls.Add(this.txtP_0_4077);
            this.P31.Controls.Add(this.panel188);
            this.P31.Controls.Add(this.FB_P4);
            this.P31.Controls.Add(this.FB_D4);
            this.P31.Controls.Add(this.FB_L4);
            this.P31.Controls.Add(this.FB_R4);
            this.P31.Controls.Add(this.FB_U4);
            this.P31.Controls.Add(this.txtS_0_0040);
            this.P31.Controls.Add(this.txtS_0_0145);
            this.P31.Controls.Add(this.panel191);
            this.P31.Controls.Add(this.FB_P5);
            this.P31.Controls.Add(this.FB_D5);
            this.P31.Controls.Add(this.FB_L5);
            this.P31.Controls.Add(this.FB_R5);
            this.P31.Controls.Add(this.FB_U5);
            this.P31.Controls.Add(this.txtP_0_1301);
            this.P31.Controls.Add(this.panel192);
            this.P31.Controls.Add(this.FB_P6);
            this.P31.Controls.Add(this.FB_D6);
            this.P31.Controls.Add(this.FB_L6);
            this.P31.Controls.Add(this.FB_R6);
            this.P31.Controls.Add(this.FB_U6);
            this.P31.Controls.Add(this.txtP_0_1279);
            this.P31.Controls.Add(this.panel193);
            this.P31.Controls.Add(this.FB_P7);
            this.P31.Controls.Add(this.FB_D7);
            this.P31.Controls.Add(this.FB_L7);
            this.P31.Controls.Add(this.FB_R7);
            this.P31.Controls.Add(this.FB_U7);
            this.P31.Controls.Add(this.txtP_0_1291);
            this.P31.Controls.Add(this.panel194);
            this.P31.Controls.Add(this.FB_P8);
            this.P31.Controls.Add(this.FB_D8);
            this.P31.Controls.Add(this.FB_L8);
            this.P31.Controls.Add(this.FB_R8);
            this.P31.Controls.Add(this.FB_U8);
            this.P31.Controls.Add(this.txtP_0_1300);
            this.P31.Controls.Add(this.panel190);
            this.P31.Controls.Add(this.button74);
            this.P31.Controls.Add(this.button73);
            this.P31.Location = new System.Drawing.Point(0, 146);
            this.P31.Name = "P31";
            this.P31.Size = new System.Drawing.Size(1184, 490);
            this.P31.TabIndex = 69;
            this.P31.Visible = false;
            // 
            // label310
            // 
            this.label310.AutoSize = true;
            this.label310.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label310.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label310.Location = new System.Drawing.Point(30, 4);
            this.label310.Name = "label310";
            this.label310.TabIndex = 0;
            this.label310.Text = "Fieldbus test";
            // 
            // label155
            // 
            this.label155.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label155.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label155.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label155.Location = new System.Drawing.Point(55, 32);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(135, 22);
            this.label155.TabIndex = 1;
            this.label155.Text = "Information";
            this.label155.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label155.Click += new System.EventHandler(this.label155_Click);
            // 
            // label361
            // 
            this.label361.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label361.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label361.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.label361.Location = new System.Drawing.Point(215, 32);
            this.label361.Name = "label361";
            this.label361.Size = new System.Drawing.Size(150, 22);
            this.label361.TabIndex = 2;
            this.label361.Text = "Input";
            this.label361.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label361.Click += new System.EventHandler(this.label361_Click);
            // 
            // label360
            // 
            this.label360.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label360.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label360.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.label360.Location = new System.Drawing.Point(390, 32);
            this.label360.Name = "label360";
            this.label360.Size = new System.Drawing.Size(150, 22);
            this.label360.TabIndex = 3;
            this.label360.Text = "Output";
            this.label360.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label360.Click += new System.EventHandler(this.label360_Click);
            // 
            // panel189
            // 
            this.panel189.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.panel189.Location = new System.Drawing.Point(30, 57);
            this.panel189.Name = "panel189";
            this.panel189.Size = new System.Drawing.Size(20, 2);
            this.panel189.TabIndex = 4;
            // 
            // panel198
            // 
            this.panel198.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel198.Location = new System.Drawing.Point(195, 57);
            this.panel198.Name = "panel198";
            this.panel198.Size = new System.Drawing.Size(685, 2);
            this.panel198.TabIndex = 5;
            // 
            // panel184
            // 
            this.panel184.Controls.Add(this.label304);
            this.panel184.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel184.Location = new System.Drawing.Point(30, 150);
            this.panel184.Name = "panel184";
            this.panel184.Size = new System.Drawing.Size(840, 200);
            this.panel184.TabIndex = 6;
            // 
            // label304
            // 
            this.label304.Location = new System.Drawing.Point(15, 15);
            this.label304.Name = "label304";
            this.label304.Size = new System.Drawing.Size(800, 60);
            this.label304.TabIndex = 0;
            this.label304.Text = "The Input tab lists the values the drive sends to the machine control, the Output tab the values it receives from it. Compare them with the values shown in the machine control.";
            // 
            // lblPara
            // 
            this.lblPara.AutoSize = true;
            this.lblPara.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPara.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblPara.Location = new System.Drawing.Point(30, 78);
            this.lblPara.Name = "lblPara";
            this.lblPara.TabIndex = 7;
            this.lblPara.Text = "Parameter";
            // 
            // lblDescrip
            // 
            this.lblDescrip.AutoSize = true;
            this.lblDescrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblDescrip.Location = new System.Drawing.Point(125, 78);
            this.lblDescrip.Name = "lblDescrip";
            this.lblDescrip.TabIndex = 8;
            this.lblDescrip.Text = "Description";
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblLength.Location = new System.Drawing.Point(360, 78);
            this.lblLength.Name = "lblLength";
            this.lblLength.TabIndex = 9;
            this.lblLength.Text = "Length";
            // 
            // lblReso
            // 
            this.lblReso.AutoSize = true;
            this.lblReso.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblReso.Location = new System.Drawing.Point(500, 78);
            this.lblReso.Name = "lblReso";
            this.lblReso.TabIndex = 10;
            this.lblReso.Text = "Resolution";
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblUnit.Location = new System.Drawing.Point(600, 78);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.TabIndex = 11;
            this.lblUnit.Text = "Unit";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.lblValue.Location = new System.Drawing.Point(680, 78);
            this.lblValue.Name = "lblValue";
            this.lblValue.TabIndex = 12;
            this.lblValue.Text = "Value";
            // 
            // ComboLength
            // 
            this.ComboLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboLength.FormattingEnabled = true;
            this.ComboLength.Items.AddRange(new object[] {
            "byte",
            "word"});
            this.ComboLength.Location = new System.Drawing.Point(420, 74);
            this.ComboLength.Name = "ComboLength";
            this.ComboLength.Size = new System.Drawing.Size(70, 21);
            this.ComboLength.TabIndex = 13;
            this.ComboLength.SelectedIndexChanged += new System.EventHandler(this.ComboLength_SelectedIndexChanged_1);
            // 
            // panel185
            // 
            this.panel185.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel185.Location = new System.Drawing.Point(30, 100);
            this.panel185.Name = "panel185";
            this.panel185.Size = new System.Drawing.Size(840, 1);
            this.panel185.TabIndex = 14;
            // 
            // FB_P1
            // 
            this.FB_P1.AutoSize = true;
            this.FB_P1.Location = new System.Drawing.Point(30, 106);
            this.FB_P1.Name = "FB_P1";
            this.FB_P1.TabIndex = 15;
            this.FB_P1.Text = "";
            // 
            // FB_D1
            // 
            this.FB_D1.AutoSize = true;
            this.FB_D1.Location = new System.Drawing.Point(125, 106);
            this.FB_D1.Name = "FB_D1";
            this.FB_D1.TabIndex = 16;
            this.FB_D1.Text = "";
            // 
            // FB_L1
            // 
            this.FB_L1.AutoSize = true;
            this.FB_L1.Location = new System.Drawing.Point(360, 106);
            this.FB_L1.Name = "FB_L1";
            this.FB_L1.TabIndex = 17;
            this.FB_L1.Text = "2";
            // 
            // FB_R1
            // 
            this.FB_R1.AutoSize = true;
            this.FB_R1.Location = new System.Drawing.Point(500, 106);
            this.FB_R1.Name = "FB_R1";
            this.FB_R1.TabIndex = 18;
            this.FB_R1.Text = "";
            // 
            // FB_U1
            // 
            this.FB_U1.AutoSize = true;
            this.FB_U1.Location = new System.Drawing.Point(600, 106);
            this.FB_U1.Name = "FB_U1";
            this.FB_U1.TabIndex = 19;
            this.FB_U1.Text = "";
            // 
            // txtS_0_0135
            // 
            this.txtS_0_0135.Location = new System.Drawing.Point(680, 103);
            this.txtS_0_0135.Name = "txtS_0_0135";
            this.txtS_0_0135.ReadOnly = true;
            this.txtS_0_0135.Size = new System.Drawing.Size(150, 20);
            this.txtS_0_0135.TabIndex = 20;
            this.txtS_0_0135.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtP_0_4078
            // 
            this.txtP_0_4078.Location = new System.Drawing.Point(680, 103);
            this.txtP_0_4078.Name = "txtP_0_4078";
            this.txtP_0_4078.ReadOnly = true;
            this.txtP_0_4078.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_4078.TabIndex = 21;
            this.txtP_0_4078.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtS_0_0800
            // 
            this.txtS_0_0800.Location = new System.Drawing.Point(680, 103);
            this.txtS_0_0800.Name = "txtS_0_0800";
            this.txtS_0_0800.ReadOnly = true;
            this.txtS_0_0800.Size = new System.Drawing.Size(150, 20);
            this.txtS_0_0800.TabIndex = 22;
            this.txtS_0_0800.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel186
            // 
            this.panel186.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel186.Location = new System.Drawing.Point(30, 127);
            this.panel186.Name = "panel186";
            this.panel186.Size = new System.Drawing.Size(840, 1);
            this.panel186.TabIndex = 23;
            // 
            // FB_P2
            // 
            this.FB_P2.AutoSize = true;
            this.FB_P2.Location = new System.Drawing.Point(30, 132);
            this.FB_P2.Name = "FB_P2";
            this.FB_P2.TabIndex = 24;
            this.FB_P2.Text = "";
            // 
            // FB_D2
            // 
            this.FB_D2.AutoSize = true;
            this.FB_D2.Location = new System.Drawing.Point(125, 132);
            this.FB_D2.Name = "FB_D2";
            this.FB_D2.TabIndex = 25;
            this.FB_D2.Text = "";
            // 
            // FB_L2
            // 
            this.FB_L2.AutoSize = true;
            this.FB_L2.Location = new System.Drawing.Point(360, 132);
            this.FB_L2.Name = "FB_L2";
            this.FB_L2.TabIndex = 26;
            this.FB_L2.Text = "2";
            // 
            // FB_R2
            // 
            this.FB_R2.AutoSize = true;
            this.FB_R2.Location = new System.Drawing.Point(500, 132);
            this.FB_R2.Name = "FB_R2";
            this.FB_R2.TabIndex = 27;
            this.FB_R2.Text = "";
            // 
            // FB_U2
            // 
            this.FB_U2.AutoSize = true;
            this.FB_U2.Location = new System.Drawing.Point(600, 132);
            this.FB_U2.Name = "FB_U2";
            this.FB_U2.TabIndex = 28;
            this.FB_U2.Text = "";
            // 
            // txtP_0_0115
            // 
            this.txtP_0_0115.Location = new System.Drawing.Point(680, 129);
            this.txtP_0_0115.Name = "txtP_0_0115";
            this.txtP_0_0115.ReadOnly = true;
            this.txtP_0_0115.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_0115.TabIndex = 29;
            this.txtP_0_0115.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtP_0_1377
            // 
            this.txtP_0_1377.Location = new System.Drawing.Point(680, 129);
            this.txtP_0_1377.Name = "txtP_0_1377";
            this.txtP_0_1377.ReadOnly = true;
            this.txtP_0_1377.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_1377.TabIndex = 30;
            this.txtP_0_1377.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel187
            // 
            this.panel187.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel187.Location = new System.Drawing.Point(30, 153);
            this.panel187.Name = "panel187";
            this.panel187.Size = new System.Drawing.Size(840, 1);
            this.panel187.TabIndex = 31;
            // 
            // FB_P3
            // 
            this.FB_P3.AutoSize = true;
            this.FB_P3.Location = new System.Drawing.Point(30, 158);
            this.FB_P3.Name = "FB_P3";
            this.FB_P3.TabIndex = 32;
            this.FB_P3.Text = "";
            // 
            // FB_D3
            // 
            this.FB_D3.AutoSize = true;
            this.FB_D3.Location = new System.Drawing.Point(125, 158);
            this.FB_D3.Name = "FB_D3";
            this.FB_D3.TabIndex = 33;
            this.FB_D3.Text = "";
            // 
            // FB_L3
            // 
            this.FB_L3.AutoSize = true;
            this.FB_L3.Location = new System.Drawing.Point(360, 158);
            this.FB_L3.Name = "FB_L3";
            this.FB_L3.TabIndex = 34;
            this.FB_L3.Text = "4";
            // 
            // FB_R3
            // 
            this.FB_R3.AutoSize = true;
            this.FB_R3.Location = new System.Drawing.Point(500, 158);
            this.FB_R3.Name = "FB_R3";
            this.FB_R3.TabIndex = 35;
            this.FB_R3.Text = "";
            // 
            // FB_U3
            // 
            this.FB_U3.AutoSize = true;
            this.FB_U3.Location = new System.Drawing.Point(600, 158);
            this.FB_U3.Name = "FB_U3";
            this.FB_U3.TabIndex = 36;
            this.FB_U3.Text = "";
            // 
            // txtS_0_0813
            // 
            this.txtS_0_0813.Location = new System.Drawing.Point(680, 155);
            this.txtS_0_0813.Name = "txtS_0_0813";
            this.txtS_0_0813.ReadOnly = true;
            this.txtS_0_0813.Size = new System.Drawing.Size(150, 20);
            this.txtS_0_0813.TabIndex = 37;
            this.txtS_0_0813.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtS_0_0134
            // 
            this.txtS_0_0134.Location = new System.Drawing.Point(680, 155);
            this.txtS_0_0134.Name = "txtS_0_0134";
            this.txtS_0_0134.ReadOnly = true;
            this.txtS_0_0134.Size = new System.Drawing.Size(150, 20);
            this.txtS_0_0134.TabIndex = 38;
            this.txtS_0_0134.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtP_0_4077
            // 
            this.txtP_0_4077.Location = new System.Drawing.Point(680, 155);
            this.txtP_0_4077.Name = "txtP_0_4077";
            this.txtP_0_4077.ReadOnly = true;
            this.txtP_0_4077.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_4077.TabIndex = 39;
            this.txtP_0_4077.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel188
            // 
            this.panel188.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel188.Location = new System.Drawing.Point(30, 179);
            this.panel188.Name = "panel188";
            this.panel188.Size = new System.Drawing.Size(840, 1);
            this.panel188.TabIndex = 40;
            // 
            // FB_P4
            // 
            this.FB_P4.AutoSize = true;
            this.FB_P4.Location = new System.Drawing.Point(30, 184);
            this.FB_P4.Name = "FB_P4";
            this.FB_P4.TabIndex = 41;
            this.FB_P4.Text = "";
            // 
            // FB_D4
            // 
            this.FB_D4.AutoSize = true;
            this.FB_D4.Location = new System.Drawing.Point(125, 184);
            this.FB_D4.Name = "FB_D4";
            this.FB_D4.TabIndex = 42;
            this.FB_D4.Text = "";
            // 
            // FB_L4
            // 
            this.FB_L4.AutoSize = true;
            this.FB_L4.Location = new System.Drawing.Point(360, 184);
            this.FB_L4.Name = "FB_L4";
            this.FB_L4.TabIndex = 43;
            this.FB_L4.Text = "4";
            // 
            // FB_R4
            // 
            this.FB_R4.AutoSize = true;
            this.FB_R4.Location = new System.Drawing.Point(500, 184);
            this.FB_R4.Name = "FB_R4";
            this.FB_R4.TabIndex = 44;
            this.FB_R4.Text = "";
            // 
            // FB_U4
            // 
            this.FB_U4.AutoSize = true;
            this.FB_U4.Location = new System.Drawing.Point(600, 184);
            this.FB_U4.Name = "FB_U4";
            this.FB_U4.TabIndex = 45;
            this.FB_U4.Text = "";
            // 
            // txtS_0_0040
            // 
            this.txtS_0_0040.Location = new System.Drawing.Point(680, 181);
            this.txtS_0_0040.Name = "txtS_0_0040";
            this.txtS_0_0040.ReadOnly = true;
            this.txtS_0_0040.Size = new System.Drawing.Size(150, 20);
            this.txtS_0_0040.TabIndex = 46;
            this.txtS_0_0040.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtS_0_0145
            // 
            this.txtS_0_0145.Location = new System.Drawing.Point(680, 181);
            this.txtS_0_0145.Name = "txtS_0_0145";
            this.txtS_0_0145.ReadOnly = true;
            this.txtS_0_0145.Size = new System.Drawing.Size(150, 20);
            this.txtS_0_0145.TabIndex = 47;
            this.txtS_0_0145.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel191
            // 
            this.panel191.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel191.Location = new System.Drawing.Point(30, 205);
            this.panel191.Name = "panel191";
            this.panel191.Size = new System.Drawing.Size(840, 1);
            this.panel191.TabIndex = 48;
            // 
            // FB_P5
            // 
            this.FB_P5.AutoSize = true;
            this.FB_P5.Location = new System.Drawing.Point(30, 210);
            this.FB_P5.Name = "FB_P5";
            this.FB_P5.TabIndex = 49;
            this.FB_P5.Text = "";
            // 
            // FB_D5
            // 
            this.FB_D5.AutoSize = true;
            this.FB_D5.Location = new System.Drawing.Point(125, 210);
            this.FB_D5.Name = "FB_D5";
            this.FB_D5.TabIndex = 50;
            this.FB_D5.Text = "";
            // 
            // FB_L5
            // 
            this.FB_L5.AutoSize = true;
            this.FB_L5.Location = new System.Drawing.Point(360, 210);
            this.FB_L5.Name = "FB_L5";
            this.FB_L5.TabIndex = 51;
            this.FB_L5.Text = "4";
            // 
            // FB_R5
            // 
            this.FB_R5.AutoSize = true;
            this.FB_R5.Location = new System.Drawing.Point(500, 210);
            this.FB_R5.Name = "FB_R5";
            this.FB_R5.TabIndex = 52;
            this.FB_R5.Text = "";
            // 
            // FB_U5
            // 
            this.FB_U5.AutoSize = true;
            this.FB_U5.Location = new System.Drawing.Point(600, 210);
            this.FB_U5.Name = "FB_U5";
            this.FB_U5.TabIndex = 53;
            this.FB_U5.Text = "";
            // 
            // txtP_0_1301
            // 
            this.txtP_0_1301.Location = new System.Drawing.Point(680, 207);
            this.txtP_0_1301.Name = "txtP_0_1301";
            this.txtP_0_1301.ReadOnly = true;
            this.txtP_0_1301.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_1301.TabIndex = 54;
            this.txtP_0_1301.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel192
            // 
            this.panel192.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel192.Location = new System.Drawing.Point(30, 231);
            this.panel192.Name = "panel192";
            this.panel192.Size = new System.Drawing.Size(840, 1);
            this.panel192.TabIndex = 55;
            // 
            // FB_P6
            // 
            this.FB_P6.AutoSize = true;
            this.FB_P6.Location = new System.Drawing.Point(30, 236);
            this.FB_P6.Name = "FB_P6";
            this.FB_P6.TabIndex = 56;
            this.FB_P6.Text = "";
            // 
            // FB_D6
            // 
            this.FB_D6.AutoSize = true;
            this.FB_D6.Location = new System.Drawing.Point(125, 236);
            this.FB_D6.Name = "FB_D6";
            this.FB_D6.TabIndex = 57;
            this.FB_D6.Text = "";
            // 
            // FB_L6
            // 
            this.FB_L6.AutoSize = true;
            this.FB_L6.Location = new System.Drawing.Point(360, 236);
            this.FB_L6.Name = "FB_L6";
            this.FB_L6.TabIndex = 58;
            this.FB_L6.Text = "4";
            // 
            // FB_R6
            // 
            this.FB_R6.AutoSize = true;
            this.FB_R6.Location = new System.Drawing.Point(500, 236);
            this.FB_R6.Name = "FB_R6";
            this.FB_R6.TabIndex = 59;
            this.FB_R6.Text = "";
            // 
            // FB_U6
            // 
            this.FB_U6.AutoSize = true;
            this.FB_U6.Location = new System.Drawing.Point(600, 236);
            this.FB_U6.Name = "FB_U6";
            this.FB_U6.TabIndex = 60;
            this.FB_U6.Text = "";
            // 
            // txtP_0_1279
            // 
            this.txtP_0_1279.Location = new System.Drawing.Point(680, 233);
            this.txtP_0_1279.Name = "txtP_0_1279";
            this.txtP_0_1279.ReadOnly = true;
            this.txtP_0_1279.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_1279.TabIndex = 61;
            this.txtP_0_1279.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel193
            // 
            this.panel193.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel193.Location = new System.Drawing.Point(30, 257);
            this.panel193.Name = "panel193";
            this.panel193.Size = new System.Drawing.Size(840, 1);
            this.panel193.TabIndex = 62;
            // 
            // FB_P7
            // 
            this.FB_P7.AutoSize = true;
            this.FB_P7.Location = new System.Drawing.Point(30, 262);
            this.FB_P7.Name = "FB_P7";
            this.FB_P7.TabIndex = 63;
            this.FB_P7.Text = "";
            // 
            // FB_D7
            // 
            this.FB_D7.AutoSize = true;
            this.FB_D7.Location = new System.Drawing.Point(125, 262);
            this.FB_D7.Name = "FB_D7";
            this.FB_D7.TabIndex = 64;
            this.FB_D7.Text = "";
            // 
            // FB_L7
            // 
            this.FB_L7.AutoSize = true;
            this.FB_L7.Location = new System.Drawing.Point(360, 262);
            this.FB_L7.Name = "FB_L7";
            this.FB_L7.TabIndex = 65;
            this.FB_L7.Text = "4";
            // 
            // FB_R7
            // 
            this.FB_R7.AutoSize = true;
            this.FB_R7.Location = new System.Drawing.Point(500, 262);
            this.FB_R7.Name = "FB_R7";
            this.FB_R7.TabIndex = 66;
            this.FB_R7.Text = "";
            // 
            // FB_U7
            // 
            this.FB_U7.AutoSize = true;
            this.FB_U7.Location = new System.Drawing.Point(600, 262);
            this.FB_U7.Name = "FB_U7";
            this.FB_U7.TabIndex = 67;
            this.FB_U7.Text = "";
            // 
            // txtP_0_1291
            // 
            this.txtP_0_1291.Location = new System.Drawing.Point(680, 259);
            this.txtP_0_1291.Name = "txtP_0_1291";
            this.txtP_0_1291.ReadOnly = true;
            this.txtP_0_1291.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_1291.TabIndex = 68;
            this.txtP_0_1291.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel194
            // 
            this.panel194.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel194.Location = new System.Drawing.Point(30, 283);
            this.panel194.Name = "panel194";
            this.panel194.Size = new System.Drawing.Size(840, 1);
            this.panel194.TabIndex = 69;
            // 
            // FB_P8
            // 
            this.FB_P8.AutoSize = true;
            this.FB_P8.Location = new System.Drawing.Point(30, 288);
            this.FB_P8.Name = "FB_P8";
            this.FB_P8.TabIndex = 70;
            this.FB_P8.Text = "";
            // 
            // FB_D8
            // 
            this.FB_D8.AutoSize = true;
            this.FB_D8.Location = new System.Drawing.Point(125, 288);
            this.FB_D8.Name = "FB_D8";
            this.FB_D8.TabIndex = 71;
            this.FB_D8.Text = "";
            // 
            // FB_L8
            // 
            this.FB_L8.AutoSize = true;
            this.FB_L8.Location = new System.Drawing.Point(360, 288);
            this.FB_L8.Name = "FB_L8";
            this.FB_L8.TabIndex = 72;
            this.FB_L8.Text = "4";
            // 
            // FB_R8
            // 
            this.FB_R8.AutoSize = true;
            this.FB_R8.Location = new System.Drawing.Point(500, 288);
            this.FB_R8.Name = "FB_R8";
            this.FB_R8.TabIndex = 73;
            this.FB_R8.Text = "";
            // 
            // FB_U8
            // 
            this.FB_U8.AutoSize = true;
            this.FB_U8.Location = new System.Drawing.Point(600, 288);
            this.FB_U8.Name = "FB_U8";
            this.FB_U8.TabIndex = 74;
            this.FB_U8.Text = "";
            // 
            // txtP_0_1300
            // 
            this.txtP_0_1300.Location = new System.Drawing.Point(680, 285);
            this.txtP_0_1300.Name = "txtP_0_1300";
            this.txtP_0_1300.ReadOnly = true;
            this.txtP_0_1300.Size = new System.Drawing.Size(150, 20);
            this.txtP_0_1300.TabIndex = 75;
            this.txtP_0_1300.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel190
            // 
            this.panel190.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(206)))), ((int)(((byte)(216)))));
            this.panel190.Location = new System.Drawing.Point(30, 309);
            this.panel190.Name = "panel190";
            this.panel190.Size = new System.Drawing.Size(840, 1);
            this.panel190.TabIndex = 76;
            // 
            // button74
            // 
            this.button74.Location = new System.Drawing.Point(30, 440);
            this.button74.Name = "button74";
            this.button74.Size = new System.Drawing.Size(110, 30);
            this.button74.TabIndex = 77;
            this.button74.Text = "Back";
            this.button74.UseVisualStyleBackColor = true;
            this.button74.Click += new System.EventHandler(this.button74_Click);
            // 
            // button73
            // 
            this.button73.Location = new System.Drawing.Point(770, 440);
            this.button73.Name = "button73";
            this.button73.Size = new System.Drawing.Size(110, 30);
            this.button73.TabIndex = 78;
            this.button73.Text = "Continue";
            this.button73.UseVisualStyleBackColor = true;
            this.button73.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P32
            // 
            this.P32.Controls.Add(this.label212);
            this.P32.Controls.Add(this.label236);
            this.P32.Controls.Add(this.Toggle_OilCool);
            this.P32.Controls.Add(this.label237);
            this.P32.Controls.Add(this.Toggle_Oilfilter);
            this.P32.Controls.Add(this.label238);
            this.P32.Controls.Add(this.Toggle_Returnfilter);
            this.P32.Controls.Add(this.label174);
            this.P32.Controls.Add(this.Toggle_Degas);
            this.P32.Controls.Add(this.label239);
            this.P32.Controls.Add(this.Toggle_Dewater);
            this.P32.Controls.Add(this.P1380Bit0);
            this.P32.Controls.Add(this.P1380Bit1);
            this.P32.Controls.Add(this.P1380Bit2);
            this.P32.Controls.Add(this.P1380Bit3);
            this.P32.Controls.Add(this.P1380Bit4);
            this.P32.Controls.Add(this.P1380Bit5);
            this.P32.Controls.Add(this.P1380Bit6);
            this.P32.Controls.Add(this.P1380Bit7);
            this.P32.Controls.Add(this.P1380Bit8);
            this.P32.Controls.Add(this.P1380Bit9);
            this.P32.Controls.Add(this.P1380Bit10);
            this.P32.Controls.Add(this.P1380Bit11);
            this.P32.Controls.Add(this.P1380Bit12);
            this.P32.Controls.Add(this.P1380Bit13);
            this.P32.Controls.Add(this.P1380Bit14);
            this.P32.Controls.Add(this.P1380Bit15);
            this.P32.Controls.Add(this.P1380Bit16);
            this.P32.Controls.Add(this.P1380Bit17);
            this.P32.Controls.Add(this.P1380Bit18);
            this.P32.Controls.Add(this.P1380Bit19);
            this.P32.Controls.Add(this.P1380Bit20);
            this.P32.Controls.Add(this.P1380Bit21);
            this.P32.Controls.Add(this.tBox_Func1);
            this.P32.Controls.Add(this.tBox_Func2);
            this.P32.Controls.Add(this.tBox_Func3);
            this.P32.Controls.Add(this.button21);
            this.P32.Controls.Add(this.button20);
            this.P32.Location = new System.Drawing.Point(0, 146);
            this.P32.Name = "P32";
            this.P32.Size = new System.Drawing.Size(1184, 490);
            this.P32.TabIndex = 70;
            this.P32.Visible = false;
            // 
            // label212
            // 
            this.label212.AutoSize = true;
            this.label212.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label212.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label212.Location = new System.Drawing.Point(30, 20);
            this.label212.Name = "label212";
            this.label212.TabIndex = 0;
            this.label212.Text = "Functions";
            // 
            // label236
            // 
            this.label236.AutoSize = true;
            this.label236.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label236.Location = new System.Drawing.Point(30, 80);
            this.label236.Name = "label236";
            this.label236.TabIndex = 1;
            this.label236.Text = "Oil cooling";
            // 
            // Toggle_OilCool
            // 
            this.Toggle_OilCool.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Toggle_OilCool.Image = global::Commissioning_Tool.Properties.Resources.Toggle_True;
            this.Toggle_OilCool.Location = new System.Drawing.Point(300, 75);
            this.Toggle_OilCool.Name = "Toggle_OilCool";
            this.Toggle_OilCool.Size = new System.Drawing.Size(60, 26);
            this.Toggle_OilCool.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Toggle_OilCool.TabIndex = 2;
            this.Toggle_OilCool.TabStop = false;
            this.Toggle_OilCool.Click += new System.EventHandler(this.Toggle_OilCool_Click);
            // 
            // label237
            // 
            this.label237.AutoSize = true;
            this.label237.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label237.Location = new System.Drawing.Point(30, 120);
            this.label237.Name = "label237";
            this.label237.TabIndex = 3;
            this.label237.Text = "Pressure filter monitoring";
            // 
            // Toggle_Oilfilter
            // 
            this.Toggle_Oilfilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Toggle_Oilfilter.Image = global::Commissioning_Tool.Properties.Resources.Toggle_False;
            this.Toggle_Oilfilter.Location = new System.Drawing.Point(300, 115);
            this.Toggle_Oilfilter.Name = "Toggle_Oilfilter";
            this.Toggle_Oilfilter.Size = new System.Drawing.Size(60, 26);
            this.Toggle_Oilfilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Toggle_Oilfilter.TabIndex = 4;
            this.Toggle_Oilfilter.TabStop = false;
            this.Toggle_Oilfilter.Click += new System.EventHandler(this.Toggle_Oilfilter_Click);
            // 
            // label238
            // 
            this.label238.AutoSize = true;
            this.label238.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label238.Location = new System.Drawing.Point(30, 160);
            this.label238.Name = "label238";
            this.label238.TabIndex = 5;
            this.label238.Text = "Return filter monitoring";
            // 
            // Toggle_Returnfilter
            // 
            this.Toggle_Returnfilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Toggle_Returnfilter.Image = global::Commissioning_Tool.Properties.Resources.Toggle_False;
            this.Toggle_Returnfilter.Location = new System.Drawing.Point(300, 155);
            this.Toggle_Returnfilter.Name = "Toggle_Returnfilter";
            this.Toggle_Returnfilter.Size = new System.Drawing.Size(60, 26);
            this.Toggle_Returnfilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Toggle_Returnfilter.TabIndex = 6;
            this.Toggle_Returnfilter.TabStop = false;
            this.Toggle_Returnfilter.Click += new System.EventHandler(this.Toggle_Returnfilter_Click);
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label174.Location = new System.Drawing.Point(30, 200);
            this.label174.Name = "label174";
            this.label174.TabIndex = 7;
            this.label174.Text = "Degassing module";
            // 
            // Toggle_Degas
            // 
            this.Toggle_Degas.Image = global::Commissioning_Tool.Properties.Resources.Toggle_False;
            this.Toggle_Degas.Location = new System.Drawing.Point(300, 195);
            this.Toggle_Degas.Name = "Toggle_Degas";
            this.Toggle_Degas.Size = new System.Drawing.Size(60, 26);
            this.Toggle_Degas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Toggle_Degas.TabIndex = 8;
            this.Toggle_Degas.TabStop = false;
            // 
            // label239
            // 
            this.label239.AutoSize = true;
            this.label239.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label239.Location = new System.Drawing.Point(30, 240);
            this.label239.Name = "label239";
            this.label239.TabIndex = 9;
            this.label239.Text = "Dewatering module";
            // 
            // Toggle_Dewater
            // 
            this.Toggle_Dewater.Image = global::Commissioning_Tool.Properties.Resources.Toggle_False;
            this.Toggle_Dewater.Location = new System.Drawing.Point(300, 235);
            this.Toggle_Dewater.Name = "Toggle_Dewater";
            this.Toggle_Dewater.Size = new System.Drawing.Size(60, 26);
            this.Toggle_Dewater.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Toggle_Dewater.TabIndex = 10;
            this.Toggle_Dewater.TabStop = false;
            // 
            // P1380Bit0
            // 
            this.P1380Bit0.AutoSize = true;
            this.P1380Bit0.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit0.Name = "P1380Bit0";
            this.P1380Bit0.TabIndex = 11;
            this.P1380Bit0.Text = "0";
            this.P1380Bit0.Visible = false;
            // 
            // P1380Bit1
            // 
            this.P1380Bit1.AutoSize = true;
            this.P1380Bit1.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit1.Name = "P1380Bit1";
            this.P1380Bit1.TabIndex = 12;
            this.P1380Bit1.Text = "0";
            this.P1380Bit1.Visible = false;
            // 
            // P1380Bit2
            // 
            this.P1380Bit2.AutoSize = true;
            this.P1380Bit2.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit2.Name = "P1380Bit2";
            this.P1380Bit2.TabIndex = 13;
            this.P1380Bit2.Text = "1";
            this.P1380Bit2.Visible = false;
            // 
            // P1380Bit3
            // 
            this.P1380Bit3.AutoSize = true;
            this.P1380Bit3.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit3.Name = "P1380Bit3";
            this.P1380Bit3.TabIndex = 14;
            this.P1380Bit3.Text = "0";
            this.P1380Bit3.Visible = false;
            // 
            // P1380Bit4
            // 
            this.P1380Bit4.AutoSize = true;
            this.P1380Bit4.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit4.Name = "P1380Bit4";
            this.P1380Bit4.TabIndex = 15;
            this.P1380Bit4.Text = "0";
            this.P1380Bit4.Visible = false;
            // 
            // P1380Bit5
            // 
            this.P1380Bit5.AutoSize = true;
            this.P1380Bit5.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit5.Name = "P1380Bit5";
            this.P1380Bit5.TabIndex = 16;
            this.P1380Bit5.Text = "0";
            this.P1380Bit5.Visible = false;
            // 
            // P1380Bit6
            // 
            this.P1380Bit6.AutoSize = true;
            this.P1380Bit6.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit6.Name = "P1380Bit6";
            this.P1380Bit6.TabIndex = 17;
            this.P1380Bit6.Text = "0";
            this.P1380Bit6.Visible = false;
            // 
            // P1380Bit7
            // 
            this.P1380Bit7.AutoSize = true;
            this.P1380Bit7.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit7.Name = "P1380Bit7";
            this.P1380Bit7.TabIndex = 18;
            this.P1380Bit7.Text = "0";
            this.P1380Bit7.Visible = false;
            // 
            // P1380Bit8
            // 
            this.P1380Bit8.AutoSize = true;
            this.P1380Bit8.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit8.Name = "P1380Bit8";
            this.P1380Bit8.TabIndex = 19;
            this.P1380Bit8.Text = "0";
            this.P1380Bit8.Visible = false;
            // 
            // P1380Bit9
            // 
            this.P1380Bit9.AutoSize = true;
            this.P1380Bit9.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit9.Name = "P1380Bit9";
            this.P1380Bit9.TabIndex = 20;
            this.P1380Bit9.Text = "0";
            this.P1380Bit9.Visible = false;
            // 
            // P1380Bit10
            // 
            this.P1380Bit10.AutoSize = true;
            this.P1380Bit10.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit10.Name = "P1380Bit10";
            this.P1380Bit10.TabIndex = 21;
            this.P1380Bit10.Text = "0";
            this.P1380Bit10.Visible = false;
            // 
            // P1380Bit11
            // 
            this.P1380Bit11.AutoSize = true;
            this.P1380Bit11.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit11.Name = "P1380Bit11";
            this.P1380Bit11.TabIndex = 22;
            this.P1380Bit11.Text = "0";
            this.P1380Bit11.Visible = false;
            // 
            // P1380Bit12
            // 
            this.P1380Bit12.AutoSize = true;
            this.P1380Bit12.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit12.Name = "P1380Bit12";
            this.P1380Bit12.TabIndex = 23;
            this.P1380Bit12.Text = "0";
            this.P1380Bit12.Visible = false;
            // 
            // P1380Bit13
            // 
            this.P1380Bit13.AutoSize = true;
            this.P1380Bit13.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit13.Name = "P1380Bit13";
            this.P1380Bit13.TabIndex = 24;
            this.P1380Bit13.Text = "0";
            this.P1380Bit13.Visible = false;
            // 
            // P1380Bit14
            // 
            this.P1380Bit14.AutoSize = true;
            this.P1380Bit14.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit14.Name = "P1380Bit14";
            this.P1380Bit14.TabIndex = 25;
            this.P1380Bit14.Text = "0";
            this.P1380Bit14.Visible = false;
            // 
            // P1380Bit15
            // 
            this.P1380Bit15.AutoSize = true;
            this.P1380Bit15.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit15.Name = "P1380Bit15";
            this.P1380Bit15.TabIndex = 26;
            this.P1380Bit15.Text = "0";
            this.P1380Bit15.Visible = false;
            // 
            // P1380Bit16
            // 
            this.P1380Bit16.AutoSize = true;
            this.P1380Bit16.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit16.Name = "P1380Bit16";
            this.P1380Bit16.TabIndex = 27;
            this.P1380Bit16.Text = "0";
            this.P1380Bit16.Visible = false;
            // 
            // P1380Bit17
            // 
            this.P1380Bit17.AutoSize = true;
            this.P1380Bit17.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit17.Name = "P1380Bit17";
            this.P1380Bit17.TabIndex = 28;
            this.P1380Bit17.Text = "0";
            this.P1380Bit17.Visible = false;
            // 
            // P1380Bit18
            // 
            this.P1380Bit18.AutoSize = true;
            this.P1380Bit18.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit18.Name = "P1380Bit18";
            this.P1380Bit18.TabIndex = 29;
            this.P1380Bit18.Text = "0";
            this.P1380Bit18.Visible = false;
            // 
            // P1380Bit19
            // 
            this.P1380Bit19.AutoSize = true;
            this.P1380Bit19.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit19.Name = "P1380Bit19";
            this.P1380Bit19.TabIndex = 30;
            this.P1380Bit19.Text = "0";
            this.P1380Bit19.Visible = false;
            // 
            // P1380Bit20
            // 
            this.P1380Bit20.AutoSize = true;
            this.P1380Bit20.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit20.Name = "P1380Bit20";
            this.P1380Bit20.TabIndex = 31;
            this.P1380Bit20.Text = "0";
            this.P1380Bit20.Visible = false;
            // 
            // P1380Bit21
            // 
            this.P1380Bit21.AutoSize = true;
            this.P1380Bit21.Location = new System.Drawing.Point(0, 0);
            this.P1380Bit21.Name = "P1380Bit21";
            this.P1380Bit21.TabIndex = 32;
            this.P1380Bit21.Text = "0";
            this.P1380Bit21.Visible = false;
            // 
            // tBox_Func1
            // 
            this.tBox_Func1.Location = new System.Drawing.Point(0, 0);
            this.tBox_Func1.Name = "tBox_Func1";
            this.tBox_Func1.Size = new System.Drawing.Size(80, 20);
            this.tBox_Func1.TabIndex = 33;
            this.tBox_Func1.Visible = false;
            // 
            // tBox_Func2
            // 
            this.tBox_Func2.Location = new System.Drawing.Point(0, 0);
            this.tBox_Func2.Name = "tBox_Func2";
            this.tBox_Func2.Size = new System.Drawing.Size(80, 20);
            this.tBox_Func2.TabIndex = 34;
            this.tBox_Func2.Visible = false;
            // 
            // tBox_Func3
            // 
            this.tBox_Func3.Location = new System.Drawing.Point(0, 0);
            this.tBox_Func3.Name = "tBox_Func3";
            this.tBox_Func3.Size = new System.Drawing.Size(80, 20);
            this.tBox_Func3.TabIndex = 35;
            this.tBox_Func3.Visible = false;
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(30, 440);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(110, 30);
            this.button21.TabIndex = 36;
            this.button21.Text = "Back";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click_1);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(770, 440);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(110, 30);
            this.button20.TabIndex = 37;
            this.button20.Text = "Continue";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P33
            // 
            this.P33.Controls.Add(this.label303);
            this.P33.Controls.Add(this.label305);
            this.P33.Controls.Add(this.label307);
            this.P33.Controls.Add(this.label308);
            this.P33.Controls.Add(this.label309);
            this.P33.Controls.Add(this.label312);
            this.P33.Controls.Add(this.label157);
            this.P33.Controls.Add(this.label314);
            this.P33.Controls.Add(this.txtErrorTempMin);
            this.P33.Controls.Add(this.txtWarningTempMin);
            this.P33.Controls.Add(this.txtWarningTempMax);
            this.P33.Controls.Add(this.txtErrorTempMax);
            this.P33.Controls.Add(this.txtOilTemperature2);
            this.P33.Controls.Add(this.label315);
            this.P33.Controls.Add(this.txtErrorOilLevelMin);
            this.P33.Controls.Add(this.txtWarningOilLevelMin);
            this.P33.Controls.Add(this.txtWarningOilLevelMax);
            this.P33.Controls.Add(this.txtErrorOilLevelMax);
            this.P33.Controls.Add(this.txtOilLevel2);
            this.P33.Controls.Add(this.label156);
            this.P33.Controls.Add(this.tBox_CoolStart);
            this.P33.Controls.Add(this.label159);
            this.P33.Controls.Add(this.txtEndCooling);
            this.P33.Controls.Add(this.tBox_CoolStop);
            this.P33.Controls.Add(this.button72);
            this.P33.Controls.Add(this.button54);
            this.P33.Location = new System.Drawing.Point(0, 146);
            this.P33.Name = "P33";
            this.P33.Size = new System.Drawing.Size(1184, 490);
            this.P33.TabIndex = 71;
            this.P33.Visible = false;
            // 
            // label303
            // 
            this.label303.AutoSize = true;
            this.label303.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label303.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label303.Location = new System.Drawing.Point(30, 20);
            this.label303.Name = "label303";
            this.label303.TabIndex = 0;
            this.label303.Text = "Oil parameters";
            // 
            // label305
            // 
            this.label305.Location = new System.Drawing.Point(30, 55);
            this.label305.Name = "label305";
            this.label305.Size = new System.Drawing.Size(700, 20);
            this.label305.TabIndex = 1;
            this.label305.Text = "Type a value and press Enter to write it to the drive.";
            // 
            // label307
            // 
            this.label307.AutoSize = true;
            this.label307.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label307.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label307.Location = new System.Drawing.Point(250, 85);
            this.label307.Name = "label307";
            this.label307.TabIndex = 2;
            this.label307.Text = "Error min";
            // 
            // label308
            // 
            this.label308.AutoSize = true;
            this.label308.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label308.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label308.Location = new System.Drawing.Point(350, 85);
            this.label308.Name = "label308";
            this.label308.TabIndex = 3;
            this.label308.Text = "Warning min";
            // 
            // label309
            // 
            this.label309.AutoSize = true;
            this.label309.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label309.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label309.Location = new System.Drawing.Point(450, 85);
            this.label309.Name = "label309";
            this.label309.TabIndex = 4;
            this.label309.Text = "Warning max";
            // 
            // label312
            // 
            this.label312.AutoSize = true;
            this.label312.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label312.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label312.Location = new System.Drawing.Point(550, 85);
            this.label312.Name = "label312";
            this.label312.TabIndex = 5;
            this.label312.Text = "Error max";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label157.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label157.Location = new System.Drawing.Point(650, 85);
            this.label157.Name = "label157";
            this.label157.TabIndex = 6;
            this.label157.Text = "Actual";
            // 
            // label314
            // 
            this.label314.AutoSize = true;
            this.label314.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label314.Location = new System.Drawing.Point(30, 113);
            this.label314.Name = "label314";
            this.label314.TabIndex = 7;
            this.label314.Text = "Oil temperature [°C]";
            // 
            // txtErrorTempMin
            // 
            this.txtErrorTempMin.Location = new System.Drawing.Point(250, 110);
            this.txtErrorTempMin.Name = "txtErrorTempMin";
            this.txtErrorTempMin.Size = new System.Drawing.Size(70, 20);
            this.txtErrorTempMin.TabIndex = 8;
            this.txtErrorTempMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtErrorTempMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtWarningTempMin
            // 
            this.txtWarningTempMin.Location = new System.Drawing.Point(350, 110);
            this.txtWarningTempMin.Name = "txtWarningTempMin";
            this.txtWarningTempMin.Size = new System.Drawing.Size(70, 20);
            this.txtWarningTempMin.TabIndex = 9;
            this.txtWarningTempMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtWarningTempMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtWarningTempMax
            // 
            this.txtWarningTempMax.Location = new System.Drawing.Point(450, 110);
            this.txtWarningTempMax.Name = "txtWarningTempMax";
            this.txtWarningTempMax.Size = new System.Drawing.Size(70, 20);
            this.txtWarningTempMax.TabIndex = 10;
            this.txtWarningTempMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtWarningTempMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtErrorTempMax
            // 
            this.txtErrorTempMax.Location = new System.Drawing.Point(550, 110);
            this.txtErrorTempMax.Name = "txtErrorTempMax";
            this.txtErrorTempMax.Size = new System.Drawing.Size(70, 20);
            this.txtErrorTempMax.TabIndex = 11;
            this.txtErrorTempMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtErrorTempMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtOilTemperature2
            // 
            this.txtOilTemperature2.Location = new System.Drawing.Point(650, 110);
            this.txtOilTemperature2.Name = "txtOilTemperature2";
            this.txtOilTemperature2.ReadOnly = true;
            this.txtOilTemperature2.Size = new System.Drawing.Size(70, 20);
            this.txtOilTemperature2.TabIndex = 12;
            // 
            // label315
            // 
            this.label315.AutoSize = true;
            this.label315.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label315.Location = new System.Drawing.Point(30, 148);
            this.label315.Name = "label315";
            this.label315.TabIndex = 13;
            this.label315.Text = "Oil level [l]";
            // 
            // txtErrorOilLevelMin
            // 
            this.txtErrorOilLevelMin.Location = new System.Drawing.Point(250, 145);
            this.txtErrorOilLevelMin.Name = "txtErrorOilLevelMin";
            this.txtErrorOilLevelMin.Size = new System.Drawing.Size(70, 20);
            this.txtErrorOilLevelMin.TabIndex = 14;
            this.txtErrorOilLevelMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtErrorOilLevelMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtWarningOilLevelMin
            // 
            this.txtWarningOilLevelMin.Location = new System.Drawing.Point(350, 145);
            this.txtWarningOilLevelMin.Name = "txtWarningOilLevelMin";
            this.txtWarningOilLevelMin.Size = new System.Drawing.Size(70, 20);
            this.txtWarningOilLevelMin.TabIndex = 15;
            this.txtWarningOilLevelMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtWarningOilLevelMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtWarningOilLevelMax
            // 
            this.txtWarningOilLevelMax.Location = new System.Drawing.Point(450, 145);
            this.txtWarningOilLevelMax.Name = "txtWarningOilLevelMax";
            this.txtWarningOilLevelMax.Size = new System.Drawing.Size(70, 20);
            this.txtWarningOilLevelMax.TabIndex = 16;
            this.txtWarningOilLevelMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtWarningOilLevelMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtErrorOilLevelMax
            // 
            this.txtErrorOilLevelMax.Location = new System.Drawing.Point(550, 145);
            this.txtErrorOilLevelMax.Name = "txtErrorOilLevelMax";
            this.txtErrorOilLevelMax.Size = new System.Drawing.Size(70, 20);
            this.txtErrorOilLevelMax.TabIndex = 17;
            this.txtErrorOilLevelMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtErrorOilLevelMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // txtOilLevel2
            // 
            this.txtOilLevel2.Location = new System.Drawing.Point(650, 145);
            this.txtOilLevel2.Name = "txtOilLevel2";
            this.txtOilLevel2.ReadOnly = true;
            this.txtOilLevel2.Size = new System.Drawing.Size(70, 20);
            this.txtOilLevel2.TabIndex = 18;
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label156.Location = new System.Drawing.Point(30, 203);
            this.label156.Name = "label156";
            this.label156.TabIndex = 19;
            this.label156.Text = "Oil cooling on at [°C]";
            // 
            // tBox_CoolStart
            // 
            this.tBox_CoolStart.Location = new System.Drawing.Point(250, 200);
            this.tBox_CoolStart.Name = "tBox_CoolStart";
            this.tBox_CoolStart.Size = new System.Drawing.Size(70, 20);
            this.tBox_CoolStart.TabIndex = 20;
            this.tBox_CoolStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.tBox_CoolStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label159.Location = new System.Drawing.Point(30, 238);
            this.label159.Name = "label159";
            this.label159.TabIndex = 21;
            this.label159.Text = "Oil cooling off at [°C]";
            // 
            // txtEndCooling
            // 
            this.txtEndCooling.Location = new System.Drawing.Point(250, 235);
            this.txtEndCooling.Name = "txtEndCooling";
            this.txtEndCooling.Size = new System.Drawing.Size(70, 20);
            this.txtEndCooling.TabIndex = 22;
            this.txtEndCooling.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndCooling_KeyPress);
            this.txtEndCooling.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            // 
            // tBox_CoolStop
            // 
            this.tBox_CoolStop.Location = new System.Drawing.Point(0, 0);
            this.tBox_CoolStop.Name = "tBox_CoolStop";
            this.tBox_CoolStop.Size = new System.Drawing.Size(70, 20);
            this.tBox_CoolStop.TabIndex = 23;
            this.tBox_CoolStop.Visible = false;
            // 
            // button72
            // 
            this.button72.Location = new System.Drawing.Point(30, 440);
            this.button72.Name = "button72";
            this.button72.Size = new System.Drawing.Size(110, 30);
            this.button72.TabIndex = 24;
            this.button72.Text = "Back";
            this.button72.UseVisualStyleBackColor = true;
            this.button72.Click += new System.EventHandler(this.button72_Click);
            // 
            // button54
            // 
            this.button54.Location = new System.Drawing.Point(770, 440);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(110, 30);
            this.button54.TabIndex = 25;
            this.button54.Text = "Continue";
            this.button54.UseVisualStyleBackColor = true;
            this.button54.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P34
            // 
            this.P34.Controls.Add(this.lblContent);
            this.P34.Controls.Add(this.label87);
            this.P34.Controls.Add(this.field1);
            this.P34.Controls.Add(this.field2);
            this.P34.Controls.Add(this.field3);
            this.P34.Controls.Add(this.field4);
            this.P34.Controls.Add(this.field5);
            this.P34.Controls.Add(this.field6);
            this.P34.Controls.Add(this.btn_PDF);
            this.P34.Controls.Add(this.button17);
            this.P34.Controls.Add(this.button16);
            this.P34.Controls.Add(this.button15);
            this.P34.Location = new System.Drawing.Point(0, 146);
            this.P34.Name = "P34";
            this.P34.Size = new System.Drawing.Size(1184, 490);
            this.P34.TabIndex = 72;
            this.P34.Visible = false;
            // 
            // lblContent
            // 
            this.lblContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.lblContent.Location = new System.Drawing.Point(55, 135);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(590, 150);
            this.lblContent.TabIndex = 0;
            this.lblContent.Text = "";
            this.lblContent.Visible = false;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label87.Location = new System.Drawing.Point(30, 20);
            this.label87.Name = "label87";
            this.label87.TabIndex = 1;
            this.label87.Text = "Summary";
            // 
            // field1
            // 
            this.field1.Controls.Add(this.label113);
            this.field1.Controls.Add(this.pictureBox34);
            this.field1.Controls.Add(this.label104);
            this.field1.Controls.Add(this.label221);
            this.field1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.field1.Location = new System.Drawing.Point(50, 100);
            this.field1.Name = "field1";
            this.field1.Size = new System.Drawing.Size(600, 32);
            this.field1.TabIndex = 2;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label113.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label113.Location = new System.Drawing.Point(10, 8);
            this.label113.Name = "label113";
            this.label113.TabIndex = 0;
            this.label113.Text = "BLEEDING";
            // 
            // pictureBox34
            // 
            this.pictureBox34.Image = global::Commissioning_Tool.Properties.Resources.Incomplete;
            this.pictureBox34.Location = new System.Drawing.Point(330, 6);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(20, 20);
            this.pictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox34.TabIndex = 1;
            this.pictureBox34.TabStop = false;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(356, 8);
            this.label104.Name = "label104";
            this.label104.TabIndex = 2;
            this.label104.Text = "INCOMPLETE";
            // 
            // label221
            // 
            this.label221.AutoSize = true;
            this.label221.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label221.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label221.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label221.Location = new System.Drawing.Point(560, 4);
            this.label221.Name = "label221";
            this.label221.TabIndex = 3;
            this.label221.Text = "˅";
            this.label221.Click += new System.EventHandler(this.label221_Click);
            // 
            // field2
            // 
            this.field2.Controls.Add(this.label101);
            this.field2.Controls.Add(this.pictureBox33);
            this.field2.Controls.Add(this.label98);
            this.field2.Controls.Add(this.label222);
            this.field2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.field2.Location = new System.Drawing.Point(50, 150);
            this.field2.Name = "field2";
            this.field2.Size = new System.Drawing.Size(600, 32);
            this.field2.TabIndex = 3;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label101.Location = new System.Drawing.Point(10, 8);
            this.label101.Name = "label101";
            this.label101.TabIndex = 0;
            this.label101.Text = "PRESSURE RELIEF VALVE";
            // 
            // pictureBox33
            // 
            this.pictureBox33.Image = global::Commissioning_Tool.Properties.Resources.Incomplete;
            this.pictureBox33.Location = new System.Drawing.Point(330, 6);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(20, 20);
            this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox33.TabIndex = 1;
            this.pictureBox33.TabStop = false;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(356, 8);
            this.label98.Name = "label98";
            this.label98.TabIndex = 2;
            this.label98.Text = "INCOMPLETE";
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label222.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label222.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label222.Location = new System.Drawing.Point(560, 4);
            this.label222.Name = "label222";
            this.label222.TabIndex = 3;
            this.label222.Text = "˅";
            this.label222.Click += new System.EventHandler(this.label222_Click);
            // 
            // field3
            // 
            this.field3.Controls.Add(this.label95);
            this.field3.Controls.Add(this.pictureBox31);
            this.field3.Controls.Add(this.label92);
            this.field3.Controls.Add(this.label223);
            this.field3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.field3.Location = new System.Drawing.Point(50, 200);
            this.field3.Name = "field3";
            this.field3.Size = new System.Drawing.Size(600, 32);
            this.field3.TabIndex = 4;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label95.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label95.Location = new System.Drawing.Point(10, 8);
            this.label95.Name = "label95";
            this.label95.TabIndex = 0;
            this.label95.Text = "MACHINE CONTROL INTERFACE";
            // 
            // pictureBox31
            // 
            this.pictureBox31.Image = global::Commissioning_Tool.Properties.Resources.Incomplete;
            this.pictureBox31.Location = new System.Drawing.Point(330, 6);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(20, 20);
            this.pictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox31.TabIndex = 1;
            this.pictureBox31.TabStop = false;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(356, 8);
            this.label92.Name = "label92";
            this.label92.TabIndex = 2;
            this.label92.Text = "INCOMPLETE";
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label223.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label223.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label223.Location = new System.Drawing.Point(560, 4);
            this.label223.Name = "label223";
            this.label223.TabIndex = 3;
            this.label223.Text = "˅";
            this.label223.Click += new System.EventHandler(this.label223_Click);
            // 
            // field4
            // 
            this.field4.Controls.Add(this.label89);
            this.field4.Controls.Add(this.pictureBox24);
            this.field4.Controls.Add(this.label88);
            this.field4.Controls.Add(this.label225);
            this.field4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.field4.Location = new System.Drawing.Point(50, 250);
            this.field4.Name = "field4";
            this.field4.Size = new System.Drawing.Size(600, 32);
            this.field4.TabIndex = 5;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label89.Location = new System.Drawing.Point(10, 8);
            this.label89.Name = "label89";
            this.label89.TabIndex = 0;
            this.label89.Text = "FIELDBUS TEST";
            // 
            // pictureBox24
            // 
            this.pictureBox24.Image = global::Commissioning_Tool.Properties.Resources.Incomplete;
            this.pictureBox24.Location = new System.Drawing.Point(330, 6);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(20, 20);
            this.pictureBox24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox24.TabIndex = 1;
            this.pictureBox24.TabStop = false;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(356, 8);
            this.label88.Name = "label88";
            this.label88.TabIndex = 2;
            this.label88.Text = "INCOMPLETE";
            // 
            // label225
            // 
            this.label225.AutoSize = true;
            this.label225.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label225.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label225.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label225.Location = new System.Drawing.Point(560, 4);
            this.label225.Name = "label225";
            this.label225.TabIndex = 3;
            this.label225.Text = "˅";
            this.label225.Click += new System.EventHandler(this.label225_Click);
            // 
            // field5
            // 
            this.field5.Controls.Add(this.label177);
            this.field5.Controls.Add(this.pictureBox36);
            this.field5.Controls.Add(this.label162);
            this.field5.Controls.Add(this.label227);
            this.field5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.field5.Location = new System.Drawing.Point(50, 300);
            this.field5.Name = "field5";
            this.field5.Size = new System.Drawing.Size(600, 32);
            this.field5.TabIndex = 6;
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label177.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label177.Location = new System.Drawing.Point(10, 8);
            this.label177.Name = "label177";
            this.label177.TabIndex = 0;
            this.label177.Text = "FUNCTIONS";
            // 
            // pictureBox36
            // 
            this.pictureBox36.Image = global::Commissioning_Tool.Properties.Resources.Incomplete;
            this.pictureBox36.Location = new System.Drawing.Point(330, 6);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(20, 20);
            this.pictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox36.TabIndex = 1;
            this.pictureBox36.TabStop = false;
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point(356, 8);
            this.label162.Name = "label162";
            this.label162.TabIndex = 2;
            this.label162.Text = "INCOMPLETE";
            // 
            // label227
            // 
            this.label227.AutoSize = true;
            this.label227.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label227.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label227.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label227.Location = new System.Drawing.Point(560, 4);
            this.label227.Name = "label227";
            this.label227.TabIndex = 3;
            this.label227.Text = "˅";
            this.label227.Click += new System.EventHandler(this.label227_Click);
            // 
            // field6
            // 
            this.field6.Controls.Add(this.label220);
            this.field6.Controls.Add(this.pictureBox39);
            this.field6.Controls.Add(this.label211);
            this.field6.Controls.Add(this.label228);
            this.field6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.field6.Location = new System.Drawing.Point(50, 350);
            this.field6.Name = "field6";
            this.field6.Size = new System.Drawing.Size(600, 32);
            this.field6.TabIndex = 7;
            // 
            // label220
            // 
            this.label220.AutoSize = true;
            this.label220.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label220.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label220.Location = new System.Drawing.Point(10, 8);
            this.label220.Name = "label220";
            this.label220.TabIndex = 0;
            this.label220.Text = "OIL PARAMETERS";
            // 
            // pictureBox39
            // 
            this.pictureBox39.Image = global::Commissioning_Tool.Properties.Resources.Incomplete;
            this.pictureBox39.Location = new System.Drawing.Point(330, 6);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(20, 20);
            this.pictureBox39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox39.TabIndex = 1;
            this.pictureBox39.TabStop = false;
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(356, 8);
            this.label211.Name = "label211";
            this.label211.TabIndex = 2;
            this.label211.Text = "INCOMPLETE";
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label228.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label228.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label228.Location = new System.Drawing.Point(560, 4);
            this.label228.Name = "label228";
            this.label228.TabIndex = 3;
            this.label228.Text = "˅";
            this.label228.Click += new System.EventHandler(this.label228_Click);
            // 
            // btn_PDF
            // 
            this.btn_PDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(0)))), ((int)(((byte)(36)))));
            this.btn_PDF.ForeColor = System.Drawing.Color.White;
            this.btn_PDF.Location = new System.Drawing.Point(680, 100);
            this.btn_PDF.Name = "btn_PDF";
            this.btn_PDF.Size = new System.Drawing.Size(180, 34);
            this.btn_PDF.TabIndex = 8;
            this.btn_PDF.Text = "Create PDF";
            this.btn_PDF.UseVisualStyleBackColor = false;
            this.btn_PDF.Click += new System.EventHandler(this.button22_Click);
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(680, 145);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(180, 34);
            this.button17.TabIndex = 9;
            this.button17.Text = "Save parameters";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(30, 440);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(110, 30);
            this.button16.TabIndex = 10;
            this.button16.Text = "Back";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(770, 440);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(110, 30);
            this.button15.TabIndex = 11;
            this.button15.Text = "Dashboard";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // P35
            // 
            this.P35.Controls.Add(this.label90);
            this.P35.Controls.Add(this.panel81);
            this.P35.Controls.Add(this.panel80);
            this.P35.Controls.Add(this.panel89);
            this.P35.Controls.Add(this.panel90);
            this.P35.Controls.Add(this.panel91);
            this.P35.Controls.Add(this.panel82);
            this.P35.Controls.Add(this.panel83);
            this.P35.Controls.Add(this.panel85);
            this.P35.Controls.Add(this.panel84);
            this.P35.Controls.Add(this.button65);
            this.P35.Location = new System.Drawing.Point(0, 146);
            this.P35.Name = "P35";
            this.P35.Size = new System.Drawing.Size(1184, 490);
            this.P35.TabIndex = 73;
            this.P35.Visible = false;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label90.Location = new System.Drawing.Point(30, 20);
            this.label90.Name = "label90";
            this.label90.TabIndex = 0;
            this.label90.Text = "Dashboard";
            // 
            // panel81
            // 
            this.panel81.Controls.Add(this.label183);
            this.panel81.Controls.Add(this.txtOxygenContent);
            this.panel81.Controls.Add(this.label184);
            this.panel81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel81.Location = new System.Drawing.Point(30, 70);
            this.panel81.Name = "panel81";
            this.panel81.Size = new System.Drawing.Size(270, 36);
            this.panel81.TabIndex = 1;
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label183.Location = new System.Drawing.Point(8, 10);
            this.label183.Name = "label183";
            this.label183.TabIndex = 0;
            this.label183.Text = "Oxygen content";
            // 
            // txtOxygenContent
            // 
            this.txtOxygenContent.Location = new System.Drawing.Point(165, 7);
            this.txtOxygenContent.Name = "txtOxygenContent";
            this.txtOxygenContent.ReadOnly = true;
            this.txtOxygenContent.Size = new System.Drawing.Size(80, 20);
            this.txtOxygenContent.TabIndex = 1;
            this.txtOxygenContent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(248, 10);
            this.label184.Name = "label184";
            this.label184.TabIndex = 2;
            this.label184.Text = "";
            // 
            // panel80
            // 
            this.panel80.Controls.Add(this.label181);
            this.panel80.Controls.Add(this.txtWaterContent);
            this.panel80.Controls.Add(this.label182);
            this.panel80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel80.Location = new System.Drawing.Point(30, 115);
            this.panel80.Name = "panel80";
            this.panel80.Size = new System.Drawing.Size(270, 36);
            this.panel80.TabIndex = 2;
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label181.Location = new System.Drawing.Point(8, 10);
            this.label181.Name = "label181";
            this.label181.TabIndex = 0;
            this.label181.Text = "Water content";
            // 
            // txtWaterContent
            // 
            this.txtWaterContent.Location = new System.Drawing.Point(165, 7);
            this.txtWaterContent.Name = "txtWaterContent";
            this.txtWaterContent.ReadOnly = true;
            this.txtWaterContent.Size = new System.Drawing.Size(80, 20);
            this.txtWaterContent.TabIndex = 1;
            this.txtWaterContent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(248, 10);
            this.label182.Name = "label182";
            this.label182.TabIndex = 2;
            this.label182.Text = "";
            // 
            // panel89
            // 
            this.panel89.Controls.Add(this.label192);
            this.panel89.Controls.Add(this.txtFilterPollution);
            this.panel89.Controls.Add(this.label193);
            this.panel89.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel89.Location = new System.Drawing.Point(30, 160);
            this.panel89.Name = "panel89";
            this.panel89.Size = new System.Drawing.Size(270, 36);
            this.panel89.TabIndex = 3;
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label192.Location = new System.Drawing.Point(8, 10);
            this.label192.Name = "label192";
            this.label192.TabIndex = 0;
            this.label192.Text = "Filter pollution";
            // 
            // txtFilterPollution
            // 
            this.txtFilterPollution.Location = new System.Drawing.Point(165, 7);
            this.txtFilterPollution.Name = "txtFilterPollution";
            this.txtFilterPollution.ReadOnly = true;
            this.txtFilterPollution.Size = new System.Drawing.Size(80, 20);
            this.txtFilterPollution.TabIndex = 1;
            this.txtFilterPollution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(248, 10);
            this.label193.Name = "label193";
            this.label193.TabIndex = 2;
            this.label193.Text = "bar";
            // 
            // panel90
            // 
            this.panel90.Controls.Add(this.label194);
            this.panel90.Controls.Add(this.txtLeakage);
            this.panel90.Controls.Add(this.label195);
            this.panel90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel90.Location = new System.Drawing.Point(30, 205);
            this.panel90.Name = "panel90";
            this.panel90.Size = new System.Drawing.Size(270, 36);
            this.panel90.TabIndex = 4;
            // 
            // label194
            // 
            this.label194.AutoSize = true;
            this.label194.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label194.Location = new System.Drawing.Point(8, 10);
            this.label194.Name = "label194";
            this.label194.TabIndex = 0;
            this.label194.Text = "Leakage";
            // 
            // txtLeakage
            // 
            this.txtLeakage.Location = new System.Drawing.Point(165, 7);
            this.txtLeakage.Name = "txtLeakage";
            this.txtLeakage.ReadOnly = true;
            this.txtLeakage.Size = new System.Drawing.Size(80, 20);
            this.txtLeakage.TabIndex = 1;
            this.txtLeakage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label195
            // 
            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(248, 10);
            this.label195.Name = "label195";
            this.label195.TabIndex = 2;
            this.label195.Text = "";
            // 
            // panel91
            // 
            this.panel91.Controls.Add(this.label196);
            this.panel91.Controls.Add(this.txtLeakageTemperature);
            this.panel91.Controls.Add(this.label197);
            this.panel91.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel91.Location = new System.Drawing.Point(30, 250);
            this.panel91.Name = "panel91";
            this.panel91.Size = new System.Drawing.Size(270, 36);
            this.panel91.TabIndex = 5;
            // 
            // label196
            // 
            this.label196.AutoSize = true;
            this.label196.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label196.Location = new System.Drawing.Point(8, 10);
            this.label196.Name = "label196";
            this.label196.TabIndex = 0;
            this.label196.Text = "Leakage temperature";
            // 
            // txtLeakageTemperature
            // 
            this.txtLeakageTemperature.Location = new System.Drawing.Point(165, 7);
            this.txtLeakageTemperature.Name = "txtLeakageTemperature";
            this.txtLeakageTemperature.ReadOnly = true;
            this.txtLeakageTemperature.Size = new System.Drawing.Size(80, 20);
            this.txtLeakageTemperature.TabIndex = 1;
            this.txtLeakageTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label197
            // 
            this.label197.AutoSize = true;
            this.label197.Location = new System.Drawing.Point(248, 10);
            this.label197.Name = "label197";
            this.label197.TabIndex = 2;
            this.label197.Text = "°C";
            // 
            // panel82
            // 
            this.panel82.Controls.Add(this.label185);
            this.panel82.Controls.Add(this.txtControllerTemp);
            this.panel82.Controls.Add(this.label186);
            this.panel82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel82.Location = new System.Drawing.Point(320, 70);
            this.panel82.Name = "panel82";
            this.panel82.Size = new System.Drawing.Size(270, 36);
            this.panel82.TabIndex = 6;
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label185.Location = new System.Drawing.Point(8, 10);
            this.label185.Name = "label185";
            this.label185.TabIndex = 0;
            this.label185.Text = "Controller temperature";
            // 
            // txtControllerTemp
            // 
            this.txtControllerTemp.Location = new System.Drawing.Point(165, 7);
            this.txtControllerTemp.Name = "txtControllerTemp";
            this.txtControllerTemp.ReadOnly = true;
            this.txtControllerTemp.Size = new System.Drawing.Size(80, 20);
            this.txtControllerTemp.TabIndex = 1;
            this.txtControllerTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(248, 10);
            this.label186.Name = "label186";
            this.label186.TabIndex = 2;
            this.label186.Text = "°C";
            // 
            // panel83
            // 
            this.panel83.Controls.Add(this.label187);
            this.panel83.Controls.Add(this.txtMotorTemp);
            this.panel83.Controls.Add(this.label188);
            this.panel83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel83.Location = new System.Drawing.Point(320, 115);
            this.panel83.Name = "panel83";
            this.panel83.Size = new System.Drawing.Size(270, 36);
            this.panel83.TabIndex = 7;
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label187.Location = new System.Drawing.Point(8, 10);
            this.label187.Name = "label187";
            this.label187.TabIndex = 0;
            this.label187.Text = "Motor temperature";
            // 
            // txtMotorTemp
            // 
            this.txtMotorTemp.Location = new System.Drawing.Point(165, 7);
            this.txtMotorTemp.Name = "txtMotorTemp";
            this.txtMotorTemp.ReadOnly = true;
            this.txtMotorTemp.Size = new System.Drawing.Size(80, 20);
            this.txtMotorTemp.TabIndex = 1;
            this.txtMotorTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(248, 10);
            this.label188.Name = "label188";
            this.label188.TabIndex = 2;
            this.label188.Text = "°C";
            // 
            // panel85
            // 
            this.panel85.Controls.Add(this.label224);
            this.panel85.Controls.Add(this.txtLiquidDetec);
            this.panel85.Controls.Add(this.label226);
            this.panel85.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel85.Location = new System.Drawing.Point(320, 160);
            this.panel85.Name = "panel85";
            this.panel85.Size = new System.Drawing.Size(270, 36);
            this.panel85.TabIndex = 8;
            // 
            // label224
            // 
            this.label224.AutoSize = true;
            this.label224.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label224.Location = new System.Drawing.Point(8, 10);
            this.label224.Name = "label224";
            this.label224.TabIndex = 0;
            this.label224.Text = "Liquid detection";
            // 
            // txtLiquidDetec
            // 
            this.txtLiquidDetec.Location = new System.Drawing.Point(165, 7);
            this.txtLiquidDetec.Name = "txtLiquidDetec";
            this.txtLiquidDetec.ReadOnly = true;
            this.txtLiquidDetec.Size = new System.Drawing.Size(80, 20);
            this.txtLiquidDetec.TabIndex = 1;
            this.txtLiquidDetec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label226
            // 
            this.label226.AutoSize = true;
            this.label226.Location = new System.Drawing.Point(248, 10);
            this.label226.Name = "label226";
            this.label226.TabIndex = 2;
            this.label226.Text = "";
            // 
            // panel84
            // 
            this.panel84.Controls.Add(this.label191);
            this.panel84.Controls.Add(this.label189);
            this.panel84.Controls.Add(this.txtParticleContentS);
            this.panel84.Controls.Add(this.label199);
            this.panel84.Controls.Add(this.txtParticleContentM);
            this.panel84.Controls.Add(this.label201);
            this.panel84.Controls.Add(this.txtParticleContentL);
            this.panel84.Controls.Add(this.label203);
            this.panel84.Controls.Add(this.txtParticleContentXL);
            this.panel84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.panel84.Location = new System.Drawing.Point(610, 70);
            this.panel84.Name = "panel84";
            this.panel84.Size = new System.Drawing.Size(270, 150);
            this.panel84.TabIndex = 9;
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label191.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(43)))), ((int)(((byte)(73)))));
            this.label191.Location = new System.Drawing.Point(8, 8);
            this.label191.Name = "label191";
            this.label191.TabIndex = 0;
            this.label191.Text = "Particle content";
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label189.Location = new System.Drawing.Point(8, 36);
            this.label189.Name = "label189";
            this.label189.TabIndex = 1;
            this.label189.Text = "S";
            // 
            // txtParticleContentS
            // 
            this.txtParticleContentS.Location = new System.Drawing.Point(165, 33);
            this.txtParticleContentS.Name = "txtParticleContentS";
            this.txtParticleContentS.ReadOnly = true;
            this.txtParticleContentS.Size = new System.Drawing.Size(80, 20);
            this.txtParticleContentS.TabIndex = 2;
            this.txtParticleContentS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label199
            // 
            this.label199.AutoSize = true;
            this.label199.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label199.Location = new System.Drawing.Point(8, 64);
            this.label199.Name = "label199";
            this.label199.TabIndex = 3;
            this.label199.Text = "M";
            // 
            // txtParticleContentM
            // 
            this.txtParticleContentM.Location = new System.Drawing.Point(165, 61);
            this.txtParticleContentM.Name = "txtParticleContentM";
            this.txtParticleContentM.ReadOnly = true;
            this.txtParticleContentM.Size = new System.Drawing.Size(80, 20);
            this.txtParticleContentM.TabIndex = 4;
            this.txtParticleContentM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label201.Location = new System.Drawing.Point(8, 92);
            this.label201.Name = "label201";
            this.label201.TabIndex = 5;
            this.label201.Text = "L";
            // 
            // txtParticleContentL
            // 
            this.txtParticleContentL.Location = new System.Drawing.Point(165, 89);
            this.txtParticleContentL.Name = "txtParticleContentL";
            this.txtParticleContentL.ReadOnly = true;
            this.txtParticleContentL.Size = new System.Drawing.Size(80, 20);
            this.txtParticleContentL.TabIndex = 6;
            this.txtParticleContentL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(124)))), ((int)(((byte)(145)))));
            this.label203.Location = new System.Drawing.Point(8, 120);
            this.label203.Name = "label203";
            this.label203.TabIndex = 7;
            this.label203.Text = "XL";
            // 
            // txtParticleContentXL
            // 
            this.txtParticleContentXL.Location = new System.Drawing.Point(165, 117);
            this.txtParticleContentXL.Name = "txtParticleContentXL";
            this.txtParticleContentXL.ReadOnly = true;
            this.txtParticleContentXL.Size = new System.Drawing.Size(80, 20);
            this.txtParticleContentXL.TabIndex = 8;
            this.txtParticleContentXL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button65
            // 
            this.button65.Location = new System.Drawing.Point(30, 440);
            this.button65.Name = "button65";
            this.button65.Size = new System.Drawing.Size(110, 30);
            this.button65.TabIndex = 10;
            this.button65.Text = "Back";
            this.button65.UseVisualStyleBackColor = true;
            this.button65.Click += new System.EventHandler(this.button65_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer_copy
            // 
            this.timer_copy.Interval = 500;
            this.timer_copy.Tick += new System.EventHandler(this.timer_copy_Tick);
            // 
            // timer_functions
            // 
            this.timer_functions.Interval = 500;
            this.timer_functions.Tick += new System.EventHandler(this.timer_functions_Tick);
            // 
            // timer_Status
            // 
            this.timer_Status.Interval = 500;
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer_30s
            // 
            this.timer_30s.Interval = 1000;
            this.timer_30s.Tick += new System.EventHandler(this.timer_30s_Tick);
            // 
            // InstallationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1184, 641);
            this.Controls.Add(this.Panel_Check);
            this.Controls.Add(this.Panel_Data);
            this.Controls.Add(this.txtP1401);
            this.Controls.Add(this.txtP0120);
            this.Controls.Add(this.txtP4085);
            this.Controls.Add(this.txtP1460);
            this.Controls.Add(this.tBox_Reset);
            this.Controls.Add(this.tBox_Reboot);
            this.Controls.Add(this.tBox_P1370);
            this.Controls.Add(this.tBox_Parametriermodus);
            this.Controls.Add(this.tBox_FKM);
            this.Controls.Add(this.tBox_P4084);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.txtErrorNr);
            this.Controls.Add(this.txt_P1273);
            this.Controls.Add(this.txt_S0813);
            this.Controls.Add(this.txtNominalPressure);
            this.Controls.Add(this.txtMaxFlow);
            this.Controls.Add(this.txtActualFlowRate);
            this.Controls.Add(this.txtrpm);
            this.Controls.Add(this.txtSpeedLimitation);
            this.Controls.Add(this.txtSpeedLimitation2);
            this.Controls.Add(this.label313);
            this.Controls.Add(this.label317);
            this.Controls.Add(this.label318);
            this.Controls.Add(this.label319);
            this.Controls.Add(this.PB_Logo);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label208);
            this.Controls.Add(this.lbl_Preparation);
            this.Controls.Add(this.lbl_PuttingUp);
            this.Controls.Add(this.lbl_Cooling);
            this.Controls.Add(this.lbl_Hydraulic);
            this.Controls.Add(this.lbl_Electronic);
            this.Controls.Add(this.lbl_commis);
            this.Controls.Add(this.lbl_Dashboard);
            this.Controls.Add(this.panel_Regl);
            this.Controls.Add(this.panel_Regr);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P8);
            this.Controls.Add(this.P9);
            this.Controls.Add(this.P10);
            this.Controls.Add(this.P11);
            this.Controls.Add(this.P12);
            this.Controls.Add(this.P13);
            this.Controls.Add(this.P14);
            this.Controls.Add(this.P15);
            this.Controls.Add(this.P16);
            this.Controls.Add(this.P17);
            this.Controls.Add(this.P18);
            this.Controls.Add(this.P19);
            this.Controls.Add(this.P20);
            this.Controls.Add(this.P21);
            this.Controls.Add(this.P22);
            this.Controls.Add(this.P23);
            this.Controls.Add(this.P24);
            this.Controls.Add(this.P25);
            this.Controls.Add(this.P26);
            this.Controls.Add(this.P27);
            this.Controls.Add(this.P28);
            this.Controls.Add(this.P29);
            this.Controls.Add(this.P30);
            this.Controls.Add(this.P31DIDO);
            this.Controls.Add(this.P31);
            this.Controls.Add(this.P32);
            this.Controls.Add(this.P33);
            this.Controls.Add(this.P34);
            this.Controls.Add(this.P35);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "InstallationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commissioning Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InstallationForm_FormClosing);
            this.Load += new System.EventHandler(this.InstallationForm_Load);
            this.Panel_Check.ResumeLayout(false);
            this.Panel_Check.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            this.Panel_Data.ResumeLayout(false);
            this.Panel_Data.PerformLayout();
            this.Panel_Status.ResumeLayout(false);
            this.panel60.ResumeLayout(false);
            this.panel60.PerformLayout();
            this.panel71.ResumeLayout(false);
            this.panel71.PerformLayout();
            this.panel74.ResumeLayout(false);
            this.panel74.PerformLayout();
            this.panel75.ResumeLayout(false);
            this.panel75.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).EndInit();
            this.panel_Regl.ResumeLayout(false);
            this.panel_Regr.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Zoom_Putting)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Cooling_Zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_Cooling_Ex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Zoom_Oil)).EndInit();
            this.panel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox65)).EndInit();
            this.P6.ResumeLayout(false);
            this.P6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox67)).EndInit();
            this.panel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox66)).EndInit();
            this.P7.ResumeLayout(false);
            this.P7.PerformLayout();
            this.P8.ResumeLayout(false);
            this.P8.PerformLayout();
            this.P9.ResumeLayout(false);
            this.P9.PerformLayout();
            this.P10.ResumeLayout(false);
            this.P10.PerformLayout();
            this.P11.ResumeLayout(false);
            this.P11.PerformLayout();
            this.P12.ResumeLayout(false);
            this.P12.PerformLayout();
            this.P13.ResumeLayout(false);
            this.P13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).EndInit();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox68)).EndInit();
            this.P14.ResumeLayout(false);
            this.P14.PerformLayout();
            this.P15.ResumeLayout(false);
            this.P15.PerformLayout();
            this.P16.ResumeLayout(false);
            this.P16.PerformLayout();
            this.P17.ResumeLayout(false);
            this.P17.PerformLayout();
            this.P18.ResumeLayout(false);
            this.P18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).EndInit();
            this.P19.ResumeLayout(false);
            this.P19.PerformLayout();
            this.P20.ResumeLayout(false);
            this.P20.PerformLayout();
            this.P21.ResumeLayout(false);
            this.P21.PerformLayout();
            this.P22.ResumeLayout(false);
            this.P22.PerformLayout();
            this.P23.ResumeLayout(false);
            this.P23.PerformLayout();
            this.P24.ResumeLayout(false);
            this.P24.PerformLayout();
            this.P25.ResumeLayout(false);
            this.P25.PerformLayout();
            this.P26.ResumeLayout(false);
            this.P26.PerformLayout();
            this.P27.ResumeLayout(false);
            this.P27.PerformLayout();
            this.P28.ResumeLayout(false);
            this.P28.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_PressureValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panel_Settings.ResumeLayout(false);
            this.panel_Settings.PerformLayout();
            this.panel_Information.ResumeLayout(false);
            this.panel_Information.PerformLayout();
            this.P29.ResumeLayout(false);
            this.P29.PerformLayout();
            this.Panel_SERCOS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_SERCOS)).EndInit();
            this.Panel_ProfiNet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_ProfiNet)).EndInit();
            this.Panel_EtherNet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_EtherNet)).EndInit();
            this.Panel_EtherCat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pbox_EtherCat)).EndInit();
            this.P30.ResumeLayout(false);
            this.P30.PerformLayout();
            this.P31DIDO.ResumeLayout(false);
            this.P31DIDO.PerformLayout();
            this.P31.ResumeLayout(false);
            this.P31.PerformLayout();
            this.panel189.ResumeLayout(false);
            this.panel198.ResumeLayout(false);
            this.panel184.ResumeLayout(false);
            this.panel184.PerformLayout();
            this.panel185.ResumeLayout(false);
            this.panel186.ResumeLayout(false);
            this.panel187.ResumeLayout(false);
            this.panel188.ResumeLayout(false);
            this.panel191.ResumeLayout(false);
            this.panel192.ResumeLayout(false);
            this.panel193.ResumeLayout(false);
            this.panel194.ResumeLayout(false);
            this.panel190.ResumeLayout(false);
            this.P32.ResumeLayout(false);
            this.P32.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_OilCool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Oilfilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Returnfilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Degas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Toggle_Dewater)).EndInit();
            this.P33.ResumeLayout(false);
            this.P33.PerformLayout();
            this.P34.ResumeLayout(false);
            this.P34.PerformLayout();
            this.field1.ResumeLayout(false);
            this.field1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            this.field2.ResumeLayout(false);
            this.field2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            this.field3.ResumeLayout(false);
            this.field3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            this.field4.ResumeLayout(false);
            this.field4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            this.field5.ResumeLayout(false);
            this.field5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            this.field6.ResumeLayout(false);
            this.field6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            this.P35.ResumeLayout(false);
            this.P35.PerformLayout();
            this.panel81.ResumeLayout(false);
            this.panel81.PerformLayout();
            this.panel80.ResumeLayout(false);
            this.panel80.PerformLayout();
            this.panel89.ResumeLayout(false);
            this.panel89.PerformLayout();
            this.panel90.ResumeLayout(false);
            this.panel90.PerformLayout();
            this.panel91.ResumeLayout(false);
            this.panel91.PerformLayout();
            this.panel82.ResumeLayout(false);
            this.panel82.PerformLayout();
            this.panel83.ResumeLayout(false);
            this.panel83.PerformLayout();
            this.panel85.ResumeLayout(false);
            this.panel85.PerformLayout();
            this.panel84.ResumeLayout(false);
            this.panel84.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

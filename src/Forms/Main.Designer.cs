using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Helpers;
using ToolSet.ColorPicker.Renderers;

namespace ToolSet.ColorPicker.Forms
{
    public partial class Main : Form
    {
        private IContainer components;
        private MenuStrip msMenu;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem hungarianToolStripMenuItem;
        private ToolStripMenuItem nyelvToolStripMenuItem;
        private PictureBox pbMatrix;
        private PictureBox pbVertical;
        private RadioButton HueOption;
        private RadioButton SaturationOption;
        private RadioButton ValueOption;
        private RadioButton RedOption;
        private RadioButton GreenOption;
        private RadioButton BlueOption;
        private TextBox HsvHueInput;
        private TextBox HsvSatInput;
        private TextBox HsvValInput;
        private TextBox RgbRedInput;
        private TextBox RgbGreInput;
        private TextBox RgbBluInput;
        private Label ColorSampleLabel;
        private PictureBox pbArrowLeft;
        private PictureBox pbArrowRight;
        private Label lblHint;
        private PictureBox pbSampler;
        private TextBox HexInput;
        private TextBox DecRedInput;
        private TextBox DecGreInput;
        private TextBox DecBluInput;
        private TextBox IntLittleInput;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ToolStripMenuItem tsmSettings;
        private ToolStripMenuItem tsmSetAlwaysOnTop;
        private Timer SamplingTimer;
        private Label lblBorder;
        private ToolStripMenuItem tsmSetBorderColor;
        private Label BottomSeparator;
        private ToolStripMenuItem tsmCopy;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmSetBorderWhite;
        private ToolStripMenuItem tsmSetBorderBlack;
        private ToolStripMenuItem tsmHistory;
        private ToolStripMenuItem tsmEnableSampling;
        private TextBox HslSatInput;
        private TextBox HslLitInput;
        private TextBox HslHueInput;
        private Label label7;
        private Label label8;
        private Label label9;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem viewHsvToolStripMenuItem;
        private ToolStripMenuItem viewHslToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem viewHexToolStripMenuItem;
        private ToolStripMenuItem viewIntLittleToolStripMenuItem;
        private Panel HexPanel;
        private Panel IntLittlePanel;
        private Panel HslPanel;
        private Panel HsvPanel;
        private ToolStripMenuItem tsmSampleSize;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.msMenu = new MenuStrip();
            this.tsmSettings = new ToolStripMenuItem();
            this.tsmSetAlwaysOnTop = new ToolStripMenuItem();
            this.tsmEnableSampling = new ToolStripMenuItem();
            this.tsmSampleSize = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.tsmSetBorderColor = new ToolStripMenuItem();
            this.tsmSetBorderWhite = new ToolStripMenuItem();
            this.tsmSetBorderBlack = new ToolStripMenuItem();
            this.tsmHistory = new ToolStripMenuItem();
            this.tsmCopy = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.viewHslToolStripMenuItem = new ToolStripMenuItem();
            this.viewHsvToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.viewHexToolStripMenuItem = new ToolStripMenuItem();
            this.viewIntLittleToolStripMenuItem = new ToolStripMenuItem();
            this.HueOption = new RadioButton();
            this.SaturationOption = new RadioButton();
            this.ValueOption = new RadioButton();
            this.RedOption = new RadioButton();
            this.GreenOption = new RadioButton();
            this.BlueOption = new RadioButton();
            this.HsvHueInput = new TextBox();
            this.HsvSatInput = new TextBox();
            this.HsvValInput = new TextBox();
            this.RgbRedInput = new TextBox();
            this.RgbGreInput = new TextBox();
            this.RgbBluInput = new TextBox();
            this.ColorSampleLabel = new Label();
            this.lblHint = new Label();
            this.pbSampler = new PictureBox();
            this.pbArrowRight = new PictureBox();
            this.pbArrowLeft = new PictureBox();
            this.pbVertical = new PictureBox();
            this.pbMatrix = new PictureBox();
            this.HexInput = new TextBox();
            this.DecRedInput = new TextBox();
            this.DecGreInput = new TextBox();
            this.DecBluInput = new TextBox();
            this.IntLittleInput = new TextBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.SamplingTimer = new Timer(this.components);
            this.lblBorder = new Label();
            this.BottomSeparator = new Label();
            this.HslSatInput = new TextBox();
            this.HslLitInput = new TextBox();
            this.HslHueInput = new TextBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.HexPanel = new Panel();
            this.IntLittlePanel = new Panel();
            this.HslPanel = new Panel();
            this.HsvPanel = new Panel();
            this.msMenu.SuspendLayout();
            ((ISupportInitialize)(this.pbSampler)).BeginInit();
            ((ISupportInitialize)(this.pbArrowRight)).BeginInit();
            ((ISupportInitialize)(this.pbArrowLeft)).BeginInit();
            ((ISupportInitialize)(this.pbVertical)).BeginInit();
            ((ISupportInitialize)(this.pbMatrix)).BeginInit();
            this.HexPanel.SuspendLayout();
            this.IntLittlePanel.SuspendLayout();
            this.HslPanel.SuspendLayout();
            this.HsvPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMenu
            // 
            this.msMenu.BackColor = SystemColors.Window;
            this.msMenu.ImageScalingSize = new Size(24, 24);
            this.msMenu.Items.AddRange(new ToolStripItem[] {
            this.tsmSettings,
            this.tsmHistory,
            this.tsmCopy,
            this.viewToolStripMenuItem});
            this.msMenu.Location = new Point(0, 0);
            this.msMenu.Name = "msMenu";
            this.msMenu.Padding = new Padding(2);
            this.msMenu.Size = new Size(474, 24);
            this.msMenu.Stretch = false;
            this.msMenu.TabIndex = 0;
            // 
            // tsmSettings
            // 
            this.tsmSettings.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmSetAlwaysOnTop,
            this.tsmEnableSampling,
            this.tsmSampleSize,
            this.toolStripMenuItem1,
            this.tsmSetBorderColor,
            this.tsmSetBorderWhite,
            this.tsmSetBorderBlack});
            this.tsmSettings.ForeColor = SystemColors.ControlText;
            this.tsmSettings.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmSettings.Name = "tsmSettings";
            this.tsmSettings.Size = new Size(61, 20);
            this.tsmSettings.Text = "Settings";
            // 
            // tsmSetAlwaysOnTop
            // 
            this.tsmSetAlwaysOnTop.Checked = true;
            this.tsmSetAlwaysOnTop.CheckState = CheckState.Checked;
            this.tsmSetAlwaysOnTop.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmSetAlwaysOnTop.Name = "tsmSetAlwaysOnTop";
            this.tsmSetAlwaysOnTop.ShortcutKeys = ((Keys)((Keys.Control | Keys.T)));
            this.tsmSetAlwaysOnTop.Size = new Size(201, 22);
            this.tsmSetAlwaysOnTop.Text = "AlwaysOnTop";
            this.tsmSetAlwaysOnTop.Click += new EventHandler(this.tsmSetAlwaysOnTop_Click);
            // 
            // tsmEnableSampling
            // 
            this.tsmEnableSampling.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmEnableSampling.Name = "tsmEnableSampling";
            this.tsmEnableSampling.ShortcutKeys = ((Keys)((Keys.Control | Keys.S)));
            this.tsmEnableSampling.Size = new Size(201, 22);
            this.tsmEnableSampling.Text = "EnableSampling";
            this.tsmEnableSampling.Click += new EventHandler(this.tsmEnableSampling_Click);
            // 
            // tsmSampleSize
            // 
            this.tsmSampleSize.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmSampleSize.Name = "tsmSampleSize";
            this.tsmSampleSize.Size = new Size(201, 22);
            this.tsmSampleSize.Text = "SampleSize";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(198, 6);
            // 
            // tsmSetBorderColor
            // 
            this.tsmSetBorderColor.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmSetBorderColor.Name = "tsmSetBorderColor";
            this.tsmSetBorderColor.ShortcutKeys = ((Keys)((Keys.Control | Keys.Q)));
            this.tsmSetBorderColor.Size = new Size(201, 22);
            this.tsmSetBorderColor.Text = "SetBorderColor";
            this.tsmSetBorderColor.Click += new EventHandler(this.tsmSetBorderColor_Click);
            // 
            // tsmSetBorderWhite
            // 
            this.tsmSetBorderWhite.Checked = true;
            this.tsmSetBorderWhite.CheckState = CheckState.Checked;
            this.tsmSetBorderWhite.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmSetBorderWhite.Name = "tsmSetBorderWhite";
            this.tsmSetBorderWhite.ShortcutKeys = ((Keys)((Keys.Control | Keys.W)));
            this.tsmSetBorderWhite.Size = new Size(201, 22);
            this.tsmSetBorderWhite.Text = "SetBorderWhite";
            this.tsmSetBorderWhite.Click += new EventHandler(this.tsmSetBorderWhite_Click);
            // 
            // tsmSetBorderBlack
            // 
            this.tsmSetBorderBlack.ImageScaling = ToolStripItemImageScaling.None;
            this.tsmSetBorderBlack.Name = "tsmSetBorderBlack";
            this.tsmSetBorderBlack.ShortcutKeys = ((Keys)((Keys.Control | Keys.E)));
            this.tsmSetBorderBlack.Size = new Size(201, 22);
            this.tsmSetBorderBlack.Text = "SetBorderBlack";
            this.tsmSetBorderBlack.Click += new EventHandler(this.tsmSetBorderBlack_Click);
            // 
            // tsmHistory
            // 
            this.tsmHistory.Name = "tsmHistory";
            this.tsmHistory.Size = new Size(57, 20);
            this.tsmHistory.Text = "History";
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new Size(47, 20);
            this.tsmCopy.Text = "Copy";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.viewHslToolStripMenuItem,
            this.viewHsvToolStripMenuItem,
            this.toolStripMenuItem2,
            this.viewHexToolStripMenuItem,
            this.viewIntLittleToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // viewHslToolStripMenuItem
            // 
            this.viewHslToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.viewHslToolStripMenuItem.Name = "viewHslToolStripMenuItem";
            this.viewHslToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.D)));
            this.viewHslToolStripMenuItem.Size = new Size(159, 22);
            this.viewHslToolStripMenuItem.Text = "ViewHsl";
            this.viewHslToolStripMenuItem.Click += new EventHandler(this.viewHslToolStripMenuItem_Click);
            // 
            // viewHsvToolStripMenuItem
            // 
            this.viewHsvToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.viewHsvToolStripMenuItem.Name = "viewHsvToolStripMenuItem";
            this.viewHsvToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.F)));
            this.viewHsvToolStripMenuItem.Size = new Size(159, 22);
            this.viewHsvToolStripMenuItem.Text = "ViewHsv";
            this.viewHsvToolStripMenuItem.Click += new EventHandler(this.viewHsvToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(156, 6);
            // 
            // viewHexToolStripMenuItem
            // 
            this.viewHexToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.viewHexToolStripMenuItem.Name = "viewHexToolStripMenuItem";
            this.viewHexToolStripMenuItem.Size = new Size(159, 22);
            this.viewHexToolStripMenuItem.Text = "ViewHex";
            this.viewHexToolStripMenuItem.Click += new EventHandler(this.viewHexToolStripMenuItem_Click);
            // 
            // viewIntLittleToolStripMenuItem
            // 
            this.viewIntLittleToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.viewIntLittleToolStripMenuItem.Name = "viewIntLittleToolStripMenuItem";
            this.viewIntLittleToolStripMenuItem.Size = new Size(159, 22);
            this.viewIntLittleToolStripMenuItem.Text = "ViewIntLittle";
            this.viewIntLittleToolStripMenuItem.Click += new EventHandler(this.viewIntLittleToolStripMenuItem_Click);
            // 
            // HueOption
            // 
            this.HueOption.AutoSize = true;
            this.HueOption.Location = new Point(331, 135);
            this.HueOption.Name = "HueOption";
            this.HueOption.Size = new Size(33, 17);
            this.HueOption.TabIndex = 0;
            this.HueOption.Text = "H";
            this.HueOption.UseVisualStyleBackColor = true;
            // 
            // SaturationOption
            // 
            this.SaturationOption.AutoSize = true;
            this.SaturationOption.Location = new Point(331, 159);
            this.SaturationOption.Name = "SaturationOption";
            this.SaturationOption.Size = new Size(32, 17);
            this.SaturationOption.TabIndex = 1;
            this.SaturationOption.Text = "S";
            this.SaturationOption.UseVisualStyleBackColor = true;
            // 
            // ValueOption
            // 
            this.ValueOption.AutoSize = true;
            this.ValueOption.Location = new Point(331, 183);
            this.ValueOption.Name = "ValueOption";
            this.ValueOption.Size = new Size(32, 17);
            this.ValueOption.TabIndex = 2;
            this.ValueOption.Text = "V";
            this.ValueOption.UseVisualStyleBackColor = true;
            // 
            // RedOption
            // 
            this.RedOption.AutoSize = true;
            this.RedOption.Location = new Point(331, 217);
            this.RedOption.Name = "RedOption";
            this.RedOption.Size = new Size(33, 17);
            this.RedOption.TabIndex = 3;
            this.RedOption.Text = "R";
            this.RedOption.UseVisualStyleBackColor = true;
            // 
            // GreenOption
            // 
            this.GreenOption.AutoSize = true;
            this.GreenOption.Location = new Point(331, 241);
            this.GreenOption.Name = "GreenOption";
            this.GreenOption.Size = new Size(33, 17);
            this.GreenOption.TabIndex = 4;
            this.GreenOption.Text = "G";
            this.GreenOption.UseVisualStyleBackColor = true;
            // 
            // BlueOption
            // 
            this.BlueOption.AutoSize = true;
            this.BlueOption.Location = new Point(331, 265);
            this.BlueOption.Name = "BlueOption";
            this.BlueOption.Size = new Size(32, 17);
            this.BlueOption.TabIndex = 5;
            this.BlueOption.Text = "B";
            this.BlueOption.UseVisualStyleBackColor = true;
            // 
            // HsvHueInput
            // 
            this.HsvHueInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.HsvHueInput.Location = new Point(0, 0);
            this.HsvHueInput.MaxLength = 3;
            this.HsvHueInput.Name = "HsvHueInput";
            this.HsvHueInput.Size = new Size(40, 22);
            this.HsvHueInput.TabIndex = 0;
            this.HsvHueInput.Text = "360";
            this.HsvHueInput.WordWrap = false;
            // 
            // HsvSatInput
            // 
            this.HsvSatInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.HsvSatInput.Location = new Point(0, 24);
            this.HsvSatInput.MaxLength = 3;
            this.HsvSatInput.Name = "HsvSatInput";
            this.HsvSatInput.Size = new Size(40, 22);
            this.HsvSatInput.TabIndex = 1;
            this.HsvSatInput.Text = "100";
            this.HsvSatInput.WordWrap = false;
            // 
            // HsvValInput
            // 
            this.HsvValInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.HsvValInput.Location = new Point(0, 48);
            this.HsvValInput.MaxLength = 3;
            this.HsvValInput.Name = "HsvValInput";
            this.HsvValInput.Size = new Size(40, 22);
            this.HsvValInput.TabIndex = 2;
            this.HsvValInput.Text = "100";
            this.HsvValInput.WordWrap = false;
            // 
            // RgbRedInput
            // 
            this.RgbRedInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.RgbRedInput.Location = new Point(366, 216);
            this.RgbRedInput.MaxLength = 3;
            this.RgbRedInput.Name = "RgbRedInput";
            this.RgbRedInput.Size = new Size(40, 22);
            this.RgbRedInput.TabIndex = 8;
            this.RgbRedInput.Text = "255";
            this.RgbRedInput.WordWrap = false;
            // 
            // RgbGreInput
            // 
            this.RgbGreInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.RgbGreInput.Location = new Point(366, 240);
            this.RgbGreInput.MaxLength = 3;
            this.RgbGreInput.Name = "RgbGreInput";
            this.RgbGreInput.Size = new Size(40, 22);
            this.RgbGreInput.TabIndex = 9;
            this.RgbGreInput.Text = "0";
            this.RgbGreInput.WordWrap = false;
            // 
            // RgbBluInput
            // 
            this.RgbBluInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.RgbBluInput.Location = new Point(366, 264);
            this.RgbBluInput.MaxLength = 3;
            this.RgbBluInput.Name = "RgbBluInput";
            this.RgbBluInput.Size = new Size(40, 22);
            this.RgbBluInput.TabIndex = 10;
            this.RgbBluInput.Text = "0";
            this.RgbBluInput.WordWrap = false;
            // 
            // ColorSampleLabel
            // 
            this.ColorSampleLabel.Location = new Point(363, 66);
            this.ColorSampleLabel.Name = "ColorSampleLabel";
            this.ColorSampleLabel.Size = new Size(69, 33);
            this.ColorSampleLabel.TabIndex = 16;
            this.ColorSampleLabel.DoubleClick += new EventHandler(this.lblSample_DoubleClick);
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new Point(32, 359);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new Size(36, 13);
            this.lblHint.TabIndex = 20;
            this.lblHint.Text = "lblHint";
            // 
            // pbSampler
            // 
            this.pbSampler.Image = global::ToolSet.ColorPicker.Properties.Resources.eyedropper;
            this.pbSampler.Location = new Point(8, 356);
            this.pbSampler.Name = "pbSampler";
            this.pbSampler.Size = new Size(18, 18);
            this.pbSampler.TabIndex = 21;
            this.pbSampler.TabStop = false;
            // 
            // pbArrowRight
            // 
            this.pbArrowRight.Image = global::ToolSet.ColorPicker.Properties.Resources.arrow_right;
            this.pbArrowRight.Location = new Point(309, 46);
            this.pbArrowRight.Name = "pbArrowRight";
            this.pbArrowRight.Size = new Size(8, 9);
            this.pbArrowRight.TabIndex = 19;
            this.pbArrowRight.TabStop = false;
            // 
            // pbArrowLeft
            // 
            this.pbArrowLeft.Image = global::ToolSet.ColorPicker.Properties.Resources.arrow_left;
            this.pbArrowLeft.Location = new Point(275, 46);
            this.pbArrowLeft.Name = "pbArrowLeft";
            this.pbArrowLeft.Size = new Size(8, 9);
            this.pbArrowLeft.TabIndex = 18;
            this.pbArrowLeft.TabStop = false;
            // 
            // pbVertical
            // 
            this.pbVertical.BackColor = Color.Silver;
            this.pbVertical.BorderStyle = BorderStyle.Fixed3D;
            this.pbVertical.Location = new Point(284, 46);
            this.pbVertical.Name = "pbVertical";
            this.pbVertical.Size = new Size(25, 260);
            this.pbVertical.TabIndex = 2;
            this.pbVertical.TabStop = false;
            this.pbVertical.MouseDown += new MouseEventHandler(this.pbVertical_MouseDown);
            this.pbVertical.MouseMove += new MouseEventHandler(this.pbVertical_MouseMove);
            this.pbVertical.MouseUp += new MouseEventHandler(this.pbVertical_MouseUp);
            // 
            // pbMatrix
            // 
            this.pbMatrix.BackColor = Color.Silver;
            this.pbMatrix.BackgroundImageLayout = ImageLayout.None;
            this.pbMatrix.BorderStyle = BorderStyle.Fixed3D;
            this.pbMatrix.Location = new Point(12, 46);
            this.pbMatrix.Name = "pbMatrix";
            this.pbMatrix.Size = new Size(260, 260);
            this.pbMatrix.TabIndex = 1;
            this.pbMatrix.TabStop = false;
            this.pbMatrix.MouseDown += new MouseEventHandler(this.pbMatrix_MouseDown);
            this.pbMatrix.MouseMove += new MouseEventHandler(this.pbMatrix_MouseMove);
            this.pbMatrix.MouseUp += new MouseEventHandler(this.pbMatrix_MouseUp);
            // 
            // HexInput
            // 
            this.HexInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.HexInput.Location = new Point(39, 0);
            this.HexInput.MaxLength = 6;
            this.HexInput.Name = "HexInput";
            this.HexInput.Size = new Size(96, 22);
            this.HexInput.TabIndex = 0;
            this.HexInput.Text = "ff0000";
            this.HexInput.WordWrap = false;
            // 
            // DecRedInput
            // 
            this.DecRedInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.DecRedInput.Location = new Point(412, 216);
            this.DecRedInput.MaxLength = 5;
            this.DecRedInput.Name = "DecRedInput";
            this.DecRedInput.Size = new Size(50, 22);
            this.DecRedInput.TabIndex = 11;
            this.DecRedInput.Text = "0.001";
            this.DecRedInput.WordWrap = false;
            // 
            // DecGreInput
            // 
            this.DecGreInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.DecGreInput.Location = new Point(412, 240);
            this.DecGreInput.MaxLength = 5;
            this.DecGreInput.Name = "DecGreInput";
            this.DecGreInput.Size = new Size(50, 22);
            this.DecGreInput.TabIndex = 12;
            this.DecGreInput.Text = "0.001";
            this.DecGreInput.WordWrap = false;
            // 
            // DecBluInput
            // 
            this.DecBluInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.DecBluInput.Location = new Point(412, 264);
            this.DecBluInput.MaxLength = 5;
            this.DecBluInput.Name = "DecBluInput";
            this.DecBluInput.Size = new Size(50, 22);
            this.DecBluInput.TabIndex = 13;
            this.DecBluInput.Text = "0.001";
            this.DecBluInput.WordWrap = false;
            // 
            // IntLittleInput
            // 
            this.IntLittleInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.IntLittleInput.Location = new Point(39, 0);
            this.IntLittleInput.MaxLength = 8;
            this.IntLittleInput.Name = "IntLittleInput";
            this.IntLittleInput.Size = new Size(96, 22);
            this.IntLittleInput.TabIndex = 0;
            this.IntLittleInput.Text = "16777215";
            this.IntLittleInput.WordWrap = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(21, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "#";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(5, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "BGR";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(40, 3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(11, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "°";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(40, 27);
            this.label5.Name = "label5";
            this.label5.Size = new Size(15, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(40, 51);
            this.label6.Name = "label6";
            this.label6.Size = new Size(15, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "%";
            // 
            // SamplingTimer
            // 
            this.SamplingTimer.Interval = 50;
            this.SamplingTimer.Tick += new EventHandler(this.SamplingTimer_Tick);
            // 
            // lblBorder
            // 
            this.lblBorder.BackColor = Color.Black;
            this.lblBorder.BorderStyle = BorderStyle.Fixed3D;
            this.lblBorder.Location = new Point(327, 46);
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Size = new Size(135, 76);
            this.lblBorder.TabIndex = 32;
            this.lblBorder.DoubleClick += new EventHandler(this.lblBorder_DoubleClick);
            // 
            // BottomSeparator
            // 
            this.BottomSeparator.BorderStyle = BorderStyle.Fixed3D;
            this.BottomSeparator.Location = new Point(0, 353);
            this.BottomSeparator.Name = "BottomSeparator";
            this.BottomSeparator.Size = new Size(500, 2);
            this.BottomSeparator.TabIndex = 33;
            // 
            // HslSatInput
            // 
            this.HslSatInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.HslSatInput.Location = new Point(0, 24);
            this.HslSatInput.MaxLength = 3;
            this.HslSatInput.Name = "HslSatInput";
            this.HslSatInput.Size = new Size(40, 22);
            this.HslSatInput.TabIndex = 1;
            this.HslSatInput.Text = "100";
            this.HslSatInput.WordWrap = false;
            // 
            // HslLitInput
            // 
            this.HslLitInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.HslLitInput.Location = new Point(0, 48);
            this.HslLitInput.MaxLength = 3;
            this.HslLitInput.Name = "HslLitInput";
            this.HslLitInput.Size = new Size(40, 22);
            this.HslLitInput.TabIndex = 2;
            this.HslLitInput.Text = "100";
            this.HslLitInput.WordWrap = false;
            // 
            // HslHueInput
            // 
            this.HslHueInput.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.HslHueInput.Location = new Point(0, 0);
            this.HslHueInput.MaxLength = 3;
            this.HslHueInput.Name = "HslHueInput";
            this.HslHueInput.Size = new Size(40, 22);
            this.HslHueInput.TabIndex = 0;
            this.HslHueInput.Text = "360";
            this.HslHueInput.WordWrap = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(40, 51);
            this.label7.Name = "label7";
            this.label7.Size = new Size(15, 13);
            this.label7.TabIndex = 42;
            this.label7.Text = "%";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(40, 27);
            this.label8.Name = "label8";
            this.label8.Size = new Size(15, 13);
            this.label8.TabIndex = 41;
            this.label8.Text = "%";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(40, 3);
            this.label9.Name = "label9";
            this.label9.Size = new Size(11, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "°";
            // 
            // HexPanel
            // 
            this.HexPanel.Controls.Add(this.HexInput);
            this.HexPanel.Controls.Add(this.label1);
            this.HexPanel.Location = new Point(327, 292);
            this.HexPanel.Name = "HexPanel";
            this.HexPanel.Size = new Size(135, 22);
            this.HexPanel.TabIndex = 14;
            // 
            // IntLittlePanel
            // 
            this.IntLittlePanel.Controls.Add(this.IntLittleInput);
            this.IntLittlePanel.Controls.Add(this.label3);
            this.IntLittlePanel.Location = new Point(327, 320);
            this.IntLittlePanel.Name = "IntLittlePanel";
            this.IntLittlePanel.Size = new Size(135, 22);
            this.IntLittlePanel.TabIndex = 15;
            // 
            // HslPanel
            // 
            this.HslPanel.Controls.Add(this.HslSatInput);
            this.HslPanel.Controls.Add(this.HslLitInput);
            this.HslPanel.Controls.Add(this.label7);
            this.HslPanel.Controls.Add(this.label8);
            this.HslPanel.Controls.Add(this.label9);
            this.HslPanel.Controls.Add(this.HslHueInput);
            this.HslPanel.Location = new Point(432, 134);
            this.HslPanel.Name = "HslPanel";
            this.HslPanel.Size = new Size(60, 70);
            this.HslPanel.TabIndex = 7;
            // 
            // HsvPanel
            // 
            this.HsvPanel.Controls.Add(this.HsvSatInput);
            this.HsvPanel.Controls.Add(this.HsvHueInput);
            this.HsvPanel.Controls.Add(this.HsvValInput);
            this.HsvPanel.Controls.Add(this.label4);
            this.HsvPanel.Controls.Add(this.label6);
            this.HsvPanel.Controls.Add(this.label5);
            this.HsvPanel.Location = new Point(366, 134);
            this.HsvPanel.Name = "HsvPanel";
            this.HsvPanel.Size = new Size(60, 70);
            this.HsvPanel.TabIndex = 6;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(474, 382);
            this.Controls.Add(this.DecBluInput);
            this.Controls.Add(this.HueOption);
            this.Controls.Add(this.RedOption);
            this.Controls.Add(this.SaturationOption);
            this.Controls.Add(this.HsvPanel);
            this.Controls.Add(this.ValueOption);
            this.Controls.Add(this.GreenOption);
            this.Controls.Add(this.HslPanel);
            this.Controls.Add(this.BlueOption);
            this.Controls.Add(this.IntLittlePanel);
            this.Controls.Add(this.RgbRedInput);
            this.Controls.Add(this.HexPanel);
            this.Controls.Add(this.RgbGreInput);
            this.Controls.Add(this.BottomSeparator);
            this.Controls.Add(this.RgbBluInput);
            this.Controls.Add(this.ColorSampleLabel);
            this.Controls.Add(this.DecRedInput);
            this.Controls.Add(this.lblBorder);
            this.Controls.Add(this.DecGreInput);
            this.Controls.Add(this.pbSampler);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pbArrowRight);
            this.Controls.Add(this.pbArrowLeft);
            this.Controls.Add(this.pbVertical);
            this.Controls.Add(this.pbMatrix);
            this.Controls.Add(this.msMenu);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.msMenu;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "Color Picker";
            this.FormClosed += new FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new EventHandler(this.Main_Load);
            this.msMenu.ResumeLayout(false);
            this.msMenu.PerformLayout();
            ((ISupportInitialize)(this.pbSampler)).EndInit();
            ((ISupportInitialize)(this.pbArrowRight)).EndInit();
            ((ISupportInitialize)(this.pbArrowLeft)).EndInit();
            ((ISupportInitialize)(this.pbVertical)).EndInit();
            ((ISupportInitialize)(this.pbMatrix)).EndInit();
            this.HexPanel.ResumeLayout(false);
            this.HexPanel.PerformLayout();
            this.IntLittlePanel.ResumeLayout(false);
            this.IntLittlePanel.PerformLayout();
            this.HslPanel.ResumeLayout(false);
            this.HslPanel.PerformLayout();
            this.HsvPanel.ResumeLayout(false);
            this.HsvPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

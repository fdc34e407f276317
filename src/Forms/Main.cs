/*
 * Keeps one selected color, SelectedColor, held as HSL, and mirrors it into the HSV, HSL, RGB,
 * decimal RGB, hex and BGR-integer text boxes, the 2D matrix picture and the vertical channel
 * strip. Every color change, whether typed text, a drag on the matrix or strip, a history pick,
 * the screen sampling timer or the startup load, assigns SelectedColor and then calls
 * FinishChange. FinishChange rewrites every input except the one that produced the change, then
 * redraws through UpdateVisual. The Changing flag is raised around these rewrites so the
 * TextChanged handlers ignore text the code writes itself. Settings come from manager.Config in
 * the constructor and are written back in Main_FormClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using TorroLor.Common;
using ToolSet.ColorPicker.Extensions;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Renderers;
using ToolSet.ColorPicker.Structs;
using ToolSet.ColorPicker.Helpers;

namespace ToolSet.ColorPicker.Forms
{
    public partial class Main : Form
    {
        /// <summary>
        /// WM_PARENTNOTIFY is the Windows message a parent receives for events on its child
        /// windows, such as a mouse button press over a child; if the form is not focused when one
        /// arrives, it activates itself before normal processing continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_PARENTNOTIFY = 0x0210;
            if (!Focused && m.Msg == WM_PARENTNOTIFY) { Activate(); }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Index into Consts.SampleSizeOptions; the constructor replaces the default 1 with the
        /// saved value, and Main_FormClosed stores it again.
        /// </summary>
        private int _sampleSizeIndex = 1;
        private readonly GenericManager _manager;
        private readonly ScreenSampler _screenSampler;
        private readonly ColorHistory _history;
        private readonly CopyFormats _copyFormats;
        private readonly Hotkey _hotkey;
        private readonly ColorMatrixRenderer _matrixRenderer;
        private readonly ColorVerticalRenderer _verticalRenderer;

        /// <summary>
        /// Picks which panel is shown, HSL or HSV, and which variant the hue, saturation and
        /// value/lightness radio buttons map to when they are checked.
        /// </summary>
        private bool HslMode = true;
        /// <summary>
        /// Set whenever an input text box gets focus; the first color change after that pushes the
        /// previous color to history once and clears it.
        /// </summary>
        private bool changedFocus = false;
        /// <summary>
        /// Starts true and is first cleared at the end of the constructor; while it is true, every
        /// TextChanged handler skips parsing, so text written by FinishChange does not loop back.
        /// </summary>
        private bool Changing = true;
        private VerticalChannel SelectedChannel;
        /// <summary>
        /// The one stored color; the HSV and RGB forms are always derived from it through ToHsv and
        /// ToRgb32.
        /// </summary>
        private ColorHsl SelectedColor;
        private bool MouseDownMatrix;
        private bool MouseDownVertical;
        /// <summary>
        /// Used as the inset of the sample inside its border, as the spacing between layout blocks
        /// in AlignElements, and as a value passed to ColorHistory.
        /// </summary>
        private const int MarginBigSize = 12;
        private const int MarginSmallSize = 2;

        public Main(GenericManager manager)
        {
            // InitializeComponent must run first, because every following line reads or changes
            // designer controls.
            InitializeComponent();

            _manager = manager;
            this.Icon = manager.AppIcon;

            // Limits the hint width so the auto-sized label wraps instead of growing past the
            // form; with the designer client width of 474 and left of 32 this gives 432 px.
            lblHint.MaximumSize = new Size(this.ClientSize.Width - lblHint.Left - 10, 1000);

            // Insets the sample 12 px inside lblBorder on each side, which is why 24 is taken off
            // the size: with the designer's 135x76 border at (327,46) the sample becomes 111x52 at
            // (339,58).
            ColorSampleLabel.Top = lblBorder.Top + MarginBigSize;
            ColorSampleLabel.Left = lblBorder.Left + MarginBigSize;
            ColorSampleLabel.Width = lblBorder.Width - 24;
            ColorSampleLabel.Height = lblBorder.Height - 24;

            // Both panels share one spot; ChangeHslMode keeps only one of them visible.
            HslPanel.Location = HsvPanel.Location;

            SetBorderColor(manager.Config.GetBorderColor());
            this.TopMost = manager.Config.GetAlwaysOnTop();
            tsmSetAlwaysOnTop.Checked = this.TopMost;

            // Created before SetLanguageRelatedText runs, since that method sets the text of
            // _copyFormats.EditMenuItem.
            _copyFormats = new CopyFormats(this, tsmCopy, manager);
            // When the copy format list changes, the entries are rebuilt from the current color.
            _copyFormats.ListChanged += (sender, e) => _copyFormats.Update(SelectedColor);

            // Sampling size opcio felepitese
            _sampleSizeIndex = _manager.Config.GetSampleSize();
            _screenSampler = new ScreenSampler(Consts.SampleSizeOptions);
            for (int i = 0; i < Consts.SampleSizeOptions.Length; i++)
            {
                // The option index is kept in Tag so the click handler reads the item's own index
                // rather than the loop variable.
                ToolStripMenuItem tsmi = new ToolStripMenuItem()
                {
                    Text = GetSampleSizeString(i),
                    Checked = _sampleSizeIndex == i,
                    Tag = i,
                    ImageScaling = ToolStripItemImageScaling.None
                };
                tsmi.Click += (sender, e) =>
                {
                    ToolStripMenuItem item = sender as ToolStripMenuItem;
                    _sampleSizeIndex = (int)item.Tag;
                    // Unchecks all entries before checking the clicked one, so exactly one size
                    // stays checked.
                    foreach (var i2 in tsmSampleSize.DropDownItems)
                    {
                        (i2 as ToolStripMenuItem).Checked = false;
                    }
                    item.Checked = true;
                    // Appends the chosen size to the menu title, such as "(5x5 px)" for an option
                    // value of 2, worked out in GetSampleSizeString.
                    tsmSampleSize.Text = _manager.Strings["gmSampleSize"] + " (" + GetSampleSizeString(_sampleSizeIndex) + ")";
                };
                tsmSampleSize.DropDownItems.Add(tsmi);
            }

            manager.AddCommonMenuItems(msMenu);
            // After a language switch the hint text may wrap onto a different number of lines, so
            // the layout and form height are recomputed as well.
            manager.LanguageChanged += (sender, e) =>
            {
                SetLanguageRelatedText();
                AlignElements();
            };
            SetLanguageRelatedText();

            // Color History opcio feloltese
            _history = new ColorHistory(manager.Config, tsmHistory, MarginBigSize);
            // Pushes the color being replaced to history, loads the picked one, then sets
            // changedFocus so the next typed edit records this picked color before changing it.
            _history.ChangeColor += (sender, e) =>
            {
                changedFocus = false;
                _history.AddColor(SelectedColor);
                Changing = true;
                SelectedColor = e.Color;
                FinishChange(InputType.None);
                changedFocus = true;
            };

            // Vezerloelemek inicializalasa
            _matrixRenderer = new ColorMatrixRenderer();
            _verticalRenderer = new ColorVerticalRenderer();
            // The cursor is built from the resource bytes, and the stream is disposed once the
            // Cursor is constructed.
            using (MemoryStream ms = new MemoryStream(Properties.Resources.cur_select))
            {
                pbMatrix.Cursor = new Cursor(ms);
            }
            // HSL and HSV variants of a channel share one radio button, and any value not listed
            // falls back to hue; the CheckedChanged handlers are not wired until Main_Load, so
            // these assignments do not call ChannelChanged.
            SelectedChannel = manager.Config.GetChannel();
            switch (SelectedChannel)
            {
                case VerticalChannel.Red: RedOption.Checked = true; break;
                case VerticalChannel.Green: GreenOption.Checked = true; break;
                case VerticalChannel.Blue: BlueOption.Checked = true; break;
                case VerticalChannel.HslSaturation:
                case VerticalChannel.HsvSaturation: SaturationOption.Checked = true; break;
                case VerticalChannel.HsvValue:
                case VerticalChannel.HslLightness: ValueOption.Checked = true; break;
                default: HueOption.Checked = true; break;
            }

            // A HSV vagy HSL elrendezes beallitasa
            ChangeHslMode(manager.Config.GetHslMode());

            // Utolso szin visszatoltese
            SelectedColor = manager.Config.GetLastColor();
            FinishChange(InputType.None); //Erre azert van szukseg, hogy a vezerlok a megfelelo modban legyenek letrehozva (Hsv/Hsl)

            // Only visibility is set here; AlignElements in Main_Load positions the visible panels
            // and resizes the form.
            HexPanel.Visible = _manager.Config.GetShowHex();
            IntLittlePanel.Visible = _manager.Config.GetShowIntLittle();

            // Mintavetelezes bekapcsolasa, ha az inditaskor az volt beallitva
            tsmEnableSampling.Checked = manager.Config.GetColorSampling();
            // The hint and the sample size menu are enabled only while sampling is switched on.
            lblHint.Enabled = tsmEnableSampling.Checked;
            tsmSampleSize.Enabled = tsmEnableSampling.Checked;
            // The hotkey object starts in the saved sampling state; its ChangeStatus event starts
            // and stops SamplingTimer.
            _hotkey = new Hotkey(tsmEnableSampling.Checked);
            _hotkey.ChangeStatus += new EventHandler<HotkeyChangeStatusEventArgs>(Hotkey_ChangeStatus);
            // Cleared last, so every text the setup wrote stays unparsed.
            Changing = false;
        }

        #region FormEvents

        /// <summary>
        /// Aligns first, because AlignElements sets the form height that the screen bounds clamp
        /// below relies on.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            AlignElements();

            Point location = _manager.Config.GetWindowPosition();
            // A saved position of (-100,-100) is treated as no saved position, and the default
            // placement is kept.
            if (location.X != -100 && location.Y != -100)
            {
                // The saved location is applied before Screen.FromControl so that the screen
                // holding that location is used for clamping.
                this.Location = location;

                #region If the form would be outside of the screen's bounds, move it, to make it visible
                Rectangle rect = Screen.FromControl(this).Bounds;
                if (location.X < rect.X) { location.X = rect.X; }
                if (location.Y < rect.Y) { location.Y = rect.Y; }
                // Example: on a screen spanning X 0 to 1920 with a 480 px wide form saved at X
                // 1700, 1700 + 480 exceeds 1920, so X becomes 1440.
                if (location.X + this.Width > rect.Right) { location.X = rect.Right - this.Width; }
                if (location.Y + this.Height > rect.Bottom) { location.Y = rect.Bottom - this.Height; }
                this.Location = location;
                #endregion
            }

            // Each input marks changedFocus when it gets focus, so the first edit typed in it
            // records the color it started from.
            foreach (TextBox textBox in new List<TextBox>() { HsvHueInput, HsvSatInput, HsvValInput, HslHueInput, HslSatInput, HslLitInput, RgbRedInput, RgbGreInput, RgbBluInput, DecRedInput, DecGreInput, DecBluInput, HexInput, IntLittleInput })
            {
                textBox.GotFocus += (s, ea) => changedFocus = true;
                TextBoxHelper.WireSelectAllOnFocus(textBox);
            }
            // Plain integer fields, including the BGR integer, use the integer key filter, the 0
            // to 1 fields use the decimal filter, and the hex field uses the hex filter.
            HsvHueInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            HsvSatInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            HsvValInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            HslHueInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            HslSatInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            HslLitInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            RgbRedInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            RgbGreInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            RgbBluInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;
            DecRedInput.KeyPress += TextBoxHelper.InputFilters.DoubleKeyPress;
            DecGreInput.KeyPress += TextBoxHelper.InputFilters.DoubleKeyPress;
            DecBluInput.KeyPress += TextBoxHelper.InputFilters.DoubleKeyPress;
            HexInput.KeyPress += TextBoxHelper.InputFilters.HexKeyPress;
            IntLittleInput.KeyPress += TextBoxHelper.InputFilters.IntKeyPress;

            // Step limits match the ranges enforced on text change: 360 for hue, 100 for
            // percentages, 255 for RGB; the decimal, hex and integer fields get no step handler.
            HsvHueInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 360);
            HsvSatInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 100);
            HsvValInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 100);
            HslHueInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 360);
            HslSatInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 100);
            HslLitInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 100);
            RgbRedInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 255);
            RgbGreInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 255);
            RgbBluInput.KeyDown += (s, ea) => TextBoxHelper.KeyDown_IntStepEvent(s as TextBox, ea, 255);
            // TextChanged handlers are attached here, after the constructor, so the constructor's
            // own writes to these boxes cannot reach them.
            HsvHueInput.TextChanged += TextChanged_Hsv360;
            HsvSatInput.TextChanged += TextChanged_Hsv100;
            HsvValInput.TextChanged += TextChanged_Hsv100;
            HslHueInput.TextChanged += TextChanged_Hsl360;
            HslSatInput.TextChanged += TextChanged_Hsl100;
            HslLitInput.TextChanged += TextChanged_Hsl100;
            RgbRedInput.TextChanged += TextChanged_Rgb;
            RgbGreInput.TextChanged += TextChanged_Rgb;
            RgbBluInput.TextChanged += TextChanged_Rgb;
            DecRedInput.TextChanged += TextChanged_RgbDec;
            DecGreInput.TextChanged += TextChanged_RgbDec;
            DecBluInput.TextChanged += TextChanged_RgbDec;
            HexInput.TextChanged += TextChanged_Hex;
            IntLittleInput.TextChanged += TextChanged_Int;

            // HslMode is read when the event fires, so the same radio selects the HSL or HSV
            // channel that matches the current view.
            HueOption.CheckedChanged += (s, ea) => ChannelChanged(s as RadioButton, (HslMode ? VerticalChannel.HslHue : VerticalChannel.HsvHue));
            SaturationOption.CheckedChanged += (s, ea) => ChannelChanged(s as RadioButton, (HslMode ? VerticalChannel.HslSaturation : VerticalChannel.HsvSaturation));
            ValueOption.CheckedChanged += (s, ea) => ChannelChanged(s as RadioButton, (HslMode ? VerticalChannel.HslLightness : VerticalChannel.HsvValue));
            RedOption.CheckedChanged += (s, ea) => ChannelChanged(s as RadioButton, VerticalChannel.Red);
            GreenOption.CheckedChanged += (s, ea) => ChannelChanged(s as RadioButton, VerticalChannel.Green);
            BlueOption.CheckedChanged += (s, ea) => ChannelChanged(s as RadioButton, VerticalChannel.Blue);
        }

        /// <summary>
        /// Stores every setting read in the constructor, then saves the history.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Minden szukseges ertek kimentese a configba
            _manager.Config.SetWindowPosition(Location);
            _manager.Config.SetAlwaysOnTop(TopMost);
            _manager.Config.SetColorSampling(tsmEnableSampling.Checked);
            _manager.Config.SetSampleSize(_sampleSizeIndex);
            _manager.Config.SetChannel(SelectedChannel);
            _manager.Config.SetLastColor(SelectedColor);
            _manager.Config.SetBorderColor(lblBorder.BackColor);
            _manager.Config.SetHslMode(HslMode);
            _manager.Config.SetShowHex(HexPanel.Visible);
            _manager.Config.SetShowIntLittle(IntLittlePanel.Visible);
            _history.Save();
        }

        #endregion

        #region Helpers (Language, Align)

        /// <summary>
        /// All texts are looked up by key in _manager.Strings; this runs from the constructor and
        /// again on every language change.
        /// </summary>
        private void SetLanguageRelatedText()
        {
            this.Text = _manager.Strings["gAppTitle"];
            lblHint.Text = _manager.Strings["gSamplingHint"];
            // Settings menu
            tsmSettings.Text = _manager.Strings["gmSettings"];
            tsmSetAlwaysOnTop.Text = _manager.Strings["gmAlwaysOnTop"];
            tsmSetBorderColor.Text = _manager.Strings["gmBorderColor"];
            tsmSetBorderWhite.Text = _manager.Strings["gmBorderWhite"];
            tsmSetBorderBlack.Text = _manager.Strings["gmBorderBlack"];
            tsmCopy.Text = _manager.Strings["gmCopy"];
            tsmHistory.Text = _manager.Strings["gmHistory"];
            tsmEnableSampling.Text = _manager.Strings["gmEnableSampling"];
            tsmSampleSize.Text = _manager.Strings["gmSampleSize"] + " (" + GetSampleSizeString(_sampleSizeIndex) + ")";
            // View menu
            viewToolStripMenuItem.Text = _manager.Strings["gmView"];
            viewHsvToolStripMenuItem.Text = _manager.Strings["gmViewHsv"];
            viewHslToolStripMenuItem.Text = _manager.Strings["gmViewHsl"];
            viewHexToolStripMenuItem.Text = _manager.Strings["gmViewHex"];
            viewIntLittleToolStripMenuItem.Text = _manager.Strings["gmViewIntLittle"];
            _copyFormats.EditMenuItem.Text = _manager.Strings["fmTitle"];
        }

        /// <summary>
        /// The option value is a radius around the cursor: 0 gives "1 px", and any other value r
        /// gives a square of side 2r+1, so 2 gives "5x5 px"; an index outside the option array
        /// throws.
        /// </summary>
        private string GetSampleSizeString(int index)
        {
            int sampleSize = Consts.SampleSizeOptions[index];
            if (sampleSize == 0) { return "1 px"; }
            else
            {
                int side = sampleSize * 2 + 1;
                return String.Format("{0}x{1} px", side, side);
            }
        }

        /// <summary>
        /// Stacks the visible hex and BGR panels under the blue RGB row, then places the separator
        /// and hint below the lower of that stack and the matrix, and fits the form height to the
        /// result.
        /// </summary>
        private void AlignElements()
        {
            this.SuspendLayout();
            // With the designer values, 264 + 22 + 12 - 2 = 296, and each visible panel then
            // starts 2 px lower: the hex panel at 298, the BGR panel at 322, ending at 344.
            int posY = RgbBluInput.Top + RgbBluInput.Height + MarginBigSize - MarginSmallSize;

            if (HexPanel.Visible)
            {
                posY = AlignAtY(HexPanel, posY + MarginSmallSize);
            }
            if (IntLittlePanel.Visible)
            {
                posY = AlignAtY(IntLittlePanel, posY + MarginSmallSize);
            }
            // The check marks follow panel visibility, and ShowHideInput reads them to decide the
            // next toggle.
            viewHexToolStripMenuItem.Checked = HexPanel.Visible;
            viewIntLittleToolStripMenuItem.Checked = IntLittlePanel.Visible;
            // With both panels hidden, 296 is above the matrix bottom of 46 + 260 = 306, so 306 is
            // used.
            posY = Math.Max(pbMatrix.Top + pbMatrix.Height, posY);

            posY += MarginBigSize;
            // Continuing the example with both panels shown, the separator goes to 356, and the
            // hint goes to 358 + 12 - 5 = 365.
            posY = AlignAtY(BottomSeparator, posY) + MarginBigSize - 5;
            posY = AlignAtY(lblHint, posY) + 8;
            // Centers the eyedropper icon on the hint; for a 13 px hint and 18 px icon the offset
            // is (13 - 18) / 2, which integer division makes -2.
            pbSampler.Top = lblHint.Top + (lblHint.Height - pbSampler.Height) / 2;

            // Only the height changes; in the example it becomes 365 + 13 + 8 = 386.
            this.ClientSize = new Size(this.ClientSize.Width, posY);
            this.ResumeLayout();
        }

        /// <summary>
        /// Returns the control's bottom edge so calls can be chained down the form.
        /// </summary>
        private int AlignAtY(Control control, int y)
        {
            control.Top = y;
            return y + control.Height;
        }
        #endregion

        #region Changing
        /// <summary>
        /// CheckedChanged fires both for the radio that was cleared and the one that was set; only
        /// the newly checked one changes the channel and redraws.
        /// </summary>
        private void ChannelChanged(RadioButton sender, VerticalChannel channel)
        {
            if (sender.Checked)
            {
                SelectedChannel = channel;
                UpdateVisual(InputType.None);
            }
        }

        /// <summary>
        /// Az elso szinvaltoztatas soran hozzaadja a color historyhoz az eredeti (SelectedColor) erteket
        /// </summary>
        private void AddColorToHistoryOnFirstChange()
        {
            if (changedFocus) { changedFocus = false; _history.AddColor(SelectedColor); }
        }

        #region Text changed
        /// <summary>
        /// Percent fields are divided by 100 and hue stays in degrees; for example 360, 100, 100
        /// gives ColorHsv(360, 1.0, 1.0), which is converted to HSL for storage.
        /// </summary>
        private void ChangedHsv()
        {
            // Set before FinishChange writes the other boxes, so their TextChanged handlers stay
            // silent.
            Changing = true;
            AddColorToHistoryOnFirstChange();
            SelectedColor = new ColorHsv(
                ParseHelper.ParseDouble(HsvHueInput.Text),
                ParseHelper.ParseDouble(HsvSatInput.Text) / 100.0,
                ParseHelper.ParseDouble(HsvValInput.Text) / 100.0).ToHsl();
            // Passing Hsv leaves the HSV boxes the user is typing in untouched while every other
            // view is refreshed.
            FinishChange(InputType.Hsv);
        }

        private void ChangedHsl()
        {
            Changing = true;
            AddColorToHistoryOnFirstChange();
            SelectedColor = new ColorHsl(
                ParseHelper.ParseDouble(HslHueInput.Text),
                ParseHelper.ParseDouble(HslSatInput.Text) / 100.0,
                ParseHelper.ParseDouble(HslLitInput.Text) / 100.0);
            FinishChange(InputType.Hsl);
        }

        private void ChangedRgb()
        {
            Changing = true;
            AddColorToHistoryOnFirstChange();
            SelectedColor = new ColorRgb32(
                ParseHelper.ParseInt(RgbRedInput.Text),
                ParseHelper.ParseInt(RgbGreInput.Text),
                ParseHelper.ParseInt(RgbBluInput.Text)).ToHsl();
            FinishChange(InputType.Rgb);
        }

        private void ChangedRgbDec()
        {
            Changing = true;
            AddColorToHistoryOnFirstChange();
            // Each 0 to 1 decimal value is scaled to the 0 to 255 range before the color is built.
            SelectedColor = new ColorRgb32(
                ParseHelper.ParseDouble(DecRedInput.Text) * 255,
                ParseHelper.ParseDouble(DecGreInput.Text) * 255,
                ParseHelper.ParseDouble(DecBluInput.Text) * 255).ToHsl();
            FinishChange(InputType.RgbDecimal);
        }

        private void ChangedHex()
        {
            Changing = true;
            AddColorToHistoryOnFirstChange();
            SelectedColor = new ColorRgb32(HexInput.Text).ToHsl();
            FinishChange(InputType.Hex);
        }

        private void ChangedInt()
        {
            Changing = true;
            AddColorToHistoryOnFirstChange();
            // The integer is read as BGR: the low byte is red, the next is green, and the third is
            // blue, so 255 gives pure red and 16777215 gives white; FinishChange writes it back
            // through ToBGR.
            int value = ParseHelper.ParseInt(IntLittleInput.Text);
            SelectedColor = new ColorRgb32(
                (value & 0x0000FF) >> 0,
                (value & 0x00FF00) >> 8,
                (value & 0xFF0000) >> 16).ToHsl();
            FinishChange(InputType.Int);
        }
        #endregion

        #region Matrix, Vertical events
        private void pbMatrix_MouseMove(object sender, MouseEventArgs e)
        {
            MatrixHover(e, false);
        }

        /// <summary>
        /// Acts only while the button is held; the MouseDown call passes InputType.None so the
        /// matrix bitmap is redrawn, while drag moves pass Matrix and skip that redraw.
        /// </summary>
        private void MatrixHover(MouseEventArgs e, bool click)
        {
            if (MouseDownMatrix)
            {
                Changing = true;
                // The renderer maps the pixel position to a new color using the selected channel
                // and the current color.
                SelectedColor = _matrixRenderer.GetColor(SelectedChannel, SelectedColor, e.X, e.Y);
                FinishChange(click ? InputType.None : InputType.Matrix);
            }
        }

        private void pbVertical_MouseMove(object sender, MouseEventArgs e)
        {
            VerticalHover(e, false);
        }

        /// <summary>
        /// Same pattern as MatrixHover, but only the vertical position is used to set the channel
        /// value.
        /// </summary>
        private void VerticalHover(MouseEventArgs e, bool click)
        {
            if (MouseDownVertical)
            {
                Changing = true;
                SelectedColor = _verticalRenderer.GetColor(SelectedChannel, SelectedColor, e.Y);
                FinishChange(click ? InputType.None : InputType.Vertical);
            }
        }
        #endregion
        #endregion

        #region Update vezerlok

        private void Hotkey_ChangeStatus(object sender, HotkeyChangeStatusEventArgs e)
        {
            // Status changes are ignored while the window is minimized.
            if (this.WindowState != FormWindowState.Minimized)
            {
                SamplingTimer.Enabled = e.Sample;
                // On start the current color goes to history and one sample is taken at once
                // instead of after the first 50 ms tick; on stop the visuals are redrawn so the
                // matrix cursor flag is worked out again.
                if (e.Sample) { _history.AddColor(SelectedColor); SamplingTimer_Tick(null, null); }
                else { UpdateVisual(InputType.None); }
            }
        }

        private void SamplingTimer_Tick(object sender, EventArgs e)
        {
            Changing = true;
            // Samples around the current screen cursor position with the chosen size index and
            // converts the result to HSL.
            SelectedColor = _screenSampler.GetSample(Cursor.Position, _sampleSizeIndex).ToHsl();
            FinishChange(InputType.None);
        }

        /// <summary>
        /// RGB is derived once and shared by the four RGB-based views; the input named by changed
        /// is skipped so text being typed or dragged is not overwritten.
        /// </summary>
        private void FinishChange(InputType changed)
        {
            ColorRgb32 rgb = SelectedColor.ToRgb32();
            if (changed != InputType.Hsv) { SetInputHsv(SelectedColor); }
            if (changed != InputType.Hsl) { SetInputHsl(SelectedColor); }
            if (changed != InputType.Rgb) { SetInputRgb(rgb); }
            if (changed != InputType.RgbDecimal) { SetInputRgbDecimal(rgb); }
            if (changed != InputType.Hex) { HexInput.Text = rgb.ToHex(); }
            if (changed != InputType.Int) { IntLittleInput.Text = rgb.ToBGR().ToString(); }
            _copyFormats.Update(SelectedColor);
            UpdateVisual(changed);
            // Clearing here also ends the Changing period begun by the caller.
            Changing = false;
        }

        /// <summary>
        /// Values are rounded to whole numbers, so a saturation of 0.456 shows as 46.
        /// </summary>
        private void SetInputHsv(ColorHsl color)
        {
            ColorHsv hsv = color.ToHsv();
            HsvHueInput.Text = Math.Round(hsv.Hue).ToString();
            HsvSatInput.Text = Math.Round(hsv.Saturation * 100.0).ToString();
            HsvValInput.Text = Math.Round(hsv.Value * 100.0).ToString();
        }

        private void SetInputHsl(ColorHsl color)
        {
            HslHueInput.Text = Math.Round(color.Hue).ToString();
            HslSatInput.Text = Math.Round(color.Saturation * 100.0).ToString();
            HslLitInput.Text = Math.Round(color.Lightness * 100.0).ToString();
        }

        private void SetInputRgb(ColorRgb32 color)
        {
            RgbRedInput.Text = color.R.ToString();
            RgbGreInput.Text = color.G.ToString();
            RgbBluInput.Text = color.B.ToString();
        }

        private void SetInputRgbDecimal(ColorRgb32 color)
        {
            // Invariant culture keeps the dot as decimal separator whatever the locale, and three
            // places fit the field's MaxLength of 5, so 128 / 255 = 0.50196 shows as "0.502".
            DecRedInput.Text = Math.Round(color.R / 255.0, 3).ToString(CultureInfo.InvariantCulture);
            DecGreInput.Text = Math.Round(color.G / 255.0, 3).ToString(CultureInfo.InvariantCulture);
            DecBluInput.Text = Math.Round(color.B / 255.0, 3).ToString(CultureInfo.InvariantCulture);
        }

        private void UpdateVisual(InputType whatChanged)
        {
            ColorSampleLabel.BackColor = SelectedColor.ToColor();

            // Beallitjuk, hogy kerjuk-e a matrix kurzort (eyedropper)
            bool returnHalfCursor = !MouseDownMatrix;
            if (SamplingTimer.Enabled)
            {
                Point p = pbMatrix.PointToClient(Cursor.Position);
                // The checked area is 256 by 256 pixels, coordinates 0 to 255, measured from the
                // matrix client origin.
                if (0 <= p.X && p.X < 256 && 0 <= p.Y && p.Y < 256) { returnHalfCursor = false; }
            }

            // The control being dragged is not redrawn, so only the other views follow the mouse
            // during a drag.
            if (whatChanged != InputType.Matrix) { pbMatrix.Image = _matrixRenderer.GetBitmap(SelectedChannel, SelectedColor, returnHalfCursor); }
            if (whatChanged != InputType.Vertical)
            {
                pbVertical.BackgroundImage = _verticalRenderer.GetBitmap(SelectedChannel, SelectedColor);
                // Refresh is called so the new background image is painted at once.
                pbVertical.Refresh();
            }

            // Maps the channel value onto 0 to 255 measured from the top, so the maximum sits at
            // the top; for HslHue 180, 180 / 360 * 255 = 127.5 rounds to 128 and arrowTop is 127.
            int arrowTop = 0;
            switch (SelectedChannel)
            {
                case VerticalChannel.HsvHue: arrowTop = 255 - (int)Math.Round(SelectedColor.ToHsv().Hue / 360.0 * 255.0); break;
                case VerticalChannel.HsvSaturation: arrowTop = 255 - (int)Math.Round(SelectedColor.ToHsv().Saturation * 255.0); break;
                case VerticalChannel.HsvValue: arrowTop = 255 - (int)Math.Round(SelectedColor.ToHsv().Value * 255.0); break;
                case VerticalChannel.HslHue: arrowTop = 255 - (int)Math.Round(SelectedColor.Hue / 360.0 * 255.0); break;
                case VerticalChannel.HslSaturation: arrowTop = 255 - (int)Math.Round(SelectedColor.Saturation * 255.0); break;
                case VerticalChannel.HslLightness: arrowTop = 255 - (int)Math.Round(SelectedColor.Lightness * 255.0); break;
                case VerticalChannel.Red: arrowTop = 255 - SelectedColor.ToRgb32().R; break;
                case VerticalChannel.Green: arrowTop = 255 - SelectedColor.ToRgb32().G; break;
                case VerticalChannel.Blue: arrowTop = 255 - SelectedColor.ToRgb32().B; break;
            }
            // In that example the arrows land at 46 + 2 + 127 - 4 = 171; both arrows share one
            // top.
            pbArrowLeft.Top = pbVertical.Top + 2 + arrowTop - 4;
            pbArrowRight.Top = pbArrowLeft.Top;
        }

        #endregion

        #region Input closed events
        #region TextChanged events
        /// <summary>
        /// Each handler first filters and clamps the edited box to its range, then rebuilds the
        /// color from its group; all of them do nothing while Changing is set.
        /// </summary>
        private void TextChanged_Hsv360(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 360); ChangedHsv(); } }
        private void TextChanged_Hsv100(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 100); ChangedHsv(); } }
        private void TextChanged_Hsl360(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 360); ChangedHsl(); } }
        private void TextChanged_Hsl100(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 100); ChangedHsl(); } }
        private void TextChanged_Rgb(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 255); ChangedRgb(); } }
        private void TextChanged_RgbDec(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.DoubleTextChanged(sender as TextBox, 3, 0, 1); ChangedRgbDec(); } }
        private void TextChanged_Hex(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.HexTextChanged(sender as TextBox); ChangedHex(); } }
        /// <summary>
        /// 16777215 is 0xFFFFFF, the largest value that fits three 8-bit channels.
        /// </summary>
        private void TextChanged_Int(object sender, EventArgs e) { if (!Changing) { TextBoxHelper.InputFilters.IntTextChanged(sender as TextBox, 0, 16777215); ChangedInt(); } }
        #endregion

        #region Drag events
        /// <summary>
        /// The color before the drag is pushed to history, then the click point is applied at once.
        /// </summary>
        private void pbMatrix_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownMatrix = true;
            _history.AddColor(SelectedColor);
            MatrixHover(e, true);
        }

        private void pbMatrix_MouseUp(object sender, MouseEventArgs e)
        {
            // Redrawing with InputType.None renders the matrix again now that MouseDownMatrix is
            // false.
            MouseDownMatrix = false;
            UpdateVisual(InputType.None);
        }

        private void pbVertical_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDownVertical = true;
            _history.AddColor(SelectedColor);
            VerticalHover(e, true);
        }

        private void pbVertical_MouseUp(object sender, MouseEventArgs e)
        {
            // Only clears the drag flag; no redraw happens here.
            MouseDownVertical = false;
        }
        #endregion
        #endregion

        #region Menu closed events

        private void tsmSetAlwaysOnTop_Click(object sender, EventArgs e)
        {
            this.TopMost = !this.TopMost;
            (sender as ToolStripMenuItem).Checked = this.TopMost;
        }

        /// <summary>
        /// Toggles the check mark by hand, then enables the hint, the size menu and the hotkey from
        /// the new state.
        /// </summary>
        private void tsmEnableSampling_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            tsmi.Checked = !tsmi.Checked;
            lblHint.Enabled = tsmEnableSampling.Checked;
            tsmSampleSize.Enabled = tsmEnableSampling.Checked;
            _hotkey.Enabled = tsmi.Checked;
        }

        #region BorderColor

        private void tsmSetBorderColor_Click(object sender, EventArgs e) { SetBorderColor(SelectedColor.ToColor()); }
        private void tsmSetBorderWhite_Click(object sender, EventArgs e) { SetBorderColor(Color.White); }
        private void tsmSetBorderBlack_Click(object sender, EventArgs e) { SetBorderColor(Color.Black); }
        /// <summary>
        /// Black toggles to white; any other border color, white included, becomes black.
        /// </summary>
        private void lblBorder_DoubleClick(object sender, EventArgs e) { SetBorderColor(ColorExtensions.IsColorEquals(Color.Black, lblBorder.BackColor) ? Color.White : Color.Black); }
        private void lblSample_DoubleClick(object sender, EventArgs e) { SetBorderColor(SelectedColor.ToColor()); }

        /// <summary>
        /// The white and black check marks match only those exact colors, so a custom color
        /// unchecks both.
        /// </summary>
        private void SetBorderColor(Color color)
        {
            tsmSetBorderWhite.Checked = ColorExtensions.IsColorEquals(Color.White, color);
            tsmSetBorderBlack.Checked = ColorExtensions.IsColorEquals(Color.Black, color);
            lblBorder.BackColor = color;
        }
        #endregion

        #region View

        private void viewHexToolStripMenuItem_Click(object sender, EventArgs e) { ShowHideInput(sender as ToolStripMenuItem, HexPanel, HexInput); }
        private void viewIntLittleToolStripMenuItem_Click(object sender, EventArgs e) { ShowHideInput(sender as ToolStripMenuItem, IntLittlePanel, IntLittleInput); }

        /// <summary>
        /// menuItem.Checked still holds the old state at this point, so the panel becomes visible
        /// exactly when it was unchecked; AlignElements then updates the check mark. A focused
        /// field being hidden hands its focus to the visible hue input.
        /// </summary>
        private void ShowHideInput(ToolStripMenuItem menuItem, Panel inputPanel, TextBox inputField)
        {
            inputPanel.Visible = !menuItem.Checked;
            if (inputField.Focused)
            {
                if (HsvPanel.Visible) { HsvHueInput.Focus(); }
                else { HslHueInput.Focus(); }
            }
            AlignElements();
        }

        private void viewHsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeHslMode(false);
        }

        private void viewHslToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeHslMode(true);
        }

        private void ChangeHslMode(bool hslMode)
        {
            HslMode = hslMode;
            viewHslToolStripMenuItem.Checked = HslMode;
            viewHsvToolStripMenuItem.Checked = !HslMode;
            // Moves an HSL or HSV channel to its counterpart in the new mode so the same radio
            // stays selected; RGB channels are left as they are.
            switch (SelectedChannel)
            {
                case VerticalChannel.HslHue:
                case VerticalChannel.HsvHue: SelectedChannel = (HslMode ? VerticalChannel.HslHue : VerticalChannel.HsvHue); break;
                case VerticalChannel.HslSaturation:
                case VerticalChannel.HsvSaturation: SelectedChannel = (HslMode ? VerticalChannel.HslSaturation : VerticalChannel.HsvSaturation); break;
                case VerticalChannel.HslLightness:
                case VerticalChannel.HsvValue: SelectedChannel = (HslMode ? VerticalChannel.HslLightness : VerticalChannel.HsvValue); break;
            }
            ValueOption.Text = (HslMode ? "L" : "V");
            // The newly shown panel is made visible first, and focus is moved to its matching
            // field before the old panel is hidden.
            if (HslMode)
            {
                HslPanel.Visible = true;
                if (HsvHueInput.Focused) { HslHueInput.Focus(); }
                else if (HsvSatInput.Focused) { HslSatInput.Focus(); }
                else if (HsvValInput.Focused) { HslLitInput.Focus(); }
                HsvPanel.Visible = false;
            }
            else
            {
                HsvPanel.Visible = true;
                if (HslHueInput.Focused) { HsvHueInput.Focus(); }
                else if (HslSatInput.Focused) { HsvSatInput.Focus(); }
                else if (HslLitInput.Focused) { HsvValInput.Focus(); }
                HslPanel.Visible = false;
            }

            // The matrix, strip and arrows are redrawn because the channel may now be the other
            // color model.
            UpdateVisual(InputType.None);
        }
        #endregion
        #endregion
    }
}

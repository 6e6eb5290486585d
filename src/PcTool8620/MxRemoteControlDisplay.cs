/*
 * Builds a remote-control panel on a WinForms control: a background picture, five buttons, a
 * two-image status LED and a pixel-grid display drawn into an off-screen bitmap. The constructor
 * calls Init, which reads every position, size, image file and color from the application settings
 * and places the other controls on the background picture box. The display is addressed by 1-based
 * columns and rows, grouped into text lines of eight rows; ClearDisplay, ClearDisplayLine and
 * UpdateDisplayLine paint pixel squares into the shared bitmap. UpdateGUI must be called
 * repeatedly for the LED to blink. Button presses and releases are passed to the owning
 * FormDeviceAccess.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;


namespace PcTool8620
{
    public class MxRemoteControlDisplay
    {
        /// <summary>
        /// Receives button press and release notifications; the mouse handlers drop events while it
        /// is null.
        /// </summary>
        private FormDeviceAccess m_Parent;
        private Control m_ParentControl;

        /// <summary>
        /// Display size in pixel columns and rows; every drawing method counts both from 1.
        /// </summary>
        private int m_PixelCountX;
        private int m_PixelCountY;
        private int m_LineHeight;

        private PictureBox m_PictureBoxBackground;
        private PictureBox m_PictureBoxDisplay;
        private PictureBox m_PictureBoxLedON;
        private PictureBox m_PictureBoxLedOFF;

        private SimpleButton m_Button1;
        private SimpleButton m_Button2;
        private SimpleButton m_Button3;
        private SimpleButton m_Button4;
        private SimpleButton m_Button5;

        /// <summary>
        /// Off-screen image that all drawing goes to. m_GraphicsDisplay draws on it and stays null
        /// if Init fails before creating it, and then every drawing method returns without doing
        /// anything.
        /// </summary>
        private Bitmap m_BitmapDisplay;
        private Graphics m_GraphicsDisplay;

        private int m_DisplayBorderWidth;
        private Color m_DisplayBorderColor;
        private int m_DisplayPixelSize;
        private int m_DisplayPixelSpace;
        /// <summary>
        /// Step from one pixel's left or top edge to the next, that is pixel size plus gap.
        /// </summary>
        private int m_DisplayPixelDistance;
        private Color m_DisplayBackgroundColor;
        /// <summary>
        /// Color0 paints cleared or unset pixels, and Color1 paints set pixels.
        /// </summary>
        private Color m_DisplayPixelColor0;
        private Color m_DisplayPixelColor1;
        private int m_DisplayOuterWidth;
        private int m_DisplayOuterHeight;

        /// <summary>
        /// 0 keeps the LED off and 255 keeps it on. Any other value makes it blink at 0.1 Hz per
        /// unit while UpdateGUI is being called.
        /// </summary>
        private byte m_LedStatusCode;
        private bool m_LedState;
        /// <summary>
        /// Time of the last blink toggle, compared against the half period in UpdateGUI.
        /// </summary>
        private DateTime m_LedStatusLastChange;

        public MxRemoteControlDisplay(FormDeviceAccess Parent, Control ParentControl, int PixelCountX, int PixelCountY)
        {
            m_Parent = Parent;
            m_ParentControl = ParentControl;

            m_PixelCountX = PixelCountX;
            m_PixelCountY = PixelCountY;
            m_LineHeight = 8;

            m_LedStatusCode = 0;
            m_LedState = false;
            m_LedStatusLastChange = DateTime.Now;

            // Init needs the pixel counts and line height set above to size and clear the display.
            Init();
        }

        /// <summary>
        /// Disposing the background picture box also disposes the LED, display and button controls,
        /// because Init makes them its children. Detaching it first removes it from the parent
        /// control.
        /// </summary>
        public void Dispose()
        {
            if (m_PictureBoxBackground != null)
            {
                m_PictureBoxBackground.Parent = null;
                m_PictureBoxBackground.Dispose();
            }
        }

        #region ----- Properties -----

        public byte LedStatusCode
        {
            get { return m_LedStatusCode; }
            set { m_LedStatusCode = value; }
        }

        #endregion



        #region ----- Public Methods -----

        #region ----- Private methods -----

        private void Init()
        {
            try
            {
                // Every image-file setting is appended to this path by plain string concatenation,
                // so the path must already end with a separator.
                string AppDir = GlobalData.I.ApplicationPath;

                m_PictureBoxBackground = new PictureBox();
                m_PictureBoxBackground.Parent = m_ParentControl;
                m_PictureBoxBackground.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlBackgroundImagePosX");
                m_PictureBoxBackground.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlBackgroundImagePosY");
                // With no image, the background fills the parent control instead of taking the
                // image's size.
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlBackgroundImageFile") != "")
                {
                    m_PictureBoxBackground.Load(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlBackgroundImageFile"));
                    m_PictureBoxBackground.SizeMode = PictureBoxSizeMode.AutoSize;
                }
                else
                {
                    m_PictureBoxBackground.Dock = DockStyle.Fill;
                }

                // The ON and OFF LED images share one position. UpdateGUI shows exactly one of
                // them, and the panel starts with OFF visible.
                m_PictureBoxLedON = new PictureBox();
                m_PictureBoxLedON.Parent = m_PictureBoxBackground;
                m_PictureBoxLedON.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlLedPosX");
                m_PictureBoxLedON.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlLedPosY");
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlLedImageFileON") != "")
                {
                    m_PictureBoxLedON.Load(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlLedImageFileON"));
                }
                m_PictureBoxLedON.SizeMode = PictureBoxSizeMode.AutoSize;
                m_PictureBoxLedON.Visible = false;

                m_PictureBoxLedOFF = new PictureBox();
                m_PictureBoxLedOFF.Parent = m_PictureBoxBackground;
                m_PictureBoxLedOFF.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlLedPosX");
                m_PictureBoxLedOFF.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlLedPosY");
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlLedImageFileOFF") != "")
                {
                    m_PictureBoxLedOFF.Load(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlLedImageFileOFF"));
                }
                m_PictureBoxLedOFF.SizeMode = PictureBoxSizeMode.AutoSize;
                m_PictureBoxLedOFF.Visible = true;

                // All five buttons share one size; only their positions, images and Tag numbers
                // differ.
                int ButtonWidth = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButtonWidth");
                int ButtonHeight = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButtonHeight");

                m_Button1 = new SimpleButton();
                m_Button1.Parent = m_PictureBoxBackground;
                m_Button1.Width = ButtonWidth;
                m_Button1.Height = ButtonHeight;
                m_Button1.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton1PosX");
                m_Button1.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton1PosY");
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton1ImageFile") != "")
                {
                    m_Button1.Image = new Bitmap(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton1ImageFile"));
                }
                m_Button1.AllowFocus = false;
                m_Button1.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                // The mouse handlers report this Tag number, and all five buttons share the same
                // two handlers, so each Tag must stay distinct.
                m_Button1.Tag = 1;
                m_Button1.MouseDown += new MouseEventHandler(Button_MouseDown);
                m_Button1.MouseUp += new MouseEventHandler(Button_MouseUp);


                m_Button2 = new SimpleButton();
                m_Button2.Parent = m_PictureBoxBackground;
                m_Button2.Width = ButtonWidth;
                m_Button2.Height = ButtonHeight;
                m_Button2.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton2PosX");
                m_Button2.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton2PosY");
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton2ImageFile") != "")
                {
                    m_Button2.Image = new Bitmap(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton2ImageFile"));
                }
                m_Button2.AllowFocus = false;
                m_Button2.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                m_Button2.Tag = 2;
                m_Button2.MouseDown += new MouseEventHandler(Button_MouseDown);
                m_Button2.MouseUp += new MouseEventHandler(Button_MouseUp); 


                m_Button3 = new SimpleButton();
                m_Button3.Parent = m_PictureBoxBackground;
                m_Button3.Width = ButtonWidth;
                m_Button3.Height = ButtonHeight;
                m_Button3.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton3PosX");
                m_Button3.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton3PosY");
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton3ImageFile") != "")
                {
                    m_Button3.Image = new Bitmap(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton3ImageFile"));
                }
                m_Button3.AllowFocus = false;
                m_Button3.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                m_Button3.Tag = 3;
                m_Button3.MouseDown += new MouseEventHandler(Button_MouseDown);
                m_Button3.MouseUp += new MouseEventHandler(Button_MouseUp); 


                m_Button4 = new SimpleButton();
                m_Button4.Parent = m_PictureBoxBackground;
                m_Button4.Width = ButtonWidth;
                m_Button4.Height = ButtonHeight;
                m_Button4.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton4PosX");
                m_Button4.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton4PosY");
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton4ImageFile") != "")
                {
                    m_Button4.Image = new Bitmap(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton4ImageFile"));
                }
                m_Button4.AllowFocus = false;
                m_Button4.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                m_Button4.Tag = 4;
                m_Button4.MouseDown += new MouseEventHandler(Button_MouseDown);
                m_Button4.MouseUp += new MouseEventHandler(Button_MouseUp);


                m_Button5 = new SimpleButton();
                m_Button5.Parent = m_PictureBoxBackground;
                m_Button5.Width = ButtonWidth;
                m_Button5.Height = ButtonHeight;
                m_Button5.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton5PosX");
                m_Button5.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlButton5PosY");
                if (GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton5ImageFile") != "")
                {
                    m_Button5.Image = new Bitmap(AppDir + GlobalData.I.AppSettings.GetSettingValue("RemoteControlButton5ImageFile"));
                }
                m_Button5.AllowFocus = false;
                m_Button5.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
                m_Button5.Tag = 5;
                m_Button5.MouseDown += new MouseEventHandler(Button_MouseDown);
                m_Button5.MouseUp += new MouseEventHandler(Button_MouseUp);


                m_DisplayBorderWidth = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlDisplayBorderWidth");
                // Colors are hex strings parsed as a packed ARGB integer, so the top byte is
                // alpha. "FF000000" gives -16777216, which is opaque black, while a six-digit
                // value leaves alpha at 0 and draws fully transparent. An empty or non-hex value
                // throws and sends Init to its catch block.
                m_DisplayBorderColor = System.Drawing.Color.FromArgb(Convert.ToInt32(GlobalData.I.AppSettings.GetSettingValue("RemoteControlDisplayBorderColor"), 16));
                m_DisplayPixelSize = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlDisplayPixelSize");
                m_DisplayPixelSpace = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlDisplayPixelSpace");
                m_DisplayPixelDistance = m_DisplayPixelSize + m_DisplayPixelSpace;
                m_DisplayBackgroundColor = System.Drawing.Color.FromArgb(Convert.ToInt32(GlobalData.I.AppSettings.GetSettingValue("RemoteControlDisplayBackgroundColor"), 16));
                m_DisplayPixelColor0 = System.Drawing.Color.FromArgb(Convert.ToInt32(GlobalData.I.AppSettings.GetSettingValue("RemoteControlDisplayPixelColor0"), 16));
                m_DisplayPixelColor1 = System.Drawing.Color.FromArgb(Convert.ToInt32(GlobalData.I.AppSettings.GetSettingValue("RemoteControlDisplayPixelColor1"), 16));

                m_PictureBoxDisplay = new PictureBox();
                m_PictureBoxDisplay.Parent = m_PictureBoxBackground;
                m_PictureBoxDisplay.Left = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlDisplayPosX");
                m_PictureBoxDisplay.Top = GlobalData.I.AppSettings.GetSettingValueAsInt("RemoteControlDisplayPosY");

                // The width is the border on both sides, one gap at each outer edge, and
                // PixelCountX pixels with PixelCountX-1 gaps between them. With 128 columns,
                // border 2, pixel size 3 and gap 1, this gives 4 + 2 + 384 + 127 = 517.
                m_DisplayOuterWidth = 2 * m_DisplayBorderWidth + 2 * m_DisplayPixelSpace + m_PixelCountX * m_DisplayPixelSize + (m_PixelCountX - 1) * m_DisplayPixelSpace;
                m_DisplayOuterHeight = 2 * m_DisplayBorderWidth + 2 * m_DisplayPixelSpace + m_PixelCountY * m_DisplayPixelSize + (m_PixelCountY - 1) * m_DisplayPixelSpace;
                m_PictureBoxDisplay.Width = m_DisplayOuterWidth;
                m_PictureBoxDisplay.Height = m_DisplayOuterHeight;

                m_BitmapDisplay = new Bitmap(m_DisplayOuterWidth, m_DisplayOuterHeight);
                // This Graphics is bound to the bitmap for the rest of the object's life, and
                // every later drawing call goes through it.
                m_GraphicsDisplay = Graphics.FromImage(m_BitmapDisplay);

                // The frame is made by filling the whole bitmap in the border color and then
                // covering the inside with the background color, which leaves a frame BorderWidth
                // pixels wide.
                if (m_DisplayBorderWidth > 0)
                {
                    m_GraphicsDisplay.FillRectangle(new SolidBrush(m_DisplayBorderColor), 0, 0, m_DisplayOuterWidth, m_DisplayOuterHeight);
                }
                m_GraphicsDisplay.FillRectangle(new SolidBrush(m_DisplayBackgroundColor), m_DisplayBorderWidth, m_DisplayBorderWidth, m_DisplayOuterWidth - 2 * m_DisplayBorderWidth, m_DisplayOuterHeight - 2 * m_DisplayBorderWidth);

                m_PictureBoxDisplay.Image = m_BitmapDisplay;

                // Paints every pixel in the unset color, so the grid is visible before any data
                // arrives.
                ClearDisplay();
                ClearDisplayLine(2);
            }
            catch (Exception e)
            {
                // Any failure, such as a missing image file or a setting that will not parse, is
                // reported and swallowed. Controls created before the failure stay in place, and
                // the remaining steps are skipped.
                GlobalData.I.ShowError(GlobalData.I.FormMain, e);
            }
        }
        

        /// <summary>
        /// Paints all PixelCountX by PixelCountY pixels in Color0 and leaves the border and gaps as
        /// Init drew them.
        /// </summary>
        public void ClearDisplay()
        {
            if (m_GraphicsDisplay == null) return;

            SolidBrush PixelBrush = new SolidBrush(m_DisplayPixelColor0);
            int PosX;
            int PosY;
            for (int Zeile = 1; Zeile <= m_PixelCountY; Zeile++)
            {
                // Positions are 1-based: pixel 1 starts after the border plus one gap, and each
                // further pixel lies one pixel distance further on.
                PosY = m_DisplayBorderWidth + m_DisplayPixelSpace + (Zeile - 1) * m_DisplayPixelDistance;
                for (int ItemX = 1; ItemX <= m_PixelCountX; ItemX++)
                {
                    PosX = m_DisplayBorderWidth + m_DisplayPixelSpace + (ItemX - 1) * m_DisplayPixelDistance;
                    m_GraphicsDisplay.FillRectangle(PixelBrush, PosX, PosY, m_DisplayPixelSize, m_DisplayPixelSize);
                }
            }

            m_PictureBoxDisplay.Image = m_BitmapDisplay;
        }

        /// <summary>
        /// Paints all eight rows of one 1-based text line in Color0 across the full display width.
        /// </summary>
        public void ClearDisplayLine(int Line)
        {
            if (m_GraphicsDisplay == null) return;

            int LineBegin = (Line - 1) * m_LineHeight + 1;
            int LineEnd = LineBegin + m_LineHeight - 1;

            SolidBrush PixelBrush = new SolidBrush(m_DisplayPixelColor0);
            int PosX;
            int PosY;
            for (int Zeile = LineBegin; Zeile <= LineEnd; Zeile++)
            {
                PosY = m_DisplayBorderWidth + m_DisplayPixelSpace + (Zeile - 1) * m_DisplayPixelDistance;
                for (int ItemX = 1; ItemX <= m_PixelCountX; ItemX++)
                {
                    PosX = m_DisplayBorderWidth + m_DisplayPixelSpace + (ItemX - 1) * m_DisplayPixelDistance;
                    m_GraphicsDisplay.FillRectangle(PixelBrush, PosX, PosY, m_DisplayPixelSize, m_DisplayPixelSize);
                }
            }

            m_PictureBoxDisplay.Image = m_BitmapDisplay;
        }

        /// <summary>
        /// Draws one text line from column data. Each byte of PixelData is one column, starting at
        /// the 1-based column BeginX, and bit k of that byte sets row LineBegin+k, with the least
        /// significant bit at the top. Set bits are painted in Color1 and clear bits in Color0, and
        /// columns outside the span are left as they were.
        /// </summary>
        public void UpdateDisplayLine(int Line, int BeginX, byte[] PixelData)
        {
            if (m_GraphicsDisplay == null) return;

            int LineBegin = (Line - 1) * m_LineHeight + 1;
            int LineEnd = LineBegin + m_LineHeight - 1;

            int ItemXBegin = BeginX;
            int ItemXEnd = BeginX + PixelData.Length - 1;
            // Bytes that would run past the last column are ignored. An empty array makes ItemXEnd
            // smaller than ItemXBegin, so nothing is drawn.
            ItemXEnd = Math.Min(ItemXEnd, m_PixelCountX);

            SolidBrush PixelBrushFalse = new SolidBrush(m_DisplayPixelColor0);
            SolidBrush PixelBrushTrue = new SolidBrush(m_DisplayPixelColor1);

            int PosX;
            int PosY;
            // DataX indexes PixelData and restarts at every row. DataByte is the bit number, which
            // rises from 0 to 7 as the rows advance.
            int DataX = -1;
            int DataByte = -1;

            for (int Zeile = LineBegin; Zeile <= LineEnd; Zeile++)
            {
                DataX = -1;
                DataByte++;
                PosY = m_DisplayBorderWidth + m_DisplayPixelSpace + (Zeile - 1) * m_DisplayPixelDistance;
                for (int ItemX = ItemXBegin; ItemX <= ItemXEnd; ItemX++)
                {
                    DataX++;
                    PosX = m_DisplayBorderWidth + m_DisplayPixelSpace + (ItemX - 1) * m_DisplayPixelDistance;
                    if ((PixelData[DataX] & (1 << DataByte)) == 0)
                    {
                        m_GraphicsDisplay.FillRectangle(PixelBrushFalse, PosX, PosY, m_DisplayPixelSize, m_DisplayPixelSize);
                    }
                    else
                    {
                        m_GraphicsDisplay.FillRectangle(PixelBrushTrue, PosX, PosY, m_DisplayPixelSize, m_DisplayPixelSize);
                    }
                }
            }

            m_PictureBoxDisplay.Image = m_BitmapDisplay;
        }

        /// <summary>
        /// Applies LedStatusCode to the two LED images. For blinking codes it must be called
        /// repeatedly, because the state only toggles during a call in which the elapsed time has
        /// reached the half period.
        /// </summary>
        public void UpdateGUI()
        {
            switch (m_LedStatusCode)
            {
                case 0:
                    m_LedState = false;
                    break;
                case 255:
                    m_LedState = true;
                    break;
                default:
                    // The code is a frequency in tenths of a hertz, and the LED toggles every half
                    // period: code 10 gives 1 Hz and 500 ms between toggles, and code 1 gives 0.1
                    // Hz and 5000 ms. A toggle can come up to one call interval late, because the
                    // timer restarts at the call that toggled rather than at the exact deadline.
                    double Frequency = 0.1 * m_LedStatusCode;
                    double PeriodTime = 1 / Frequency / 2 * 1000;
                    TimeSpan TimeStep = DateTime.Now - m_LedStatusLastChange;
                    if (TimeStep.TotalMilliseconds >= PeriodTime)
                    {
                        m_LedState = !m_LedState;
                        m_LedStatusLastChange = DateTime.Now;
                    }
                    break;
            }

            if (m_LedState)
            {
                m_PictureBoxLedON.Visible = true;
                m_PictureBoxLedOFF.Visible = false;
            }
            else
            {
                m_PictureBoxLedON.Visible = false;
                m_PictureBoxLedOFF.Visible = true;
            }
        }

        #endregion



        #region ----- GUI Events -----

        /// <summary>
        /// Reports a left-button press as state 1 for the button number held in Tag. Other mouse
        /// buttons, and senders whose runtime type is not named SimpleButton, are ignored.
        /// </summary>
        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            // These checks run before the cast, so a missing parent or an unexpected sender ends
            // the handler without an exception.
            if (m_Parent == null) return;
            if (sender == null) return;
            if (sender.GetType().Name != "SimpleButton") return;
            if (e.Button != MouseButtons.Left) return;
            
            SimpleButton CurrentBtn = (SimpleButton)sender;

            m_Parent.RemoteControlButtonHandler(Convert.ToInt32(CurrentBtn.Tag.ToString()), 1);
        }

        /// <summary>
        /// Reports a left-button release as state 0, so the parent receives 1 on press and 0 on
        /// release for the same button number.
        /// </summary>
        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_Parent == null) return;
            if (sender == null) return;
            if (sender.GetType().Name != "SimpleButton") return;
            if (e.Button != MouseButtons.Left) return;

            SimpleButton CurrentBtn = (SimpleButton)sender;

            // Init stored Tag as an int, and it is converted back through its string form.
            m_Parent.RemoteControlButtonHandler(Convert.ToInt32(CurrentBtn.Tag.ToString()), 0);
        }

        #endregion

        #endregion
    }
}

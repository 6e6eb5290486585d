// Stand-in for the embedded device PcTool8620 talks to, written for PcTool8620: the device's small
// monochrome display (lines of 8 pixel rows, one byte per pixel column, bit 0 = top row), its five
// keys (1 up, 2 down, 3 and S select, 4 back) and its LED (0 off, 255 on, else blinking at code/10 Hz).
using System;
using System.Drawing;
using System.Drawing.Text;

namespace Device
{
	public class Display
	{
		private static readonly string[] s_LedNames = { "OFF", "ON", "BLINK" };
		private static readonly byte[] s_LedCodes = { 0, 255, 10 };

		public readonly int Width;
		public readonly int Height;
		private readonly string m_Title;
		private readonly Font m_Font = new Font("DejaVu Sans Mono", 8, GraphicsUnit.Pixel);
		private readonly byte[][] m_Pages;
		private readonly int[] m_ChangedFrom;   // changed column span of each line since it was last read, -1: none
		private readonly int[] m_ChangedTo;
		private readonly bool[] m_Complete;     // the whole line is to be read again
		private int m_Cursor;
		private int m_Led;
		private string m_LastKey;

		public Display(DeviceSettings settings)
		{
			Width = settings.Int("DisplayWidth");
			Height = settings.Int("DisplayHeight");
			m_Title = "ID " + settings["DeviceId"] + " SN " + settings["SerialNumber"];
			m_Pages = new byte[Height / 8][];
			m_ChangedFrom = new int[m_Pages.Length];
			m_ChangedTo = new int[m_Pages.Length];
			m_Complete = new bool[m_Pages.Length];
			for (int i = 0; i < m_Pages.Length; i++) m_Pages[i] = new byte[Width];
			Reset();
		}

		public void Reset()
		{
			m_Cursor = 0;
			m_Led = 0;
			m_LastKey = "";
			BeginRemoteControl();
		}

		public void BeginRemoteControl()
		{
			for (int i = 0; i < m_Pages.Length; i++)
			{
				m_Complete[i] = true;
				m_ChangedFrom[i] = -1;
			}
		}

		/// <summary>
		/// LED code, then one byte per line: 0 unchanged, 1 partly changed, 2 to be read completely.
		/// </summary>
		public byte[] State()
		{
			Render();
			byte[] state = new byte[1 + m_Pages.Length];
			state[0] = s_LedCodes[m_Led];
			for (int i = 0; i < m_Pages.Length; i++)
				state[i + 1] = (byte)(m_Complete[i] ? 2 : m_ChangedFrom[i] >= 0 ? 1 : 0);
			return state;
		}

		/// <summary>
		/// First column (u16), column count (u16) and the columns of a line: its changed span, or the
		/// whole line when asked for or when nothing changed.
		/// </summary>
		public byte[] Line(int index, bool complete)
		{
			int from = 0, to = Width - 1;
			if (!complete && !m_Complete[index] && m_ChangedFrom[index] >= 0)
			{
				from = m_ChangedFrom[index];
				to = m_ChangedTo[index];
			}
			m_Complete[index] = false;
			m_ChangedFrom[index] = -1;

			int count = to - from + 1;
			byte[] data = new byte[4 + count];
			data[0] = (byte)from;
			data[1] = (byte)(from >> 8);
			data[2] = (byte)count;
			data[3] = (byte)(count >> 8);
			Array.Copy(m_Pages[index], from, data, 4, count);
			return data;
		}

		/// <summary>
		/// Five key states (0 released, 1 pressed, 2 held); all released is the keep-alive.
		/// </summary>
		public void Keys(byte[] d, int offset)
		{
			for (int key = 1; key <= 5; key++)
			{
				byte state = d[offset + key - 1];
				if (state == 0) continue;
				m_LastKey = "KEY " + (key == 5 ? "S" : key.ToString()) + (state == 2 ? " HELD" : " PRESSED");
				switch (key)
				{
					case 1: m_Cursor = Math.Max(0, m_Cursor - 1); break;
					case 2: m_Cursor = Math.Min(s_LedNames.Length - 1, m_Cursor + 1); break;
					case 3:
					case 5: m_Led = m_Cursor; break;
					case 4: m_Cursor = 0; break;
				}
			}
			Render();
		}

		/// <summary>
		/// Draws the screen and marks which columns of which lines changed.
		/// </summary>
		private void Render()
		{
			string[] text = new string[m_Pages.Length];
			text[0] = m_Title;
			text[1] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			text[2] = "LED " + s_LedNames[m_Led];
			for (int i = 0; i < s_LedNames.Length && 3 + i < text.Length; i++)
				text[3 + i] = (i == m_Cursor ? "> " : "  ") + "LED " + s_LedNames[i];
			text[text.Length - 1] = m_LastKey;

			using (Bitmap bitmap = new Bitmap(Width, Height))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.Black);
				g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
				for (int line = 0; line < text.Length; line++)
					g.DrawString(text[line] ?? "", m_Font, Brushes.White, 0, line * 8 - 1);

				// a pixel is lit where the smoothed text covers it to about a quarter or more
				for (int line = 0; line < m_Pages.Length; line++)
				{
					for (int x = 0; x < Width; x++)
					{
						byte column = 0;
						for (int bit = 0; bit < 8; bit++)
							if (bitmap.GetPixel(x, line * 8 + bit).R > 70) column |= (byte)(1 << bit);
						if (line == 3 + m_Cursor) column ^= 0xFF;   // the selected menu line is shown inverted
						if (column == m_Pages[line][x]) continue;
						m_Pages[line][x] = column;
						if (m_ChangedFrom[line] < 0) m_ChangedFrom[line] = m_ChangedTo[line] = x;
						m_ChangedFrom[line] = Math.Min(m_ChangedFrom[line], x);
						m_ChangedTo[line] = Math.Max(m_ChangedTo[line], x);
					}
				}
			}
		}
	}
}

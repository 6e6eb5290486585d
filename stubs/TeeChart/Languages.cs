// Stand-in for the TeeChart chart library, written for PcTool8620: switches the language of the
// stand-in's own few texts (export and print dialogs).
namespace Steema.TeeChart.Languages
{
    public static class English
    {
        /// <summary>
        /// Activate here sets only the three texts of this stub's export and print dialogs, unlike
        /// TeeChart, whose language classes translate the library's own built-in texts.
        /// </summary>
        public static void Activate()
        {
            Texts.ExportDialogTitle = "Export chart";
            Texts.ExportFilter = "PNG picture (*.png)|*.png|Bitmap picture (*.bmp)|*.bmp|JPEG picture (*.jpg)|*.jpg|GIF picture (*.gif)|*.gif";
            Texts.PrintPreviewTitle = "Print preview";
        }
    }

    public static class German
    {
        public static void Activate()
        {
            Texts.ExportDialogTitle = "Diagramm exportieren";
            Texts.ExportFilter = "PNG-Bild (*.png)|*.png|Bitmap-Bild (*.bmp)|*.bmp|JPEG-Bild (*.jpg)|*.jpg|GIF-Bild (*.gif)|*.gif";
            Texts.PrintPreviewTitle = "Druckvorschau";
        }
    }

    internal static class Texts
    {
        internal static string ExportDialogTitle = "Export chart";
        internal static string ExportFilter = "PNG picture (*.png)|*.png|Bitmap picture (*.bmp)|*.bmp|JPEG picture (*.jpg)|*.jpg|GIF picture (*.gif)|*.gif";
        internal static string PrintPreviewTitle = "Print preview";
    }
}

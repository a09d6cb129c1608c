namespace Commissioning_Tool.Properties
{
    /// <summary>
    /// The form's images, embedded from src/Resources as Commissioning_Tool.Resources.Name.png.
    /// Every read returns a new bitmap, so a caller may save or change it freely.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap Checkbox_Checked { get { return Load("Checkbox_Checked"); } }
        internal static System.Drawing.Bitmap Checkbox_false { get { return Load("Checkbox_false"); } }
        internal static System.Drawing.Bitmap Cooling_Unit { get { return Load("Cooling_Unit"); } }
        internal static System.Drawing.Bitmap Cooling_Water { get { return Load("Cooling_Water"); } }
        internal static System.Drawing.Bitmap CytroBox_Cuppling_Filling_Unit { get { return Load("CytroBox_Cuppling_Filling_Unit"); } }
        internal static System.Drawing.Bitmap CytroBox_Feet_Zoom { get { return Load("CytroBox_Feet_Zoom"); } }
        internal static System.Drawing.Bitmap CytroBox_Water_Level_Zoom { get { return Load("CytroBox_Water_Level_Zoom"); } }
        internal static System.Drawing.Bitmap Done { get { return Load("Done"); } }
        internal static System.Drawing.Bitmap Incomplete { get { return Load("Incomplete"); } }
        internal static System.Drawing.Bitmap Oil_table_PDF { get { return Load("Oil_table_PDF"); } }
        internal static System.Drawing.Bitmap PDF_Export_Header { get { return Load("PDF_Export_Header"); } }
        internal static System.Drawing.Bitmap Pdf_Footer { get { return Load("Pdf_Footer"); } }
        internal static System.Drawing.Bitmap STO_Active_Safety_Unit { get { return Load("STO_Active_Safety_Unit"); } }
        internal static System.Drawing.Bitmap STO_Passive_Safety_Unit { get { return Load("STO_Passive_Safety_Unit"); } }
        internal static System.Drawing.Bitmap Tank_Volume_Bob_Zoom { get { return Load("Tank_Volume_Bob_Zoom"); } }
        internal static System.Drawing.Bitmap Toggle_False { get { return Load("Toggle_False"); } }
        internal static System.Drawing.Bitmap Toggle_True { get { return Load("Toggle_True"); } }

        private static System.Drawing.Bitmap Load(string name)
        {
            return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Commissioning_Tool.Resources." + name + ".png"));
        }
    }
}

namespace AppendFileReport.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the title picture of program 1's window.
    /// </summary>
    internal class Resources
    {
        internal static global::System.Drawing.Bitmap picTitle
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(new global::System.Resources.ResourceManager("AppendFileReport.Properties.Resources", typeof(Resources).Assembly).GetObject("picTitle")));
            }
        }
    }
}

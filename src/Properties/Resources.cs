namespace Client.Properties
{
    /// <summary>
    /// Bilder der Oberfläche.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Info-Symbol (Platzhalter: ein leeres Bild, 16x16).
        /// </summary>
        internal static System.Drawing.Bitmap info_16x16
        {
            get
            {
                return new System.Drawing.Bitmap(16, 16);
            }
        }
    }
}

namespace WelraLix.garvanexVari
{
    /// <summary>
    /// Shared values of the vision (image text) steps.
    /// </summary>
    static class garvanexVariVision
    {
        /// <summary>
        /// The folder, under the chosen drive, that the vision steps keep their images and key file
        /// in.
        /// </summary>
        public static string gsVisionMomFolder
        {
            get { return @"MyMod\modVision"; }
        }
    }
}

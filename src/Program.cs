namespace movieGallery3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The gallery shows the movies of the folder it
        /// is started in.
        /// </summary>
        [System.STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.Run(new Form1());
        }
    }
}

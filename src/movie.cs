namespace movieGallery3
{
    /// <summary>
    /// A node of the circular doubly linked lists that Form1 walks through Next and Prev. Nodes
    /// come from Marshal.AllocHGlobal and are freed with FreeHGlobal. The three strings are
    /// NUL-terminated UTF-16 buffers made with Marshal.StringToHGlobalUni and read with
    /// LPCWSTRtoString; a search result node shares them with the node it was copied from.
    /// </summary>
    public unsafe struct movie
    {
        public movie* Next;
        public movie* Prev;
        public System.UInt64 Id;
        /// <summary>
        /// The video file's name without its extension.
        /// </summary>
        public char* Title;
        /// <summary>
        /// The full path of the video file.
        /// </summary>
        public char* FilePath;
        /// <summary>
        /// The full path of the cover image beside the video file, or null where there is none.
        /// </summary>
        public char* CoverPath;
    }
}

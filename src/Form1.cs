/*
 * Lets the user browse the video files of the folder the program is started in. Each movie is
 * shown with its cover, its plot from a text file beside the video, and the covers of the sixteen
 * movies around it, and keys or clickable labels move through the movies, search them, resize the
 * strip, play one, or open a web lookup. Form1_Load builds peliculas, a circular doubly linked
 * ring of unmanaged movie nodes. Search_TextChanged builds resultList, a second ring of copies of
 * the matching nodes. searchingNow picks which ring navigation acts on, and every navigation
 * stores the node that loadMovie returns back into that field, so each field always points at the
 * movie on screen. The language and auto-zoom choices go to two small files and are read back at
 * the next start.
 */
#pragma warning disable 1591

namespace movieGallery3
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.SByte listaAnterior;
        /// <summary>
        /// PC1's width as laid out, read in Form1_Load before anything resizes the boxes. zoomIn
        /// hides a pair only when its box is at this width, and zoomOut gives a hidden pair this
        /// width back.
        /// </summary>
        private System.UInt32 defaultCwidth;
        /// <summary>
        /// Neither field is a fixed head. Each is moved to whichever node is on screen, so clearing
        /// a search shows peliculas again at the movie it was on before the search began. Both stay
        /// null until Form1_Load finds at least one video.
        /// </summary>
        private unsafe movie* peliculas, resultList;
        /// <summary>
        /// Set to 1 only after a search with at least one match. Every navigation handler reads it
        /// to choose between resultList and peliculas, and Search_TextChanged resets it to 0 on
        /// each edit.
        /// </summary>
        private System.SByte searchingNow = 0;
        private System.Drawing.Point CP;
        /// <summary>
        /// Idioma holds the selected item text of LangComboBox. Every text loader treats an empty
        /// Idioma as English, and an Idioma matching none of the five names leaves the texts
        /// unchanged.
        /// </summary>
        private System.String Idioma, CHOOSEWEBSITE, DONATIONLINK;
        /// <summary>
        /// The settings files that saveLanguage and saveZoom write in the movies' folder.
        /// </summary>
        private const System.String LANGUAGEFILE = "language.cfg", ZOOMFILE = "autozoom.cfg";
        /// <summary>
        /// The number of matches from the last search. It is 0 after an empty search or one with no
        /// matches, and LangComboBox_SelectedIndexChanged reloads Matches only when it is nonzero.
        /// </summary>
        private System.UInt64 searchResultCant = 0;
        /// <summary>
        /// 1 while AutoZoomCheckbox is checked. loadMovie then loads covers synchronously and
        /// resizes the strip to fit the cover's shape.
        /// </summary>
        private System.SByte enableAutoZoom = 0;
        private System.SByte webLoaded = 0;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.PictureBox Cover;
        /// <summary>
        /// The PCn boxes show the movie n steps back and the NCn boxes the movie n steps forward.
        /// Clicking one moves that many steps, and the zoom methods show or hide them in matching
        /// pairs.
        /// </summary>
        private System.Windows.Forms.PictureBox PC2;
        private System.Windows.Forms.PictureBox NC2;
        private System.Windows.Forms.PictureBox NC1;
        private System.Windows.Forms.PictureBox PC1;
        private System.Windows.Forms.Label Error;
        private System.Windows.Forms.TextBox Plot;
        private System.Windows.Forms.Label Loadr;
        private System.Windows.Forms.Label dcover;
        private System.Windows.Forms.Label Salirl;
        private System.Windows.Forms.Label Playl;
        private System.Windows.Forms.PictureBox PC3;
        private System.Windows.Forms.PictureBox NC3;
        private System.Windows.Forms.PictureBox PC4;
        private System.Windows.Forms.PictureBox NC4;
        private System.Windows.Forms.PictureBox PC5;
        private System.Windows.Forms.PictureBox NC5;
        private System.Windows.Forms.PictureBox NC6;
        private System.Windows.Forms.PictureBox PC6;
        private System.Windows.Forms.PictureBox PC7;
        private System.Windows.Forms.PictureBox PC8;
        private System.Windows.Forms.PictureBox NC7;
        private System.Windows.Forms.PictureBox NC8;
        private System.Windows.Forms.Label minil;
        private System.Windows.Forms.TextBox Search;
        private System.Windows.Forms.Label Matches;
        private System.Windows.Forms.Label showcontrols;
        private System.Windows.Forms.Label ControlKeys;
        private System.Windows.Forms.Label Trailerb;
        private System.Windows.Forms.Label Infob;
        private System.Windows.Forms.WebBrowser Browser;
        private System.Windows.Forms.ProgressBar webProgressBar;
        private System.Windows.Forms.Label Cbl;
        private System.Windows.Forms.Label cck;
        private System.Windows.Forms.Label MyLink;
        private System.Windows.Forms.ComboBox LangComboBox;
        private System.Windows.Forms.Label Support;
        private System.Windows.Forms.CheckBox AutoZoomCheckbox;

        public Form1()
        {
            // Only the controls are built here. The ring is built later in Form1_Load, so every
            // handler that can run earlier must allow a null peliculas.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.Title = new System.Windows.Forms.Label();
            this.Cover = new System.Windows.Forms.PictureBox();
            this.PC2 = new System.Windows.Forms.PictureBox();
            this.NC2 = new System.Windows.Forms.PictureBox();
            this.NC1 = new System.Windows.Forms.PictureBox();
            this.PC1 = new System.Windows.Forms.PictureBox();
            this.Error = new System.Windows.Forms.Label();
            this.Plot = new System.Windows.Forms.TextBox();
            this.Loadr = new System.Windows.Forms.Label();
            this.dcover = new System.Windows.Forms.Label();
            this.Salirl = new System.Windows.Forms.Label();
            this.Playl = new System.Windows.Forms.Label();
            this.PC3 = new System.Windows.Forms.PictureBox();
            this.NC3 = new System.Windows.Forms.PictureBox();
            this.PC4 = new System.Windows.Forms.PictureBox();
            this.NC4 = new System.Windows.Forms.PictureBox();
            this.PC5 = new System.Windows.Forms.PictureBox();
            this.NC5 = new System.Windows.Forms.PictureBox();
            this.NC6 = new System.Windows.Forms.PictureBox();
            this.PC6 = new System.Windows.Forms.PictureBox();
            this.PC7 = new System.Windows.Forms.PictureBox();
            this.PC8 = new System.Windows.Forms.PictureBox();
            this.NC7 = new System.Windows.Forms.PictureBox();
            this.NC8 = new System.Windows.Forms.PictureBox();
            this.minil = new System.Windows.Forms.Label();
            this.Search = new System.Windows.Forms.TextBox();
            this.Matches = new System.Windows.Forms.Label();
            this.showcontrols = new System.Windows.Forms.Label();
            this.ControlKeys = new System.Windows.Forms.Label();
            this.Trailerb = new System.Windows.Forms.Label();
            this.Infob = new System.Windows.Forms.Label();
            this.Browser = new System.Windows.Forms.WebBrowser();
            this.webProgressBar = new System.Windows.Forms.ProgressBar();
            this.Cbl = new System.Windows.Forms.Label();
            this.cck = new System.Windows.Forms.Label();
            this.MyLink = new System.Windows.Forms.Label();
            this.LangComboBox = new System.Windows.Forms.ComboBox();
            this.Support = new System.Windows.Forms.Label();
            this.AutoZoomCheckbox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Cover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC8)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // Title
            // 
            resources.ApplyResources(this.Title, "Title");
            this.Title.AutoEllipsis = true;
            this.Title.BackColor = System.Drawing.Color.Black;
            this.Title.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Title.Name = "Title";
            // 
            // Cover
            // 
            resources.ApplyResources(this.Cover, "Cover");
            this.Cover.BackColor = System.Drawing.Color.Gold;
            this.Cover.Cursor = System.Windows.Forms.Cursors.Default;
            this.Cover.Name = "Cover";
            this.Cover.TabStop = false;
            this.Cover.Click += new System.EventHandler(this.Cover_Click);
            this.Cover.MouseHover += new System.EventHandler(this.Cover_MouseHover);
            this.Cover.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Cover_MouseMove);
            // 
            // PC2
            // 
            resources.ApplyResources(this.PC2, "PC2");
            this.PC2.BackColor = System.Drawing.Color.Purple;
            this.PC2.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC2.Name = "PC2";
            this.PC2.TabStop = false;
            this.PC2.Click += new System.EventHandler(this.PC2_Click);
            // 
            // NC2
            // 
            resources.ApplyResources(this.NC2, "NC2");
            this.NC2.BackColor = System.Drawing.Color.Green;
            this.NC2.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC2.Name = "NC2";
            this.NC2.TabStop = false;
            this.NC2.Click += new System.EventHandler(this.NC2_Click);
            // 
            // NC1
            // 
            resources.ApplyResources(this.NC1, "NC1");
            this.NC1.BackColor = System.Drawing.Color.Red;
            this.NC1.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC1.Name = "NC1";
            this.NC1.TabStop = false;
            this.NC1.Click += new System.EventHandler(this.NC1_Click);
            // 
            // PC1
            // 
            resources.ApplyResources(this.PC1, "PC1");
            this.PC1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.PC1.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC1.Name = "PC1";
            this.PC1.TabStop = false;
            this.PC1.Click += new System.EventHandler(this.PC1_Click);
            // 
            // Error
            // 
            resources.ApplyResources(this.Error, "Error");
            this.Error.AutoEllipsis = true;
            this.Error.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Error.ForeColor = System.Drawing.Color.Black;
            this.Error.Name = "Error";
            // 
            // Plot
            // 
            resources.ApplyResources(this.Plot, "Plot");
            this.Plot.Name = "Plot";
            this.Plot.TabStop = false;
            // 
            // Loadr
            // 
            resources.ApplyResources(this.Loadr, "Loadr");
            this.Loadr.AutoEllipsis = true;
            this.Loadr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Loadr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Loadr.ForeColor = System.Drawing.Color.Black;
            this.Loadr.Name = "Loadr";
            this.Loadr.Click += new System.EventHandler(this.Loadr_Click);
            this.Loadr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Loadr_MouseDown);
            this.Loadr.MouseEnter += new System.EventHandler(this.Loadr_MouseEnter);
            this.Loadr.MouseLeave += new System.EventHandler(this.Loadr_MouseLeave);
            // 
            // dcover
            // 
            resources.ApplyResources(this.dcover, "dcover");
            this.dcover.AutoEllipsis = true;
            this.dcover.BackColor = System.Drawing.Color.DimGray;
            this.dcover.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.dcover.Name = "dcover";
            // 
            // Salirl
            // 
            resources.ApplyResources(this.Salirl, "Salirl");
            this.Salirl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Salirl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Salirl.Name = "Salirl";
            this.Salirl.Click += new System.EventHandler(this.Salirl_Click);
            this.Salirl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Salirl_MouseDown);
            this.Salirl.MouseEnter += new System.EventHandler(this.Salirl_MouseEnter);
            this.Salirl.MouseLeave += new System.EventHandler(this.Salirl_MouseLeave);
            // 
            // Playl
            // 
            resources.ApplyResources(this.Playl, "Playl");
            this.Playl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Playl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Playl.Name = "Playl";
            this.Playl.Click += new System.EventHandler(this.Playl_Click);
            this.Playl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Playl_MouseDown);
            this.Playl.MouseEnter += new System.EventHandler(this.Playl_MouseEnter);
            this.Playl.MouseLeave += new System.EventHandler(this.Playl_MouseLeave);
            // 
            // PC3
            // 
            resources.ApplyResources(this.PC3, "PC3");
            this.PC3.BackColor = System.Drawing.Color.Blue;
            this.PC3.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC3.Name = "PC3";
            this.PC3.TabStop = false;
            this.PC3.Click += new System.EventHandler(this.PC3_Click);
            // 
            // NC3
            // 
            resources.ApplyResources(this.NC3, "NC3");
            this.NC3.BackColor = System.Drawing.Color.Fuchsia;
            this.NC3.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC3.Name = "NC3";
            this.NC3.TabStop = false;
            this.NC3.Click += new System.EventHandler(this.NC3_Click);
            // 
            // PC4
            // 
            resources.ApplyResources(this.PC4, "PC4");
            this.PC4.BackColor = System.Drawing.Color.MediumSpringGreen;
            this.PC4.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC4.Name = "PC4";
            this.PC4.TabStop = false;
            this.PC4.Click += new System.EventHandler(this.PC4_Click);
            // 
            // NC4
            // 
            resources.ApplyResources(this.NC4, "NC4");
            this.NC4.BackColor = System.Drawing.Color.Indigo;
            this.NC4.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC4.Name = "NC4";
            this.NC4.TabStop = false;
            this.NC4.Click += new System.EventHandler(this.NC4_Click);
            // 
            // PC5
            // 
            resources.ApplyResources(this.PC5, "PC5");
            this.PC5.BackColor = System.Drawing.Color.Maroon;
            this.PC5.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC5.Name = "PC5";
            this.PC5.TabStop = false;
            this.PC5.Click += new System.EventHandler(this.PC5_Click);
            // 
            // NC5
            // 
            resources.ApplyResources(this.NC5, "NC5");
            this.NC5.BackColor = System.Drawing.Color.Lime;
            this.NC5.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC5.Name = "NC5";
            this.NC5.TabStop = false;
            this.NC5.Click += new System.EventHandler(this.NC5_Click);
            // 
            // NC6
            // 
            resources.ApplyResources(this.NC6, "NC6");
            this.NC6.BackColor = System.Drawing.Color.Pink;
            this.NC6.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC6.Name = "NC6";
            this.NC6.TabStop = false;
            this.NC6.Click += new System.EventHandler(this.NC6_Click);
            // 
            // PC6
            // 
            resources.ApplyResources(this.PC6, "PC6");
            this.PC6.BackColor = System.Drawing.Color.Salmon;
            this.PC6.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC6.Name = "PC6";
            this.PC6.TabStop = false;
            this.PC6.Click += new System.EventHandler(this.PC6_Click);
            // 
            // PC7
            // 
            resources.ApplyResources(this.PC7, "PC7");
            this.PC7.BackColor = System.Drawing.Color.Chocolate;
            this.PC7.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC7.Name = "PC7";
            this.PC7.TabStop = false;
            this.PC7.Click += new System.EventHandler(this.PC7_Click);
            // 
            // PC8
            // 
            resources.ApplyResources(this.PC8, "PC8");
            this.PC8.BackColor = System.Drawing.Color.Goldenrod;
            this.PC8.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.PC8.Name = "PC8";
            this.PC8.TabStop = false;
            this.PC8.Click += new System.EventHandler(this.PC8_Click);
            // 
            // NC7
            // 
            resources.ApplyResources(this.NC7, "NC7");
            this.NC7.BackColor = System.Drawing.Color.Aqua;
            this.NC7.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC7.Name = "NC7";
            this.NC7.TabStop = false;
            this.NC7.Click += new System.EventHandler(this.NC7_Click);
            // 
            // NC8
            // 
            resources.ApplyResources(this.NC8, "NC8");
            this.NC8.BackColor = System.Drawing.Color.DarkSlateGray;
            this.NC8.Cursor = System.Windows.Forms.Cursors.PanWest;
            this.NC8.Name = "NC8";
            this.NC8.TabStop = false;
            this.NC8.Click += new System.EventHandler(this.NC8_Click);
            // 
            // minil
            // 
            resources.ApplyResources(this.minil, "minil");
            this.minil.BackColor = System.Drawing.Color.WhiteSmoke;
            this.minil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minil.Name = "minil";
            this.minil.Click += new System.EventHandler(this.minil_Click);
            this.minil.MouseDown += new System.Windows.Forms.MouseEventHandler(this.minil_MouseDown);
            this.minil.MouseEnter += new System.EventHandler(this.minil_MouseEnter);
            this.minil.MouseLeave += new System.EventHandler(this.minil_MouseLeave);
            // 
            // Search
            // 
            resources.ApplyResources(this.Search, "Search");
            this.Search.BackColor = System.Drawing.Color.White;
            this.Search.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Search.Name = "Search";
            this.Search.TabStop = false;
            this.Search.Tag = "";
            this.Search.TextChanged += new System.EventHandler(this.Search_TextChanged);
            // 
            // Matches
            // 
            this.Matches.AutoEllipsis = true;
            resources.ApplyResources(this.Matches, "Matches");
            this.Matches.BackColor = System.Drawing.Color.Black;
            this.Matches.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Matches.Name = "Matches";
            // 
            // showcontrols
            // 
            resources.ApplyResources(this.showcontrols, "showcontrols");
            this.showcontrols.BackColor = System.Drawing.Color.WhiteSmoke;
            this.showcontrols.Cursor = System.Windows.Forms.Cursors.Hand;
            this.showcontrols.Name = "showcontrols";
            this.showcontrols.Click += new System.EventHandler(this.showcontrols_Click);
            this.showcontrols.MouseDown += new System.Windows.Forms.MouseEventHandler(this.showcontrols_MouseDown);
            this.showcontrols.MouseEnter += new System.EventHandler(this.showcontrols_MouseEnter);
            this.showcontrols.MouseLeave += new System.EventHandler(this.showcontrols_MouseLeave);
            // 
            // ControlKeys
            // 
            this.ControlKeys.AutoEllipsis = true;
            resources.ApplyResources(this.ControlKeys, "ControlKeys");
            this.ControlKeys.BackColor = System.Drawing.Color.Black;
            this.ControlKeys.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ControlKeys.Name = "ControlKeys";
            // 
            // Trailerb
            // 
            resources.ApplyResources(this.Trailerb, "Trailerb");
            this.Trailerb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Trailerb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Trailerb.Name = "Trailerb";
            this.Trailerb.Click += new System.EventHandler(this.Trailerb_Click);
            this.Trailerb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trailerb_MouseDown);
            this.Trailerb.MouseEnter += new System.EventHandler(this.Trailerb_MouseEnter);
            this.Trailerb.MouseLeave += new System.EventHandler(this.Trailerb_MouseLeave);
            // 
            // Infob
            // 
            resources.ApplyResources(this.Infob, "Infob");
            this.Infob.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Infob.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Infob.Name = "Infob";
            this.Infob.Click += new System.EventHandler(this.Infob_Click);
            this.Infob.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Infob_MouseDown);
            this.Infob.MouseEnter += new System.EventHandler(this.Infob_MouseEnter);
            this.Infob.MouseLeave += new System.EventHandler(this.Infob_MouseLeave);
            // 
            // Browser
            // 
            resources.ApplyResources(this.Browser, "Browser");
            this.Browser.Name = "Browser";
            this.Browser.ScriptErrorsSuppressed = true;
            this.Browser.TabStop = false;
            this.Browser.Url = new System.Uri("", System.UriKind.Relative);
            this.Browser.WebBrowserShortcutsEnabled = false;
            this.Browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.Browser_DocumentCompleted);
            this.Browser.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.Browser_ProgressChanged);
            this.Browser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Browser_PreviewKeyDown);
            // 
            // webProgressBar
            // 
            resources.ApplyResources(this.webProgressBar, "webProgressBar");
            this.webProgressBar.Name = "webProgressBar";
            this.webProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.webProgressBar.UseWaitCursor = true;
            // 
            // Cbl
            // 
            resources.ApplyResources(this.Cbl, "Cbl");
            this.Cbl.BackColor = System.Drawing.Color.Gold;
            this.Cbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Cbl.ForeColor = System.Drawing.Color.Black;
            this.Cbl.Name = "Cbl";
            this.Cbl.Click += new System.EventHandler(this.Cbl_Click);
            this.Cbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Cbl_MouseDown);
            this.Cbl.MouseEnter += new System.EventHandler(this.Cbl_MouseEnter);
            this.Cbl.MouseLeave += new System.EventHandler(this.Cbl_MouseLeave);
            // 
            // cck
            // 
            this.cck.BackColor = System.Drawing.Color.Gold;
            this.cck.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cck, "cck");
            this.cck.ForeColor = System.Drawing.Color.Black;
            this.cck.Name = "cck";
            this.cck.Click += new System.EventHandler(this.cck_Click);
            this.cck.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cck_MouseDown);
            this.cck.MouseEnter += new System.EventHandler(this.cck_MouseEnter);
            this.cck.MouseLeave += new System.EventHandler(this.cck_MouseLeave);
            // 
            // MyLink
            // 
            resources.ApplyResources(this.MyLink, "MyLink");
            this.MyLink.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MyLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MyLink.Name = "MyLink";
            this.MyLink.Click += new System.EventHandler(this.MyLink_Click);
            this.MyLink.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyLink_MouseDown);
            this.MyLink.MouseEnter += new System.EventHandler(this.MyLink_MouseEnter);
            this.MyLink.MouseLeave += new System.EventHandler(this.MyLink_MouseLeave);
            // 
            // LangComboBox
            // 
            this.LangComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.LangComboBox, "LangComboBox");
            this.LangComboBox.Items.AddRange(new object[] {
            resources.GetString("LangComboBox.Items"),
            resources.GetString("LangComboBox.Items1"),
            resources.GetString("LangComboBox.Items2"),
            resources.GetString("LangComboBox.Items3"),
            resources.GetString("LangComboBox.Items4")});
            this.LangComboBox.Name = "LangComboBox";
            this.LangComboBox.TabStop = false;
            this.LangComboBox.SelectedIndexChanged += new System.EventHandler(this.LangComboBox_SelectedIndexChanged);
            // 
            // Support
            // 
            this.Support.BackColor = System.Drawing.Color.Green;
            this.Support.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.Support, "Support");
            this.Support.ForeColor = System.Drawing.Color.White;
            this.Support.Name = "Support";
            this.Support.Click += new System.EventHandler(this.Support_Click);
            this.Support.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Support_MouseDown);
            this.Support.MouseEnter += new System.EventHandler(this.Support_MouseEnter);
            this.Support.MouseLeave += new System.EventHandler(this.Support_MouseLeave);
            // 
            // AutoZoomCheckbox
            // 
            this.AutoZoomCheckbox.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.AutoZoomCheckbox, "AutoZoomCheckbox");
            this.AutoZoomCheckbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AutoZoomCheckbox.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.AutoZoomCheckbox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Green;
            this.AutoZoomCheckbox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gold;
            this.AutoZoomCheckbox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.AutoZoomCheckbox.ForeColor = System.Drawing.Color.White;
            this.AutoZoomCheckbox.Name = "AutoZoomCheckbox";
            this.AutoZoomCheckbox.UseVisualStyleBackColor = false;
            this.AutoZoomCheckbox.CheckedChanged += new System.EventHandler(this.AutoZoomCheckbox_CheckedChanged);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gold;
            this.Controls.Add(this.AutoZoomCheckbox);
            this.Controls.Add(this.Support);
            this.Controls.Add(this.LangComboBox);
            this.Controls.Add(this.cck);
            this.Controls.Add(this.ControlKeys);
            this.Controls.Add(this.webProgressBar);
            this.Controls.Add(this.Cbl);
            this.Controls.Add(this.MyLink);
            this.Controls.Add(this.showcontrols);
            this.Controls.Add(this.minil);
            this.Controls.Add(this.Salirl);
            this.Controls.Add(this.Browser);
            this.Controls.Add(this.Infob);
            this.Controls.Add(this.Trailerb);
            this.Controls.Add(this.Matches);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.Search);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.Playl);
            this.Controls.Add(this.Loadr);
            this.Controls.Add(this.Error);
            this.Controls.Add(this.dcover);
            this.Controls.Add(this.Cover);
            this.Controls.Add(this.PC1);
            this.Controls.Add(this.NC1);
            this.Controls.Add(this.NC2);
            this.Controls.Add(this.PC2);
            this.Controls.Add(this.Plot);
            this.Controls.Add(this.PC3);
            this.Controls.Add(this.NC3);
            this.Controls.Add(this.PC4);
            this.Controls.Add(this.NC4);
            this.Controls.Add(this.PC5);
            this.Controls.Add(this.NC5);
            this.Controls.Add(this.NC6);
            this.Controls.Add(this.PC6);
            this.Controls.Add(this.PC7);
            this.Controls.Add(this.PC8);
            this.Controls.Add(this.NC7);
            this.Controls.Add(this.NC8);
            this.ActiveControl = this.Search;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.MouseHover += new System.EventHandler(this.Form1_MouseHover);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.Cover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NC8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private unsafe ulong getPointerAdress(movie** nodo)
        {
            return (ulong)nodo;
        }

        private unsafe ulong getPointedAdress(movie* nodo)
        {
            return (ulong)nodo;
        }

        /// <summary>
        /// nodo must not be null. A one-node ring links to itself, so that node's Next is the node
        /// itself.
        /// </summary>
        private unsafe movie* nextMovie(movie* nodo)
        {
            return nodo->Next;
        }

        /// <summary>
        /// Same rule as nextMovie. In a one-node ring, both directions lead back to nodo.
        /// </summary>
        private unsafe movie* prevMovie(movie* nodo)
        {
            return nodo->Prev;
        }

        /// <summary>
        /// Shows nodo: its title, its plot from the .txt file beside the video, its cover, and the
        /// covers of the eight movies before it in PC1 to PC8 and of the eight after it in NC1 to
        /// NC8. With auto-zoom on, the boxes load synchronously and autoZoom follows the cover.
        /// </summary>
        private unsafe movie* loadMovie(movie* nodo)
        {
            // WaitOnLoad has to be set before any ImageLocation below is assigned. autoZoom at the
            // end reads Cover.Image, which is filled by then only when loading is synchronous.
            if (enableAutoZoom == 1)
                enableWaitOnLoad();
            else
                disableWaitOnLoad();
            Title.Text = LPCWSTRtoString(nodo->Title);
            // The plot file shares the video's path with its extension swapped, for example
            // films\Alien.mkv gives films\Alien.txt. A missing file empties Plot, so the previous
            // movie's text does not linger.
            System.String plot = System.IO.Path.ChangeExtension(LPCWSTRtoString(nodo->FilePath), ".txt");
            if (System.IO.File.Exists(plot))
                Plot.Text = System.IO.File.ReadAllText(plot);
            else
                Plot.Text = "";
            // Index k of each array is the box for distance k+1 from nodo, so both arrays must
            // keep their 1-to-8 order.
            System.Windows.Forms.PictureBox[] anteriores = { PC1, PC2, PC3, PC4, PC5, PC6, PC7, PC8 };
            System.Windows.Forms.PictureBox[] siguientes = { NC1, NC2, NC3, NC4, NC5, NC6, NC7, NC8 };
            movie* anterior = nodo, siguiente = nodo;
            // Each pass steps both walkers one node further out, so PC(k) gets the node k back and
            // NC(k) the node k forward. In a ring shorter than 17 nodes the covers repeat. With
            // three movies A, B, C and A on screen, NC1 and PC2 both show B.
            for (System.SByte vez = 0; vez < 8; vez++)
            {
                anterior = prevMovie(anterior);
                siguiente = nextMovie(siguiente);
                loadCover(anteriores[vez], anterior);
                loadCover(siguientes[vez], siguiente);
            }
            // The main cover is loaded after the sixteen side boxes. A result of 0 shows the
            // dcover panel and the Error label together.
            System.Boolean sinCaratula = loadCover(Cover, nodo) == 0;
            dcover.Visible = sinCaratula;
            Error.Visible = sinCaratula;
            if (sinCaratula)
                noCoverErrorLoadText();
            // autoZoom runs last because it measures the cover image that was just loaded.
            if (enableAutoZoom == 1)
                autoZoom();
            // Callers store this return value as the current node. This is how peliculas and
            // resultList follow the movie on screen.
            return nodo;
        }

        /// <summary>
        /// A null nodo, an empty gallery, is returned as it is.
        /// </summary>
        private unsafe movie* loadNextMovie(movie* nodo)
        {
            return nodo == null ? null : loadMovie(nextMovie(nodo));
        }

        private unsafe movie* loadPrevMovie(movie* nodo)
        {
            // Mirrors loadNextMovie, stepping one node back instead.
            return nodo == null ? null : loadMovie(prevMovie(nodo));
        }

        /// <summary>
        /// Links nodo in at the end of the ring that starts at inicio, just before inicio, and
        /// returns the ring's start. With a null inicio, nodo becomes a ring linked to itself.
        /// </summary>
        private unsafe movie* appendNode(movie* inicio, movie* nodo)
        {
            if (inicio == null)
            {
                // With both links on itself, the do-while walks in countNodes and assignId visit a
                // lone node exactly once and stop.
                nodo->Next = nodo->Prev = nodo;
                return nodo;
            }
            // The order matters: inicio->Prev, the old tail, is read into nodo->Prev and used to
            // link the tail forward before it is overwritten. For a ring A, B, appending C gives
            // C.Next=A, C.Prev=B, B.Next=C and A.Prev=C.
            nodo->Next = inicio;
            nodo->Prev = inicio->Prev;
            inicio->Prev->Next = nodo;
            inicio->Prev = nodo;
            return inicio;
        }

        /// <summary>
        /// Points caja at nodo's cover. Returns 0, leaving caja empty, when nodo has no cover or
        /// when the cover fails to load, which throws only while WaitOnLoad is on.
        /// </summary>
        private unsafe System.SByte loadCover(System.Windows.Forms.PictureBox caja, movie* nodo)
        {
            if (nodo->CoverPath != null)
                try
                {
                    // With WaitOnLoad off, the image loads in the background, so this returns 1
                    // even if the file later fails to load.
                    caja.ImageLocation = LPCWSTRtoString(nodo->CoverPath);
                    return 1;
                }
                catch (System.Exception)
                {
                }
            // Both properties are cleared so the box does not keep the image of the movie it
            // showed before.
            caja.ImageLocation = null;
            caja.Image = null;
            return 0;
        }

        /// <summary>
        /// Walks the ring once and sets every node's Id to 0. nodo must not be null, because the
        /// do-while reads it before any test.
        /// </summary>
        private unsafe System.SByte assignId(movie* nodo)
        {
            movie* inicio = nodo;
            do
            {
                nodo->Id = 0;
                nodo = nodo->Next;
            } while (nodo != inicio);
            return 1;
        }

        private unsafe System.String LPCWSTRtoString(char* str)
        {
            // The string is read up to the first null character. Marshal.StringToHGlobalUni, which
            // Form1_Load uses to make these strings, writes that terminator.
            return new System.String(str);
        }

        private System.SByte printTab(System.SByte level)
        {
            for (System.SByte vez = 0; vez < level; vez++)
                textBox1.Text += "     ";
            return 1;
        }

        /// <summary>
        /// Counts nodes with a do-while until it reaches the start again, so a ring of 3 returns 3
        /// and a lone node returns 1. nodo must not be null.
        /// </summary>
        private unsafe System.UInt64 countNodes(movie* nodo)
        {
            System.UInt64 cant = 0;
            movie* inicio = nodo;
            do
            {
                cant++;
                nodo = nodo->Next;
            } while (nodo != inicio);
            return cant;
        }

        private unsafe movie* getRandom(movie* nodo)
        {
            System.UInt64 cant = countNodes(nodo);
            if (cant > 1)
            {
                // For example, with 5 nodes and a draw of 12, salto is 12 % 5 = 2, and the walk
                // lands two nodes ahead.
                System.UInt64 salto = (System.UInt64)new System.Random().Next(32768) % cant;
                movie* inicio = nodo;
                for (System.UInt64 vez = 0; vez < salto; vez++)
                    nodo = nodo->Next;
                // A salto of 0 returns to the start and is pushed one node on. So with two or more
                // nodes the result is never the current movie, and the next node is picked for a
                // salto of both 0 and 1.
                if (nodo == inicio)
                    nodo = nodo->Next;
            }
            return nodo;
        }

        private unsafe movie* deleteListMinusOne(movie* nodo)
        {
            nodo->Prev = null;
            nodo->Next = null;
            return nodo;
        }

        private unsafe System.SByte deleteList(movie* nodo)
        {
            // The count is taken first because once a node is freed, the walk can no longer detect
            // its return to the start.
            System.UInt64 cant = countNodes(nodo);
            for (System.UInt64 vez = 0; vez < cant; vez++)
            {
                // Next is read before FreeHGlobal because the node's memory is released by that
                // call. Only the nodes are freed, and the strings they point to are left
                // allocated.
                movie* siguiente = nodo->Next;
                System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)nodo);
                nodo = siguiente;
            }
            return 1;
        }

        private System.String imFeelingLuckyString()
        {
            // The prefix ends in q=, so generateLink appends the escaped search words straight
            // after it.
            return "http://google.com/search?btnI=I%27m+Feeling+Lucky&q=";
        }
        /// <summary>
        /// Hides the same five controls that openControlKeys shows. showcontrols_Click decides
        /// between the two by reading ControlKeys.Visible.
        /// </summary>
        private void closeControlKeys()
        {
            ControlKeys.Visible = false;
            LangComboBox.Visible = false;
            cck.Visible = false;
            Support.Visible = false;
            AutoZoomCheckbox.Visible = false;
        }
        private void openControlKeys()
        {
            cck.Visible = true;
            Support.Visible = true;
            ControlKeys.Visible = true;
            LangComboBox.Visible = true;
            AutoZoomCheckbox.Visible = true;
        }
        private void hideBrowser()
        {
            webProgressBar.Visible = false;
            webLoaded = -1;
            Browser.Visible = false;
            Cbl.Visible = false;
            // Navigating to about:blank makes DocumentCompleted fire once more, and that handler
            // checks for this address so the blank page does not reopen the browser.
            Browser.Url = new System.Uri("about:blank");
            // Focus can only succeed on a visible, enabled box, so without this guard the empty
            // loop would never end.
            if (Search.Enabled == true && Search.Visible == true)
                while (!Search.Focus())
                {
                }
        }
        private void maxZoom()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width != 0)
                PC7.Size = new System.Drawing.Size(0, 100);
            if (PC6.Width != 0)
                PC6.Size = new System.Drawing.Size(0, 100);
            if (PC5.Width != 0)
                PC5.Size = new System.Drawing.Size(0, 100);
            if (PC4.Width != 0)
                PC4.Size = new System.Drawing.Size(0, 100);
            if (PC3.Width != 0)
                PC3.Size = new System.Drawing.Size(0, 100);
            if (PC2.Width != 0)
                PC2.Size = new System.Drawing.Size(0, 100);
            if (PC1.Width != 0)
                PC1.Size = new System.Drawing.Size(0, 100);
            if (NC1.Width != 0)
                NC1.Size = new System.Drawing.Size(0, 100);
            if (NC2.Width != 0)
                NC2.Size = new System.Drawing.Size(0, 100);
            if (NC3.Width != 0)
                NC3.Size = new System.Drawing.Size(0, 100);
            if (NC4.Width != 0)
                NC4.Size = new System.Drawing.Size(0, 100);
            if (NC5.Width != 0)
                NC5.Size = new System.Drawing.Size(0, 100);
            if (NC6.Width != 0)
                NC6.Size = new System.Drawing.Size(0, 100);
            if (NC7.Width != 0)
                NC7.Size = new System.Drawing.Size(0, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// zoomK leaves the K nearest pairs, PC1 to PCK and NC1 to NCK, visible and gives the rest
        /// width 0. A hidden box is opened at width 50, while a box that is already visible keeps
        /// its width, for example defaultCwidth after zoomOut.
        /// </summary>
        private void zoom1()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width != 0)
                PC7.Size = new System.Drawing.Size(0, 100);
            if (PC6.Width != 0)
                PC6.Size = new System.Drawing.Size(0, 100);
            if (PC5.Width != 0)
                PC5.Size = new System.Drawing.Size(0, 100);
            if (PC4.Width != 0)
                PC4.Size = new System.Drawing.Size(0, 100);
            if (PC3.Width != 0)
                PC3.Size = new System.Drawing.Size(0, 100);
            if (PC2.Width != 0)
                PC2.Size = new System.Drawing.Size(0, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width != 0)
                NC2.Size = new System.Drawing.Size(0, 100);
            if (NC3.Width != 0)
                NC3.Size = new System.Drawing.Size(0, 100);
            if (NC4.Width != 0)
                NC4.Size = new System.Drawing.Size(0, 100);
            if (NC5.Width != 0)
                NC5.Size = new System.Drawing.Size(0, 100);
            if (NC6.Width != 0)
                NC6.Size = new System.Drawing.Size(0, 100);
            if (NC7.Width != 0)
                NC7.Size = new System.Drawing.Size(0, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// Same scheme as zoom1 with two visible pairs, PC1, PC2, NC1 and NC2.
        /// </summary>
        private void zoom2()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width != 0)
                PC7.Size = new System.Drawing.Size(0, 100);
            if (PC6.Width != 0)
                PC6.Size = new System.Drawing.Size(0, 100);
            if (PC5.Width != 0)
                PC5.Size = new System.Drawing.Size(0, 100);
            if (PC4.Width != 0)
                PC4.Size = new System.Drawing.Size(0, 100);
            if (PC3.Width != 0)
                PC3.Size = new System.Drawing.Size(0, 100);
            if (PC2.Width == 0)
                PC2.Size = new System.Drawing.Size(50, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width == 0)
                NC2.Size = new System.Drawing.Size(50, 100);
            if (NC3.Width != 0)
                NC3.Size = new System.Drawing.Size(0, 100);
            if (NC4.Width != 0)
                NC4.Size = new System.Drawing.Size(0, 100);
            if (NC5.Width != 0)
                NC5.Size = new System.Drawing.Size(0, 100);
            if (NC6.Width != 0)
                NC6.Size = new System.Drawing.Size(0, 100);
            if (NC7.Width != 0)
                NC7.Size = new System.Drawing.Size(0, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// Three visible pairs. Browser_DocumentCompleted also uses this method to narrow the strip
        /// when a page is shown.
        /// </summary>
        private void zoom3()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width != 0)
                PC7.Size = new System.Drawing.Size(0, 100);
            if (PC6.Width != 0)
                PC6.Size = new System.Drawing.Size(0, 100);
            if (PC5.Width != 0)
                PC5.Size = new System.Drawing.Size(0, 100);
            if (PC4.Width != 0)
                PC4.Size = new System.Drawing.Size(0, 100);
            if (PC3.Width == 0)
                PC3.Size = new System.Drawing.Size(50, 100);
            if (PC2.Width == 0)
                PC2.Size = new System.Drawing.Size(50, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width == 0)
                NC2.Size = new System.Drawing.Size(50, 100);
            if (NC3.Width == 0)
                NC3.Size = new System.Drawing.Size(50, 100);
            if (NC4.Width != 0)
                NC4.Size = new System.Drawing.Size(0, 100);
            if (NC5.Width != 0)
                NC5.Size = new System.Drawing.Size(0, 100);
            if (NC6.Width != 0)
                NC6.Size = new System.Drawing.Size(0, 100);
            if (NC7.Width != 0)
                NC7.Size = new System.Drawing.Size(0, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// Four visible pairs, PC1 to PC4 and NC1 to NC4.
        /// </summary>
        private void zoom4()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width != 0)
                PC7.Size = new System.Drawing.Size(0, 100);
            if (PC6.Width != 0)
                PC6.Size = new System.Drawing.Size(0, 100);
            if (PC5.Width != 0)
                PC5.Size = new System.Drawing.Size(0, 100);
            if (PC4.Width == 0)
                PC4.Size = new System.Drawing.Size(50, 100);
            if (PC3.Width == 0)
                PC3.Size = new System.Drawing.Size(50, 100);
            if (PC2.Width == 0)
                PC2.Size = new System.Drawing.Size(50, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width == 0)
                NC2.Size = new System.Drawing.Size(50, 100);
            if (NC3.Width == 0)
                NC3.Size = new System.Drawing.Size(50, 100);
            if (NC4.Width == 0)
                NC4.Size = new System.Drawing.Size(50, 100);
            if (NC5.Width != 0)
                NC5.Size = new System.Drawing.Size(0, 100);
            if (NC6.Width != 0)
                NC6.Size = new System.Drawing.Size(0, 100);
            if (NC7.Width != 0)
                NC7.Size = new System.Drawing.Size(0, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// Five visible pairs. autoZoom picks this one for square-ish covers.
        /// </summary>
        private void zoom5()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width != 0)
                PC7.Size = new System.Drawing.Size(0, 100);
            if (PC6.Width != 0)
                PC6.Size = new System.Drawing.Size(0, 100);
            if (PC5.Width == 0)
                PC5.Size = new System.Drawing.Size(50, 100);
            if (PC4.Width == 0)
                PC4.Size = new System.Drawing.Size(50, 100);
            if (PC3.Width == 0)
                PC3.Size = new System.Drawing.Size(50, 100);
            if (PC2.Width == 0)
                PC2.Size = new System.Drawing.Size(50, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width == 0)
                NC2.Size = new System.Drawing.Size(50, 100);
            if (NC3.Width == 0)
                NC3.Size = new System.Drawing.Size(50, 100);
            if (NC4.Width == 0)
                NC4.Size = new System.Drawing.Size(50, 100);
            if (NC5.Width == 0)
                NC5.Size = new System.Drawing.Size(50, 100);
            if (NC6.Width != 0)
                NC6.Size = new System.Drawing.Size(0, 100);
            if (NC7.Width != 0)
                NC7.Size = new System.Drawing.Size(0, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// Six visible pairs, with PC7, PC8, NC7 and NC8 hidden.
        /// </summary>
        private void zoom6()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width != 0)
                PC7.Size = new System.Drawing.Size(0, 100);
            if (PC6.Width == 0)
                PC6.Size = new System.Drawing.Size(50, 100);
            if (PC5.Width == 0)
                PC5.Size = new System.Drawing.Size(50, 100);
            if (PC4.Width == 0)
                PC4.Size = new System.Drawing.Size(50, 100);
            if (PC3.Width == 0)
                PC3.Size = new System.Drawing.Size(50, 100);
            if (PC2.Width == 0)
                PC2.Size = new System.Drawing.Size(50, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width == 0)
                NC2.Size = new System.Drawing.Size(50, 100);
            if (NC3.Width == 0)
                NC3.Size = new System.Drawing.Size(50, 100);
            if (NC4.Width == 0)
                NC4.Size = new System.Drawing.Size(50, 100);
            if (NC5.Width == 0)
                NC5.Size = new System.Drawing.Size(50, 100);
            if (NC6.Width == 0)
                NC6.Size = new System.Drawing.Size(50, 100);
            if (NC7.Width != 0)
                NC7.Size = new System.Drawing.Size(0, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// Seven visible pairs, with only PC8 and NC8 hidden.
        /// </summary>
        private void zoom7()
        {
            if (PC8.Width != 0)
                PC8.Size = new System.Drawing.Size(0, 100);
            if (PC7.Width == 0)
                PC7.Size = new System.Drawing.Size(50, 100);
            if (PC6.Width == 0)
                PC6.Size = new System.Drawing.Size(50, 100);
            if (PC5.Width == 0)
                PC5.Size = new System.Drawing.Size(50, 100);
            if (PC4.Width == 0)
                PC4.Size = new System.Drawing.Size(50, 100);
            if (PC3.Width == 0)
                PC3.Size = new System.Drawing.Size(50, 100);
            if (PC2.Width == 0)
                PC2.Size = new System.Drawing.Size(50, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width == 0)
                NC2.Size = new System.Drawing.Size(50, 100);
            if (NC3.Width == 0)
                NC3.Size = new System.Drawing.Size(50, 100);
            if (NC4.Width == 0)
                NC4.Size = new System.Drawing.Size(50, 100);
            if (NC5.Width == 0)
                NC5.Size = new System.Drawing.Size(50, 100);
            if (NC6.Width == 0)
                NC6.Size = new System.Drawing.Size(50, 100);
            if (NC7.Width == 0)
                NC7.Size = new System.Drawing.Size(50, 100);
            if (NC8.Width != 0)
                NC8.Size = new System.Drawing.Size(0, 100);
            return;
        }
        /// <summary>
        /// Opens every hidden box at width 50 and hides none. autoZoom uses it for tall covers and
        /// for a missing image.
        /// </summary>
        private void minZoom()
        {
            if (PC8.Width == 0)
                PC8.Size = new System.Drawing.Size(50, 100);
            if (PC7.Width == 0)
                PC7.Size = new System.Drawing.Size(50, 100);
            if (PC6.Width == 0)
                PC6.Size = new System.Drawing.Size(50, 100);
            if (PC5.Width == 0)
                PC5.Size = new System.Drawing.Size(50, 100);
            if (PC4.Width == 0)
                PC4.Size = new System.Drawing.Size(50, 100);
            if (PC3.Width == 0)
                PC3.Size = new System.Drawing.Size(50, 100);
            if (PC2.Width == 0)
                PC2.Size = new System.Drawing.Size(50, 100);
            if (PC1.Width == 0)
                PC1.Size = new System.Drawing.Size(50, 100);
            if (NC1.Width == 0)
                NC1.Size = new System.Drawing.Size(50, 100);
            if (NC2.Width == 0)
                NC2.Size = new System.Drawing.Size(50, 100);
            if (NC3.Width == 0)
                NC3.Size = new System.Drawing.Size(50, 100);
            if (NC4.Width == 0)
                NC4.Size = new System.Drawing.Size(50, 100);
            if (NC5.Width == 0)
                NC5.Size = new System.Drawing.Size(50, 100);
            if (NC6.Width == 0)
                NC6.Size = new System.Drawing.Size(50, 100);
            if (NC7.Width == 0)
                NC7.Size = new System.Drawing.Size(50, 100);
            if (NC8.Width == 0)
                NC8.Size = new System.Drawing.Size(50, 100);
            return;
        }
        private System.Single imageGetAspectRatio(System.Drawing.Image imagen)
        {
            System.Double anchoD;
            if (imagen == null) //-> dont delete or it will crash while conflict with try
                return 0;
            // The width goes through a double so the division is not done on integers. A 640 by
            // 480 image gives 1.333 rather than 1.
            anchoD = imagen.Width;
            return (System.Single)(anchoD / imagen.Height);
        }
        private void autoZoom()
        {
            // A null Cover.Image gives a ratio of 0, which falls through to minZoom. The wider the
            // cover, the fewer neighbors stay visible.
            System.Single aspectRatio = imageGetAspectRatio(Cover.Image);
            // Ratios from 14/9 upward both select zoom1. For example, 1920 by 1080 gives 1.778,
            // which is at least 16/9, so only PC1 and NC1 stay visible.
            if (aspectRatio >= (System.Single)(16.0 / 9.0))
            {
                zoom1();
                return;//16/9
            }
            if (aspectRatio < (System.Single)(16.0 / 9.0) && aspectRatio >= (System.Single)(14.0 / 9.0))
            {
                zoom1();
                return;//14/9
            }
            // Both sides are cast to float, so a 640 by 480 cover gives exactly the float of 12/9
            // and lands in this band, zoom2.
            if (aspectRatio < (System.Single)(14.0 / 9.0) && aspectRatio >= (System.Single)(12.0 / 9.0))
            {
                zoom2();
                return;//12/9
            }
            if (aspectRatio < (System.Single)(12.0 / 9.0) && aspectRatio >= (System.Single)(11.0 / 9.0))
            {
                zoom3();
                return;//11/9
            }
            if (aspectRatio < (System.Single)(11.0 / 9.0) && aspectRatio >= (System.Single)(10.0 / 9.0))
            {
                zoom4();
                return;//10/9
            }
            if (aspectRatio < (System.Single)(10.0 / 9.0) && aspectRatio >= (System.Single)(9.0 / 9.0))
            {
                zoom5();
                return;//9/9
            }
            if (aspectRatio < (System.Single)(9.0 / 9.0) && aspectRatio >= (System.Single)(8.0 / 9.0))
            {
                zoom6();
                return;//8/9
            }
            if (aspectRatio < (System.Single)(8.0 / 9.0) && aspectRatio >= (System.Single)(7.0 / 9.0))
            {
                zoom7();
                return;//7/9
            }
            // For example, a 1000 by 1500 poster gives 0.667, below 7/9 (about 0.778), so all
            // sixteen boxes are shown.
            if (aspectRatio < (System.Single)(7.0 / 9.0))
            {
                minZoom();
                return;//7/9<<<
            }
            return;
        }
        private void searchResultLoadText()
        {
            // One match uses the singular word and any other count the plural, so 3 gives "3
            // results." and 0 gives "0 results.".
            if (Idioma == "English" || Idioma == "")
            {
                if (searchResultCant == 1)
                    Matches.Text = "1 result.";
                else
                    Matches.Text = searchResultCant + " results.";
            }
            if (Idioma == "Español")
            {
                if (searchResultCant == 1)
                    Matches.Text = "1 resultado.";
                else
                    Matches.Text = searchResultCant + " resultados.";
            }
            if (Idioma == "Português")
            {
                if (searchResultCant == 1)
                    Matches.Text = "1 resultado.";
                else
                    Matches.Text = searchResultCant + " resultados.";
            }
            if (Idioma == "Deutsch")
            {
                if (searchResultCant == 1)
                    Matches.Text = "1 ergebnis.";
                else
                    Matches.Text = searchResultCant + " ergebnisse.";
            }
            if (Idioma == "Française")
            {
                if (searchResultCant == 1)
                    Matches.Text = "1 résultat.";
                else
                    Matches.Text = searchResultCant + " résultats.";
            }
            // A second line is added for 0, because Search_TextChanged then shows the whole ring
            // again instead of a result list.
            if (searchResultCant == 0)
            {
                if (Idioma == "English" || Idioma == "")
                    Matches.Text += "\r\nNow showing all movies.";
                if (Idioma == "Español")
                    Matches.Text += "\r\nAhora mostrando todas las películas.";
                if (Idioma == "Português")
                    Matches.Text += "\r\nAgora mostrando todos os filmes.";
                if (Idioma == "Deutsch")
                    Matches.Text += "\r\nJetzt zeigt alle Filme.";
                if (Idioma == "Française")
                    Matches.Text += "\r\nMaintenant, montrant tous les films.";
            }
        }
        private void noMoviesFoundErrorLoadText()
        {
            // Called from Form1_Load when no video is found, and again on a language change while
            // peliculas is null.
            if (Idioma == "English" || Idioma == "")
                Error.Text = "No movies were found.";
            if (Idioma == "Español")
                Error.Text = "No se encontraron películas.";
            if (Idioma == "Português")
                Error.Text = "Nenhum filme foi encontrado.";
            if (Idioma == "Deutsch")
                Error.Text = "Keine Filme gefunden.";
            if (Idioma == "Française")
                Error.Text = "Aucun film n'a été trouvé.";
        }
        private void noCoverErrorLoadText()
        {
            // Called whenever the shown movie has no loadable cover. A language change also sets
            // it while Error is hidden.
            if (Idioma == "English" || Idioma == "")
                Error.Text = "(No cover)";
            if (Idioma == "Español")
                Error.Text = "(Sin carátula)";
            if (Idioma == "Português")
                Error.Text = "(Sem capa)";
            if (Idioma == "Deutsch")
                Error.Text = "(keine Deckung)";
            if (Idioma == "Française")
                Error.Text = "(Pas de couverture)";
        }
        private void controlKeysLoadText()
        {
            // Along with the help text, this sets the captions of Playl, Loadr, Trailerb and
            // Infob. The key list here describes Form1_KeyDown and Form1_KeyUp and has to change
            // with them.
            if (Idioma == "English" || Idioma == "")
            {
                ControlKeys.Text = "" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "LANGUAGE:\r\nAUTOZOOM:\r\n" +
                "CONTROLS:\r\n" +
                "   NAVIGATE -> Left - Right\r\n" +
                "   ZOOM -> Up - Down\r\n" +
                "   LOAD RANDOM -> Tab\r\n" +
                "   SEARCH -> (type)\r\n" +
                "   MINIMIZE -> Escape\r\n" +
                "   +INFO -> Shift\r\n" +
                "   TRAILER -> Ctrl\r\n" +
                "   CLOSE BROWSER -> Backspace\r\n" +
                "   CHOOSE -> Enter" + "\r\n" + "\r\n" + "\"CHOOSE - your movie gallery on the fly\"" + "\r\n" + "Developed by Alex Rivera - Argentina\r\ncontact@gallery-author.example\r\nCopyright © 2013.";
                Playl.Text = "Choose";
                Loadr.Text = "Load random";
                Trailerb.Text = "Trailer";
                Infob.Text = "+Info";
            }
            if (Idioma == "Español")
            {
                ControlKeys.Text = "" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "IDIOMA:\r\nAUTOZOOM:\r\n" +
                "CONTROLES:\r\n" +
                "   NAVEGAR -> Izquierda - Derecha\r\n" +
                "   ZOOM -> Arriba - Abajo\r\n" +
                "   CARGA ALEATORIA -> Tab\r\n" +
                "   BUSCAR -> (tipear)\r\n" +
                "   MINIMIZAR -> Escape\r\n" +
                "   +INFO -> Shift\r\n" +
                "   TRAILER -> Ctrl\r\n" +
                "   CERRAR NAVEGADOR -> Backspace\r\n" +
                "   ELEGIR -> Enter" + "\r\n" + "\r\n" + "\"CHOOSE - Su galería de películas al instante\"" + "\r\n" + "Desarrollado por Alex Rivera - Argentina\r\ncontact@gallery-author.example\r\nCopyright © 2013.";
                Playl.Text = "Elegir";
                Loadr.Text = "Carga aleatoria";
                Trailerb.Text = "Trailer";
                Infob.Text = "+Info";
            }
            if (Idioma == "Português")
            {
                ControlKeys.Text = "" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "IDIOMA:\r\nAUTOZOOM:\r\n" +
                "CONTROLES:\r\n" +
                "   NAVEGAR -> Esquerda - Dereita\r\n" +
                "   ZOOM -> Acima - Abaixo\r\n" +
                "   CARREGAR ALEATÓRIA -> Tab\r\n" +
                "   PROCURAR -> (digitando)\r\n" +
                "   MINIMIZAR -> Escape\r\n" +
                "   +INFO -> Shift\r\n" +
                "   TRAILER -> Ctrl\r\n" +
                "   PERTO BROWSER -> Backspace\r\n" +
                "   ESCOLHER -> Enter" + "\r\n" + "\r\n" + "\"CHOOSE - Sua galeria de filmes instantaneamente\"" + "\r\n" + "Desenvolvido por Alex Rivera - Argentina\r\ncontact@gallery-author.example\r\nCopyright © 2013.";
                Playl.Text = "Escolher";
                Loadr.Text = "Carregar aleatória";
                Trailerb.Text = "Trailer";
                Infob.Text = "+Info";
            }
            if (Idioma == "Deutsch")
            {
                ControlKeys.Text = "" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "SPRACHE:\r\nAUTOZOOM:\r\n" +
                "KONTROLLEN:\r\n" +
                "   NAVIGIEREN -> Links - Rechts\r\n" +
                "   ZOOM -> Oben - Unten\r\n" +
                "   LOAD RANDOM -> Tab\r\n" +
                "   SUCHE -> (typ)\r\n" +
                "   MINIMIEREN -> Escape\r\n" +
                "   +INFO -> Shift\r\n" +
                "   TRAILER -> Ctrl\r\n" +
                "   SCHLIEßEN BROWSER -> Backspace\r\n" +
                "   WÄHLEN SIE -> Enter" + "\r\n" + "\r\n" + "\"CHOOSE - Ihre Galerie Filme sofort.\"" + "\r\n" + "Entwickelt von Alex Rivera - Argentina\r\ncontact@gallery-author.example\r\nCopyright © 2013.";
                Playl.Text = "Wählen Sie";
                Loadr.Text = "Load random";
                Trailerb.Text = "Trailer";
                Infob.Text = "+Info";
            }
            if (Idioma == "Française")
            {
                ControlKeys.Text = "" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "\r\n" +
                "LANGUE:\r\nAUTOZOOM:\r\n" +
                "CONTRÔLES:\r\n" +
                "   NAVIGUER -> Gauche - Droite\r\n" +
                "   ZOOM -> Haut - Bas\r\n" +
                "   CHARGE ALÉATOIRE -> Tab\r\n" +
                "   RECHERCHE -> (type)\r\n" +
                "   RÉDUIRE -> Escape\r\n" +
                "   +INFO -> Shift\r\n" +
                "   TRAILER -> Ctrl\r\n" +
                "   FERMER NAVIGATEUR -> Backspace\r\n" +
                "   CHOISIR -> Enter" + "\r\n" + "\r\n" + "\"CHOOSE - votre galerie vidéo à la volée\"" + "\r\n" + "Développé par Alex Rivera - Argentina\r\ncontact@gallery-author.example\r\nCopyright © 2013.";
                Playl.Text = "Choisir";
                Loadr.Text = "Change aléatoire";
                Trailerb.Text = "Annonce";
                Infob.Text = "+Info";
            }
        }
        private void supportLoadText()
        {
            // The text shown on the Support label, whose click opens the donation link through
            // Support_Click.
            if (Idioma == "English" || Idioma == "")
                Support.Text = "-IF YOU LIKED THIS FREE SOFTWARE\r\nPLEASE SUPPORT-" + "\r\n" + "Click here to make a small donation via PayPal™.";
            if (Idioma == "Español")
                Support.Text = "-SI TE GUSTÓ ESTE SOFTWARE GRATUITO\r\nPOR FAVOR AYUDA A SU DESARROLLO-" + "\r\n" + "Click aquí para hacer una pequeña donación via PayPal™.";
            if (Idioma == "Português")
                Support.Text = "-SE VOCÊ GOSTOU DESTE SOFTWARE LIVRE\r\nPOR FAVOR ME AJUDE O SEU DESENVOLVIMIENTO-" + "\r\n" + "Clique aqui para fazer uma pequena doação via PayPal™.";
            if (Idioma == "Deutsch")
                Support.Text = "-WENN SIE DIESE SOFTWARE FREI WIE\r\nBITTE HELFEN IHRE ENTWICKLUNG-" + "\r\n" + "Klicken Sie hier, um eine kleine Spende über PayPal™ machen.";
            if (Idioma == "Française")
                Support.Text = "-SI VOUS AVEZ AIMÉ CE LOGICIEL GRATUIT\r\nS'IL VOUS PLAÎT AIDE.-" + "\r\n" + "Cliquez ici pour faire un petit don via PayPal™.";
        }

        private void Form1_Shown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Restores the saved settings, then builds peliculas from the video files of the folder
        /// the program is started in, in order of file name, and shows the first one. With no
        /// movie, peliculas stays null and Error says so.
        /// </summary>
        private unsafe void Form1_Load(System.Object sender, System.EventArgs e)
        {
            // This must run before any zoom or autoZoom call, since those change PC1's width.
            defaultCwidth = (System.UInt32)PC1.Width;
            CHOOSEWEBSITE = "http://gallery-author.example/";
            DONATIONLINK = "https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=contact%40gallery-author.example";

            // Selecting the saved language sets Idioma and loads every text through
            // LangComboBox_SelectedIndexChanged.
            Idioma = "";
            if (System.IO.File.Exists(LANGUAGEFILE))
                LangComboBox.SelectedItem = System.IO.File.ReadAllText(LANGUAGEFILE);
            // If no settings file exists, or its text is not one of the items, the selection
            // handler has not run and Idioma is still empty, so the English texts are loaded here.
            if (Idioma == "")
            {
                controlKeysLoadText();
                supportLoadText();
            }
            // Only the exact text "1" turns auto-zoom on. Setting Checked runs
            // AutoZoomCheckbox_CheckedChanged, which writes the file again, and this has to happen
            // before loadMovie below so the first movie uses the setting.
            if (System.IO.File.Exists(ZOOMFILE))
                AutoZoomCheckbox.Checked = System.IO.File.ReadAllText(ZOOMFILE) == "1";

            // Extensions are compared after ToLowerInvariant, so a file named Film.MKV is taken as
            // a video.
            System.String[] videos = { ".avi", ".mkv", ".mp4", ".m4v", ".mpg", ".mpeg", ".mov", ".wmv", ".flv", ".vob" };
            System.String[] imagenes = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };
            System.String[] archivos = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory());
            // This sort sets the ring's order. For example, A.mkv comes before b.avi whatever the
            // case of the names.
            System.Array.Sort(archivos, System.StringComparer.OrdinalIgnoreCase);
            movie* inicio = null;
            foreach (System.String archivo in archivos)
            {
                if (System.Array.IndexOf(videos, System.IO.Path.GetExtension(archivo).ToLowerInvariant()) < 0)
                    continue;
                // AllocHGlobal memory is not cleared, so each field this code reads is set
                // explicitly: Title, FilePath and CoverPath here, and Next and Prev in appendNode.
                movie* nodo = (movie*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(movie));
                nodo->Title = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(System.IO.Path.GetFileNameWithoutExtension(archivo));
                nodo->FilePath = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(archivo);
                nodo->CoverPath = null;
                // Image extensions are tried in array order and the first file that exists is
                // kept. With both Alien.jpg and Alien.png present, Alien.jpg becomes the cover.
                foreach (System.String extension in imagenes)
                {
                    System.String caratula = System.IO.Path.ChangeExtension(archivo, extension);
                    if (nodo->CoverPath == null && System.IO.File.Exists(caratula))
                        nodo->CoverPath = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(caratula);
                }
                inicio = appendNode(inicio, nodo);
            }
            // peliculas stays null here, and every key and click handler checks for that before
            // using a ring.
            if (inicio == null)
            {
                noMoviesFoundErrorLoadText();
                Error.Visible = true;
                return;
            }
            assignId(inicio);
            // The ring's start, the first video in sort order, becomes the first movie shown.
            peliculas = loadMovie(inicio);
        }

        /// <summary>
        /// Rebuilds resultList from the movies whose title contains the typed text, ignoring case,
        /// and shows its first match. Empty text, or text that matches nothing, shows peliculas
        /// again.
        /// </summary>
        private unsafe void Search_TextChanged(System.Object sender, System.EventArgs e)
        {
            // With no movies loaded there is nothing to search, and resultList stays null.
            if (peliculas == null)
                return;
            // The result nodes share their strings with the nodes of peliculas, so only the nodes
            // are freed.
            if (resultList != null)
                deleteList(resultList);
            // These resets come before the rebuild so that an empty or unmatched search leaves
            // navigation on peliculas.
            resultList = null;
            searchingNow = 0;
            searchResultCant = 0;
            // Clearing the text shows peliculas at the node it was on before the search.
            if (Search.Text == "")
            {
                Matches.Visible = false;
                peliculas = loadMovie(peliculas);
                return;
            }
            movie* nodo = peliculas;
            do
            {
                // This is a substring match that ignores case under the current culture, so "ali"
                // finds "Alien".
                if (LPCWSTRtoString(nodo->Title).IndexOf(Search.Text, System.StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    // The struct copy brings over every field, pointers included. appendNode then
                    // overwrites Next and Prev, so the copy joins resultList while the original
                    // keeps its links in peliculas.
                    movie* copia = (movie*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(movie));
                    *copia = *nodo;
                    resultList = appendNode(resultList, copia);
                    searchResultCant++;
                }
                // The loop walks exactly one lap of peliculas, starting at the movie on screen, so
                // results appear in ring order from that movie onward.
                nodo = nodo->Next;
            } while (nodo != peliculas);
            searchResultLoadText();
            Matches.Visible = true;
            // With no match, searchResultCant is 0 and Matches says so and notes that all movies
            // are shown, while peliculas is loaded again.
            if (resultList == null)
            {
                peliculas = loadMovie(peliculas);
                return;
            }
            searchingNow = 1;
            resultList = loadMovie(resultList);
        }

        private void zoomIn()
        {
            // Each Up press hides only the outermost pair still at defaultCwidth, working inward
            // from pair 8. It stops at pair 2, so PC1 and NC1 are never hidden here. Only the PC
            // box's width is checked, and the NC box of the same number is changed along with it.
            if (PC8.Size.Width == defaultCwidth)
            {
                PC8.Size = new System.Drawing.Size(0, 100);
                NC8.Size = new System.Drawing.Size(0, 100);
            }
            else
                if (PC7.Size.Width == defaultCwidth)
                {
                    PC7.Size = new System.Drawing.Size(0, 100);
                    NC7.Size = new System.Drawing.Size(0, 100);
                }
                else
                    if (PC6.Size.Width == defaultCwidth)
                    {
                        PC6.Size = new System.Drawing.Size(0, 100);
                        NC6.Size = new System.Drawing.Size(0, 100);
                    }
                    else
                        if (PC5.Size.Width == defaultCwidth)
                        {
                            PC5.Size = new System.Drawing.Size(0, 100);
                            NC5.Size = new System.Drawing.Size(0, 100);
                        }
                        else
                            if (PC4.Size.Width == defaultCwidth)
                            {
                                PC4.Size = new System.Drawing.Size(0, 100);
                                NC4.Size = new System.Drawing.Size(0, 100);
                            }
                            else
                                if (PC3.Size.Width == defaultCwidth)
                                {
                                    PC3.Size = new System.Drawing.Size(0, 100);
                                    NC3.Size = new System.Drawing.Size(0, 100);
                                }
                                else
                                    if (PC2.Size.Width == defaultCwidth)
                                    {
                                        PC2.Size = new System.Drawing.Size(0, 100);
                                        NC2.Size = new System.Drawing.Size(0, 100);
                                    }
        }
        private void zoomOut()
        {if (PC1.Size.Width == 0)
                {
                    PC1.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                    NC1.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                }
            else
            if (PC2.Size.Width == 0)
            {
                PC2.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                NC2.Size = new System.Drawing.Size((int)defaultCwidth, 100);
            }
            else
                if (PC3.Size.Width == 0)
                {
                    PC3.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                    NC3.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                }
                else
                    if (PC4.Size.Width == 0)
                    {
                        PC4.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                        NC4.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                    }
                    else
                        if (PC5.Size.Width == 0)
                        {
                            PC5.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                            NC5.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                        }
                        else
                            if (PC6.Size.Width == 0)
                            {
                                PC6.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                                NC6.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                            }
                            else
                                if (PC7.Size.Width == 0)
                                {
                                    PC7.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                                    NC7.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                                }
                                else
                                    if (PC8.Size.Width == 0)
                                    {
                                        PC8.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                                        NC8.Size = new System.Drawing.Size((int)defaultCwidth, 100);
                                    }
        }

        private unsafe void Form1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            movie* currPtr;
            // Any key closes the help panel and puts focus back on Search. With KeyPreview on, the
            // form sees keys first, so typed characters still reach the search box.
            closeControlKeys();
            Search.Focus();

            if (e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                // Suppressing the key stops the arrow from also moving the caret inside Search.
                e.SuppressKeyPress = true;
                currPtr = peliculas;
                // Only peliculas is tested. searchingNow is 1 only after a search over a non-null
                // peliculas, so resultList is then non-null as well.
                if (currPtr != null)
                    if (searchingNow == 0)
                        peliculas = loadPrevMovie(currPtr);
                    else
                        resultList = loadPrevMovie(resultList);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                e.SuppressKeyPress = true;
                currPtr = peliculas;
                if (currPtr != null)
                    if (searchingNow == 0)
                        peliculas = loadNextMovie(currPtr);
                    else
                        resultList = loadNextMovie(resultList);
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Down)//ZoomOut
            {
                e.SuppressKeyPress = true;
                zoomOut();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Up)//ZoomIn
            {
                e.SuppressKeyPress = true;
                zoomIn();
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                Search.Multiline = true;
                Search.Multiline = false;
                e.Handled = true;
                e.SuppressKeyPress = true;
                // The pressed color stays on until Form1_KeyUp restores it when Return is
                // released.
                Playl.BackColor = System.Drawing.Color.FromName("dimgrey");
                currPtr = peliculas;
                if (currPtr != null)
                    if (searchingNow == 0)
                        seeMovie(currPtr);
                    else
                        seeMovie(resultList);
            }
            // PageUp and PageDown navigate like the arrows, but their key presses are not
            // suppressed.
            if (e.KeyCode == System.Windows.Forms.Keys.Prior)
            {
                currPtr = peliculas;
                if (currPtr != null)
                    if (searchingNow == 0)
                        peliculas = loadPrevMovie(currPtr);
                    else
                        resultList = loadPrevMovie(resultList);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Next)
            {
                currPtr = peliculas;
                if (currPtr != null)
                    if (searchingNow == 0)
                        peliculas = loadNextMovie(currPtr);
                    else
                        resultList = loadNextMovie(resultList);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                e.SuppressKeyPress = true;
                WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                e.SuppressKeyPress = true;
                // Like Return, the pressed color is restored in Form1_KeyUp when Tab is released.
                Loadr.BackColor = System.Drawing.Color.FromName("dimgrey");
                currPtr = peliculas;
                if (currPtr != null)
                    if (searchingNow == 0)
                        peliculas = loadMovie(getRandom(currPtr));
                    else
                        resultList = loadMovie(getRandom(resultList));
            }
            // e.Shift is true for any key pressed while Shift is held, not just Shift itself. So
            // Shift with a letter also opens the info page, and that letter never reaches Search.
            if (e.Shift)
            {
                e.SuppressKeyPress = true;
                if (peliculas != null)
                {
                    Infob.BackColor = System.Drawing.Color.FromName("dimgrey");
                    if (searchingNow == 0)
                        loadOnBrowser(peliculas, "info");
                    else
                        loadOnBrowser(resultList, "info");
                    // loadOnBrowser only starts the navigation, so the color goes back at once
                    // rather than when the page arrives.
                    Infob.BackColor = System.Drawing.Color.FromName("whitesmoke");
                }
            }
            // Like Shift, this fires for any key pressed with Ctrl held.
            if (e.Control)
            {
                e.SuppressKeyPress = true;
                if (peliculas != null)
                {
                    Trailerb.BackColor = System.Drawing.Color.FromName("dimgrey");
                    if (searchingNow == 0)
                        loadOnBrowser(peliculas, "trailer");
                    else
                        loadOnBrowser(resultList, "trailer");
                    Trailerb.BackColor = System.Drawing.Color.FromName("whitesmoke");
                }
            }
            // Backspace closes the browser only when it is visible, and is then suppressed so that
            // it does not also delete in Search. Otherwise it reaches Search as an ordinary delete.
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                if (Browser.Visible == true)
                {
                    e.SuppressKeyPress = true;
                    hideBrowser();
                }
            }
            return;
        }
        private void Form1_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Restores only the two colors that Form1_KeyDown leaves set, those of Tab and Return.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Tab:
                    Loadr.BackColor = System.Drawing.Color.FromName("whitesmoke");
                    break;
                case System.Windows.Forms.Keys.Return:
                    Playl.BackColor = System.Drawing.Color.FromName("whitesmoke"); // BackColor must default
                    break;
            }
            return;
        }

        /// <summary>
        /// Each NCn box moves n movies forward and each PCn box moves n movies back. Each step is
        /// one loadNextMovie or loadPrevMovie call on the list selected by searchingNow, which
        /// leave a null list, with no movies loaded, as it is.
        /// </summary>
        private unsafe void NC1_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 1)
                {
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 1)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void NC2_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 2)
                {
                    // Each step is a full loadMovie, so the cover boxes are reloaded once per
                    // step. NC2 loads all seventeen boxes twice and shows the first step on the
                    // way.
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 2)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC1_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 1)
                {
                    // Moves one node back, the same as the Left key.
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 1)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC2_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 2)
                {
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 2)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private void Cover_Click(System.Object sender, System.EventArgs e)
        {
        }

        private unsafe void Loadr_Click(System.Object sender, System.EventArgs e)
        {
            // Same as the Tab key: getRandom never returns the current movie when the ring holds
            // two or more.
            movie* currPtr = peliculas;
            if (currPtr != null)
                if (searchingNow == 0)
                    peliculas = loadMovie(getRandom(currPtr));
                else
                    resultList = loadMovie(getRandom(resultList));
        }

        private void Salirl_Click(System.Object sender, System.EventArgs e)
        {
            // Closing the form ends the program, and the files written by saveLanguage and
            // saveZoom stay for the next start.
            Close();
        }

        private unsafe void Playl_Click(System.Object sender, System.EventArgs e)
        {
            // Same as the Return key: the movie on screen in the active ring is opened.
            movie* currPtr = peliculas;
            if (currPtr != null)
                if (searchingNow == 0)
                    seeMovie(currPtr);
                else
                    seeMovie(resultList);
        }

        private void Loadr_MouseEnter(System.Object sender, System.EventArgs e)
        {
            // The labels share three colors: silver under the pointer, whitesmoke when it leaves,
            // and dimgrey while pressed. No handler resets the color on mouse up, so after a click
            // the label keeps dimgrey until the pointer leaves.
            Loadr.BackColor = System.Drawing.Color.FromName("silver");
        }

        private void Loadr_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Loadr.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }

        private void Loadr_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Loadr.BackColor = System.Drawing.Color.FromName("dimgrey");
        }

        private void Playl_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Playl.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void Playl_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Playl.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }
        private void Playl_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Playl.BackColor = System.Drawing.Color.FromName("dimgrey");
        }

        private void Salirl_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Salirl.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void Salirl_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Salirl.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }
        private void Salirl_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Salirl.BackColor = System.Drawing.Color.FromName("dimgrey");
        }
        private void minil_MouseEnter(System.Object sender, System.EventArgs e)
        {
            minil.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void minil_MouseLeave(System.Object sender, System.EventArgs e)
        {
            minil.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }
        private void minil_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            minil.BackColor = System.Drawing.Color.FromName("dimgrey");
        }
        private void showcontrols_MouseEnter(System.Object sender, System.EventArgs e)
        {
            showcontrols.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void showcontrols_MouseLeave(System.Object sender, System.EventArgs e)
        {
            showcontrols.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }
        private void showcontrols_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            showcontrols.BackColor = System.Drawing.Color.FromName("dimgrey");
        }
        private void Trailerb_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Trailerb.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void Trailerb_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Trailerb.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }
        private void Trailerb_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Trailerb.BackColor = System.Drawing.Color.FromName("dimgrey");
        }
        private void Infob_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Infob.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void Infob_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Infob.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }
        private void Infob_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Infob.BackColor = System.Drawing.Color.FromName("dimgrey");
        }

        private unsafe void NC3_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 3)
                {
                    // NC3 steps three nodes forward, for example from A in the ring A, B, C, D it
                    // stops at D.
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 3)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void NC4_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 4)
                {
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 4)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC3_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 3)
                {
                    // PC3 steps three nodes back. In a ring of three, this returns to the same
                    // movie after three reloads.
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 3)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC4_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 4)
                {
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 4)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private unsafe void NC5_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 5)
                {
                    // NC5 to NC8 repeat this pattern with five to eight steps. In a ring shorter
                    // than the step count, the walk wraps around.
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 5)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void NC6_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 6)
                {
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 6)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void NC7_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 7)
                {
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 7)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void NC8_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 8)
                {
                    peliculas = loadNextMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 8)
                {
                    resultList = loadNextMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC5_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 5)
                {
                    // PC5 to PC8 repeat the backward pattern with five to eight steps.
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 5)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC6_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 6)
                {
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 6)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC7_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 7)
                {
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 7)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private unsafe void PC8_Click(System.Object sender, System.EventArgs e)
        {
            System.SByte vez = 0;
            if (searchingNow == 0)
                while (vez < 8)
                {
                    peliculas = loadPrevMovie(peliculas);
                    vez++;
                }
            else
                while (vez < 8)
                {
                    resultList = loadPrevMovie(resultList);
                    vez++;
                }
        }

        private void minil_Click(System.Object sender, System.EventArgs e)
        {
            // Same as the Escape key.
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }


        private void disableWaitOnLoad()
        {
            // Only Cover is tested, which is enough because both methods always switch all
            // seventeen boxes together.
            if (Cover.WaitOnLoad == true)
            {
                Cover.WaitOnLoad = PC1.WaitOnLoad = PC2.WaitOnLoad = PC3.WaitOnLoad = PC4.WaitOnLoad = PC5.WaitOnLoad = PC6.WaitOnLoad = PC7.WaitOnLoad = PC8.WaitOnLoad = NC1.WaitOnLoad = NC2.WaitOnLoad = NC3.WaitOnLoad = NC4.WaitOnLoad = NC5.WaitOnLoad = NC6.WaitOnLoad = NC7.WaitOnLoad = NC8.WaitOnLoad = false;
            }
        }
        private void enableWaitOnLoad()
        {
            // loadMovie calls this before assigning ImageLocation, so that Cover.Image is filled
            // by the time autoZoom reads it.
            if (Cover.WaitOnLoad == false)
            {
                Cover.WaitOnLoad = PC1.WaitOnLoad = PC2.WaitOnLoad = PC3.WaitOnLoad = PC4.WaitOnLoad = PC5.WaitOnLoad = PC6.WaitOnLoad = PC7.WaitOnLoad = PC8.WaitOnLoad = NC1.WaitOnLoad = NC2.WaitOnLoad = NC3.WaitOnLoad = NC4.WaitOnLoad = NC5.WaitOnLoad = NC6.WaitOnLoad = NC7.WaitOnLoad = NC8.WaitOnLoad = true;
            }
        }

        private void Form1_MouseHover(System.Object sender, System.EventArgs e)
        {
            return;
        }
        private void Form1_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return;
        }
        private void Cover_MouseHover(System.Object sender, System.EventArgs e)
        {
            return;
        }
        private void Cover_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return;
        }

        private void showcontrols_Click(System.Object sender, System.EventArgs e)
        {
            // Closing the panel also gives focus back to Search, so typing goes on searching.
            if (ControlKeys.Visible == true)
            {
                closeControlKeys();
                Search.Focus();
            }
            else
            {
                openControlKeys();
            }
        }

        /// <summary>
        /// Opens nodo's video file with the system's default player.
        /// </summary>
        private unsafe void seeMovie(movie* nodo)
        {
            // Process.Start on a file path opens it with the program the system has linked to its
            // extension.
            System.Diagnostics.Process.Start(LPCWSTRtoString(nodo->FilePath));
        }
        /// <summary>
        /// Returns the address for mode: "info" and "trailer" look up nodo's title through
        /// imFeelingLuckyString; "website" and "donation" are the author's links, for which nodo
        /// may be null.
        /// </summary>
        private unsafe System.String generateLink(movie* nodo, System.String mode)
        {
            switch (mode)
            {
                case "info":
                    // The title and the extra word are escaped together, for example "Alien imdb"
                    // becomes Alien%20imdb. This branch and the trailer branch read nodo->Title,
                    // so nodo must not be null for them.
                    return imFeelingLuckyString() + System.Uri.EscapeDataString(LPCWSTRtoString(nodo->Title) + " imdb");
                case "trailer":
                    return imFeelingLuckyString() + System.Uri.EscapeDataString(LPCWSTRtoString(nodo->Title) + " trailer");
                case "website":
                    return CHOOSEWEBSITE;
                case "donation":
                    return DONATIONLINK;
            }
            // A mode outside the four cases gives an empty string.
            return "";
        }
        private unsafe void loadOnExternalBrowser(movie* nodo, System.String mode)
        {
            System.String link = generateLink(nodo, mode);
            // The link opens in the system's default web handler, outside the form.
            System.Diagnostics.Process.Start(link);
        }
        private unsafe void loadOnBrowser(movie* nodo, System.String mode)
        {
            // The bar starts at 0 and is moved by Browser_ProgressChanged. Browser stays hidden
            // until Browser_DocumentCompleted reveals it.
            webProgressBar.Visible = true;
            webProgressBar.Value = 0;
            webLoaded = 0;

            System.String link = generateLink(nodo, mode);

            Browser.Url = new System.Uri(link);
        }

        private unsafe void Infob_Click(System.Object sender, System.EventArgs e)
        {
            movie* currPtr = peliculas;
            if (currPtr != null)
                if (searchingNow == 0)
                    loadOnBrowser(currPtr, "info");
                else
                    loadOnBrowser(resultList, "info");
        }

        private unsafe void Trailerb_Click(System.Object sender, System.EventArgs e)
        {
            movie* currPtr = peliculas;
            if (currPtr != null)
                if (searchingNow == 0)
                    loadOnBrowser(currPtr, "trailer");
                else
                    loadOnBrowser(resultList, "trailer");
        }

        private void Browser_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // Lets Backspace close the page even when keys are going to Browser rather than to
            // Search.
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                hideBrowser();
            }
        }

        private void Browser_DocumentCompleted(System.Object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            webLoaded = 1;
            webProgressBar.Visible = false;
            // Any loaded page other than the blank one hideBrowser navigates to shows the browser
            // and its close label, shrinks the strip to three pairs, and hides the help panel.
            if (Browser.Url != new System.Uri("about:blank"))
            {
                Browser.Visible = true;
                Cbl.Visible = true;
                zoom3();
                closeControlKeys();
            }
        }
        private void Browser_ProgressChanged(System.Object sender, System.Windows.Forms.WebBrowserProgressChangedEventArgs e)
        {
            // Each progress event adds 10, and the test keeps the value within 100: from 90 it
            // goes to 100, and at 100 it stops.
            if (webProgressBar.Value <= 90)
                webProgressBar.Value += 10;
        }
        private void Cbl_Click(System.Object sender, System.EventArgs e)
        {
            // Cbl is hidden even when the browser is already hidden, so a click always removes the
            // label.
            if (Browser.Visible == true)
            {
                hideBrowser();
            }
            Cbl.Visible = false;
        }
        private void Cbl_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Cbl.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void Cbl_MouseLeave(System.Object sender, System.EventArgs e)
        {
            // Cbl and cck go back to gold, their resting color, instead of whitesmoke.
            Cbl.BackColor = System.Drawing.Color.FromName("gold");
        }
        private void Cbl_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Cbl.BackColor = System.Drawing.Color.FromName("dimgrey");
        }
        private void cck_Click(System.Object sender, System.EventArgs e)
        {
            // Closes the panel without moving focus, unlike showcontrols_Click.
            closeControlKeys();
        }
        private void cck_MouseEnter(System.Object sender, System.EventArgs e)
        {
            cck.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void cck_MouseLeave(System.Object sender, System.EventArgs e)
        {
            cck.BackColor = System.Drawing.Color.FromName("gold");
        }
        private void cck_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            cck.BackColor = System.Drawing.Color.FromName("dimgrey");
        }
        private void MyLink_MouseEnter(System.Object sender, System.EventArgs e)
        {
            MyLink.BackColor = System.Drawing.Color.FromName("silver");
        }
        private void MyLink_MouseLeave(System.Object sender, System.EventArgs e)
        {
            MyLink.BackColor = System.Drawing.Color.FromName("whitesmoke");
        }
        private void MyLink_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MyLink.BackColor = System.Drawing.Color.FromName("dimgrey");
        }
        private void Support_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Support.BackColor = System.Drawing.Color.FromName("yellowgreen");
        }
        private void Support_MouseLeave(System.Object sender, System.EventArgs e)
        {
            // Support rests on green and lightens to yellowgreen under the pointer.
            Support.BackColor = System.Drawing.Color.FromName("green");
        }
        private void Support_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Support.BackColor = System.Drawing.Color.FromName("dimgrey");
        }

        private unsafe void MyLink_Click(System.Object sender, System.EventArgs e)
        {
            // A null nodo is fine here because generateLink does not read it for "website".
            loadOnExternalBrowser(null, "website");
        }
        private unsafe void LangComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Idioma takes the item's own text, and saveLanguage writes it at once, so the restore
            // in Form1_Load also rewrites the file.
            Idioma = LangComboBox.Text;
            saveLanguage();
            controlKeysLoadText();
            supportLoadText();
            // Error gets the no-movies text when peliculas is null, and the no-cover text
            // otherwise, which shows only when the cover is missing.
            if (peliculas == null)
                noMoviesFoundErrorLoadText();
            else
            {
                noCoverErrorLoadText();
                // With searchResultCant at 0, Matches keeps its text in the previous language.
                if (searchResultCant != 0)
                    searchResultLoadText();
            }
        }
        private unsafe void Support_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the donation link outside the form. A null nodo is fine because generateLink
            // does not read it for "donation".
            loadOnExternalBrowser(null, "donation");
        }
        private void AutoZoomCheckbox_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The new setting takes effect at the next loadMovie, and the current strip is not
            // resized until then.
            if (AutoZoomCheckbox.Checked == true)
                enableAutoZoom = 1;
            else
                enableAutoZoom = 0;
            saveZoom();
        }
        /// <summary>
        /// Keeps Idioma in LANGUAGEFILE, in the folder the program is started in, for Form1_Load.
        /// </summary>
        private void saveLanguage()
        {
            System.IO.File.WriteAllText(LANGUAGEFILE, Idioma);
        }
        /// <summary>
        /// Keeps enableAutoZoom, 0 or 1, in ZOOMFILE beside LANGUAGEFILE.
        /// </summary>
        private void saveZoom()
        {
            System.IO.File.WriteAllText(ZOOMFILE, enableAutoZoom.ToString());
        }
    }
}

#pragma warning restore 1591

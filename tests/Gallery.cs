using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace movieGallery3.Tests
{
    /// <summary>
    /// A folder of movies made for one test and made the current directory, and the gallery
    /// started in it as the program starts it. Handlers are called by reflection.
    /// </summary>
    sealed class Gallery : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string previous = Directory.GetCurrentDirectory();
        public Form1 Form;

        public Gallery()
        {
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
        }

        /// <summary>An empty video file, a PNG cover of the given size unless width is 0, and a plot where given.</summary>
        public Gallery Movie(string title, int width = 300, int height = 450, string plot = null)
        {
            File.WriteAllText(Path.Combine(Folder, title + ".mp4"), "");
            if (width > 0)
                using (var cover = new Bitmap(width, height))
                {
                    using (var g = Graphics.FromImage(cover))
                        g.Clear(Color.SteelBlue);
                    cover.Save(Path.Combine(Folder, title + ".png"), ImageFormat.Png);
                }
            if (plot != null)
                File.WriteAllText(Path.Combine(Folder, title + ".txt"), plot);
            return this;
        }

        public Gallery Start()
        {
            Form?.Dispose();
            Form = new Form1();
            Form.Show();
            return this;
        }

        public Control this[string name] => Form.Controls[name];
        public string Text(string name) => this[name].Text;
        public bool Shown(string name) => this[name].Visible;
        public int Width(string name) => this[name].Width;
        public string CoverOf(string box) => Path.GetFileNameWithoutExtension(((PictureBox)this[box]).ImageLocation);

        public object Call(string method, params object[] args) =>
            typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        public object Field(string name) =>
            typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        /// <summary>
        /// Sends the key as the keyboard does: a WM_KEYDOWN, and for Backspace, Tab and Enter the
        /// WM_CHAR that follows it, each go through the focused control's PreProcessMessage, and
        /// one it does not take goes to the control's window procedure, where KeyPreview hands it
        /// to the form's key handlers before the control acts on it.
        /// </summary>
        public void Key(Keys key)
        {
            Send(0x100, key);
            if (key == Keys.Back || key == Keys.Tab || key == Keys.Return)
                Send(0x102, key);
        }
        void Send(int msg, Keys key)
        {
            Control focused = Form.ActiveControl ?? Form;
            var message = Message.Create(focused.Handle, msg, (IntPtr)key, IntPtr.Zero);
            if (!focused.PreProcessMessage(ref message))
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(focused, new object[] { message });
        }
        public void Click(string handler) => Call(handler, Form, EventArgs.Empty);
        public void Type(string text)
        {
            var search = (TextBox)this["Search"];
            search.Text = text;
            search.SelectionStart = text.Length;
        }

        public void Dispose()
        {
            Form?.Dispose();
            Directory.SetCurrentDirectory(previous);
            Directory.Delete(Folder, true);
        }
    }
}

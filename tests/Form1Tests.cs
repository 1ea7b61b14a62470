/*
 * Tests Form1 by driving its controls. Each test gets a freshly shown form and a random temporary
 * folder, both disposed afterwards. Helpers write solid-colour square PNG tiles named by a
 * three-digit index, then point the form at the folder and force a repaint. Tests check the
 * reported tile count, the cell size, the picture box size, the painted sheet and the saved output
 * file. The painting and output tests share the layout expectations in AssertSheet.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlignmentChipsForChara
{
    public class Form1Tests : IDisposable
    {
        readonly Form1 form = new Form1();
        /// <summary>
        /// Created during construction so every test starts with an empty folder of its own.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public Form1Tests()
        {
            form.Show();
            // Processes queued window messages so the form is laid out before a test reads its
            // controls.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete also removes the tiles and any output sheet written into the
            // folder.
            Directory.Delete(dir, true);
        }

        T Get<T>(string name) where T : Control => (T)form.Controls[name];

        void Tile(int i, Color color, int size)
        {
            using (var bmp = new Bitmap(size, size))
            {
                using (var gr = Graphics.FromImage(bmp)) gr.Clear(color);
                // Produces names such as 001.png, 005.png and 015.png.
                bmp.Save(Path.Combine(dir, i.ToString("D3") + ".png"));
            }
        }

        // Presses フォルダ指定 and cancels the folder dialog, which keeps the folder in sImgPath.
        void Choose(string folder, string count)
        {
            form.sImgPath = folder + Path.DirectorySeparatorChar;
            Get<TextBox>("TextBox3").Text = count;
            var timer = new Timer { Interval = 100 };
            // Runs on the UI thread during the button click and closes every open form except the
            // main one.
            timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close(); };
            timer.Start();
            Get<Button>("Button1").PerformClick();
            timer.Dispose();
            // Forces a synchronous paint so the image reflects the newly chosen folder.
            Get<PictureBox>("PictureBox1").Refresh();
        }

        void ChooseTiles()
        {
            Tile(1, Color.Lime, 8);
            Tile(5, Color.Blue, 12);
            Tile(15, Color.Yellow, 8);
            // With a count of 4 and 8-pixel cells, the grid is 4 × 8 = 32 pixels on each side.
            Choose(dir, "4");
        }

        /// <summary>
        /// Tile i sits in column i/4 and row i%4. Tile 001 starts at (0,8). The 12-pixel tile 005
        /// starts at (8,8), so it covers (15,15). Tile 015 starts at (24,24) and reaches (31,31).
        /// Empty slots 000 and 004 stay transparent.
        /// </summary>
        static void AssertSheet(Bitmap sheet)
        {
            Assert.Equal(new Size(32, 32), sheet.Size);
            Assert.Equal(0, sheet.GetPixel(0, 0).A);
            Assert.Equal(Color.Lime.ToArgb(), sheet.GetPixel(0, 8).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), sheet.GetPixel(15, 15).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), sheet.GetPixel(31, 31).ToArgb());
            Assert.Equal(0, sheet.GetPixel(8, 0).A);
        }

        [Fact]
        public void StartShowsControlsAndBlankBitmap()
        {
            Assert.Equal("16", Get<TextBox>("TextBox3").Text);
            Assert.Equal("フォルダ指定", Get<Button>("Button1").Text);
            Assert.Equal("出力", Get<Button>("Button2").Text);
            var pb = Get<PictureBox>("PictureBox1");
            Assert.Equal(pb.ClientRectangle.Size, pb.Image.Size);
        }

        [Fact]
        public void ChooseFolderCountsTilesAndSizesGridFromLowestTile()
        {
            ChooseTiles();
            // Text that is not an integer keeps the previous count.
            Choose(dir, "abc");
            Assert.Contains("見つかったファイル数：3\r\n", Get<TextBox>("TextBox1").Text);
            Assert.Equal(8, form.CHIP_SIZE);
            Assert.Equal(new Size(32, 32), Get<PictureBox>("PictureBox1").Size);
        }

        [Fact]
        public void PaintArrangesTilesColumnByColumn()
        {
            Exception thrown = null;
            // Captures exceptions that WinForms routes to ThreadException during painting, which
            // would otherwise not fail the test.
            System.Threading.ThreadExceptionEventHandler onThrow = (s, e) => thrown = e.Exception;
            Application.ThreadException += onThrow;
            ChooseTiles();
            // A repaint with the count box cleared keeps the previous count.
            Get<TextBox>("TextBox3").Text = "";
            Get<PictureBox>("PictureBox1").Refresh();
            // Unsubscribes because ThreadException is static and outlives this form.
            Application.ThreadException -= onThrow;
            Assert.Null(thrown);
            AssertSheet((Bitmap)Get<PictureBox>("PictureBox1").Image);
        }

        [Fact]
        public void OutputSavesSheetInFolder()
        {
            ChooseTiles();
            Get<Button>("Button2").PerformClick();
            string path = Path.Combine(dir, "★自動整列.png");
            using (var sheet = new Bitmap(path)) AssertSheet(sheet);
            Assert.Contains("ファイル出力完了\u3000" + path + "\r\n", Get<TextBox>("TextBox1").Text);
        }

        [Fact]
        public void FolderWithNoTilesKeepsPreviousCellSize()
        {
            ChooseTiles();
            Choose(Directory.CreateDirectory(Path.Combine(dir, "empty")).FullName, "2");
            Assert.Contains("見つかったファイル数：0\r\n", Get<TextBox>("TextBox1").Text);
            // No tiles were found, so the cell size stays 8, and a count of 2 gives 16 × 16.
            Assert.Equal(8, form.CHIP_SIZE);
            Assert.Equal(new Size(16, 16), Get<PictureBox>("PictureBox1").Size);
        }
    }
}

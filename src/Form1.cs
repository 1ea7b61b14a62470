/*
 * Loads up to 256 tile images, named by a three-digit index, from a chosen folder and draws them
 * into a square grid bitmap that can be saved as a PNG in the same folder. Button1_Click picks the
 * folder, marks which indices exist in bExistImg, loads those files into imgTemp, and sizes
 * PictureBox1 from the first tile's width. The paint handler redraws the grid into
 * PictureBox1.Image on every paint, and Button2_Click writes that image to disk. Form1_Load gives
 * the picture box a blank bitmap first, so painting always has an image to draw into.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlignmentChipsForChara
{
    public partial class Form1
    {
        public int CHIP_SIZE;
        public int chipImgCnt;

        public string sImgPath;

        public Image[] imgTemp;


        public float fMapScale;

        public int iMapDatX;
        public int iMapDatY;
        /// <summary>
        /// Only indices 0 to 255 are ever set, and the paint handler bounds-checks against this
        /// array's length before reading it.
        /// </summary>
        public bool[] bExistImg;

        public Form1()
        {
            Load += Form1_Load;
            CHIP_SIZE = 16;
            chipImgCnt = 2;
            sImgPath = "C:\\MEGA\\pict\\for game\\AC01\\stage\\chip0\\";
            fMapScale = 1f;
            iMapDatX = 16;
            iMapDatY = 16;
            bExistImg = new bool[257];
            InitializeComponent();
        }

        private void Button1_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                DialogResult result = DialogResult.Cancel;
                using (FolderBrowserDialog FldrDialog = new FolderBrowserDialog())
                {
                    FldrDialog.Description = "フォルダを選択してください。";
                    result = FldrDialog.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        // The trailing separator lets file names be appended directly, such as the
                        // folder path followed by "007.png".
                        sImgPath = FldrDialog.SelectedPath + System.IO.Path.DirectorySeparatorChar;
                        TextBox1.Text = TextBox1.Text + sImgPath + "\r\n";
                    }
                }
            }
            catch (Exception Excep)
            {
                TextBox1.Text = TextBox1.Text + Excep.Message + "\r\n";
            }

            // The side count is read again here and on every paint. Text that is not an integer
            // keeps the previous count.
            if (int.TryParse(TextBox3.Text, out int iTempCnt)) iMapDatX = iTempCnt;
            iMapDatY = iMapDatX;

            int i;
            chipImgCnt = 0;
            for (i = 0; i <= 255; i++)
            {
                bExistImg[i] = false;
                string sTempPath;
                // D3 pads the index to three digits, so index 7 looks for "007.png".
                sTempPath = sImgPath + i.ToString("D3") + ".png";

                if (System.IO.File.Exists(sTempPath))
                {
                    chipImgCnt = checked(chipImgCnt + 1);
                    bExistImg[i] = true;
                }
            }
            TextBox1.Text = TextBox1.Text + "見つかったファイル数：" + chipImgCnt.ToString() + "\r\n";

            // Tiles from an earlier folder are released, so their files are no longer held.
            if (imgTemp != null) foreach (Image img in imgTemp) img?.Dispose();
            imgTemp = new Image[257];
            for (i = 0; i <= 255; i++)
            {
                if (bExistImg[i])
                {
                    string sTempPath;
                    sTempPath = sImgPath + i.ToString("D3") + ".png";
                    imgTemp[i] = Image.FromFile(sTempPath);
                }
            }
            // Only the first loaded tile's width is read, and source rectangles are CHIP_SIZE
            // square. If no tile was found, the previous CHIP_SIZE is kept.
            Image firstImg = Array.Find(imgTemp, img => img != null);
            if (firstImg != null)
                CHIP_SIZE = firstImg.Width;
            // With 32-pixel tiles and a side count of 16, the box becomes 512 by 512 pixels.
            PictureBox1.Width = checked(CHIP_SIZE * iMapDatX);
            PictureBox1.Height = checked(CHIP_SIZE * iMapDatY);
            PictureBox1.Invalidate();
            PictureBox1.Image = new Bitmap(PictureBox1.Width, PictureBox1.Height);
        }


        private void PictureBox1_Paint(object eventSender, PaintEventArgs eventArgs)
        {
            if (int.TryParse(TextBox3.Text, out int iTempCnt)) iMapDatX = iTempCnt;
            iMapDatY = iMapDatX;


            Graphics gr;
            gr = Graphics.FromImage(PictureBox1.Image);


            int y;
            for (y = 0; y <= iMapDatY - 1; y++)
            {

                int x;
                for (x = 0; x <= iMapDatX - 1; x++)
                {

                    int tempIndex;
                    // Tiles fill each column top to bottom before moving right. With a side count
                    // of 16, tile 1 lands at x=0, y=1 and tile 17 at x=1, y=1.
                    tempIndex = checked(x * iMapDatY + y);

                    Rectangle srcRect = new Rectangle(0, 0, CHIP_SIZE, CHIP_SIZE);
                    Rectangle dstRect = new Rectangle(checked(x * CHIP_SIZE), checked(y * CHIP_SIZE), CHIP_SIZE, CHIP_SIZE);


                    // Cells whose index has no loaded file, or that fall past the array, for
                    // example beyond 256 when the side count is 17, are left undrawn.
                    if (tempIndex < bExistImg.Length && bExistImg[tempIndex]) gr.DrawImage(imgTemp[tempIndex], dstRect, srcRect, GraphicsUnit.Pixel);
                }
            }
            gr.Dispose();
        }

        private void Button2_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // The output name is not a three-digit index, so a later folder scan does not load
                // it as a tile.
                PictureBox1.Image.Save(sImgPath + "★自動整列.png", System.Drawing.Imaging.ImageFormat.Png);
                TextBox1.Text = TextBox1.Text + "ファイル出力完了\u3000" + sImgPath + "★自動整列.png" + "\r\n";
            }
            catch (Exception Excep)
            {
                TextBox1.Text = TextBox1.Text + Excep.Message + "\r\n";
            }
        }


        private void Form1_Load(object eventSender, EventArgs eventArgs)
        {
            for (int i = 0; i <= 255; i++)
            {
                bExistImg[i] = false;
            }
            // The bitmap matches the designer size of the box until a folder is chosen and
            // Button1_Click replaces it.
            PictureBox1.Image = new Bitmap(PictureBox1.ClientRectangle.Width, PictureBox1.ClientRectangle.Height);
        }
    }
}

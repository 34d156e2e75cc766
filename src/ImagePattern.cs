/*
 * Reduces an image to a 4x4 grid of colours, either by shrinking a whole source file or by reading
 * a 4x4 block of a target that is already shrunk. dist2 scores how alike two grids are, so a
 * smaller value means a closer match.
 */
using System.Drawing;

namespace ZalvoVia
{
    // 画像1セル分のカラーパターン（PtnSize x PtnSize ピクセル）
    class ImagePattern
    {
        const int PtnSize = 4;  // MosaicCreater の resizeN と同じ

        public string _filePath;    // 素材画像のファイル（ターゲットのセルでは null）
        Color[,] _colors = new Color[PtnSize, PtnSize];

        // 素材画像ファイル全体を PtnSize x PtnSize に縮小したパターン（読めないファイルは黒）
        public ImagePattern(string filePath)
        {
            _filePath = filePath;

            Bitmap img = MosaicCreater.CreateBitmap(filePath);
            if (img == null) return;
            using (img)
            using (Bitmap small = new Bitmap(img, PtnSize, PtnSize))
            {
                readColors(small, 0, 0);
            }
        }

        // 縮小済みのターゲット画像から (x, y) を左上とするブロックのパターン
        public ImagePattern(Bitmap img, int x, int y)
        {
            // The caller must keep x+3 and y+3 inside img, or GetPixel throws.
            readColors(img, x, y);
        }

        private void readColors(Bitmap img, int x, int y)
        {
            for (int i = 0; i < PtnSize; i++)
            {
                for (int j = 0; j < PtnSize; j++)
                {
                    // The first index is the column (x) and the second is the row (y).
                    _colors[i, j] = img.GetPixel(x + i, y + j);
                }
            }
        }

        // RGB の差の2乗和
        public double dist2(ImagePattern ptn)
        {
            double sum = 0;
            for (int i = 0; i < PtnSize; i++)
            {
                for (int j = 0; j < PtnSize; j++)
                {
                    Color c1 = _colors[i, j];
                    Color c2 = ptn._colors[i, j];
                    int dr = c1.R - c2.R;
                    int dg = c1.G - c2.G;
                    int db = c1.B - c2.B;
                    // The largest possible total is 16 × 3 × 255² = 3,121,200.
                    sum += dr * dr + dg * dg + db * db;
                }
            }
            return sum;
        }
    }
}

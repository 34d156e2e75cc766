/*
 * Drives MosaicCreater directly, with no form, using solid or split-colour PNGs written to a
 * temporary folder. Each test builds a target and its sources, calls CreateMosaic, and reads back
 * pixel colours, grid sizes or counts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace ZalvoVia.Tests
{
    // Form1 と同じ順に MosaicCreater を呼び、テストが作った画像で確かめる
    public class MosaicTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, and Dispose
        /// deletes it.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ZalvoViaTests" + Guid.NewGuid().ToString("N"));

        public MosaicTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // 左半分 left、右半分 right の画像ファイル
        private string image(Color left, Color right, int w, int h)
        {
            string path = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".png");
            using (var img = new Bitmap(w, h))
            using (var g = Graphics.FromImage(img))
            {
                // The right colour fills the whole image first, then the left colour covers
                // columns 0 to w/2-1; for w=40 that is columns 0 to 19.
                g.Clear(right);
                g.FillRectangle(new SolidBrush(left), 0, 0, w / 2, h);
                img.Save(path);
            }
            return path;
        }

        private string[] images(Color left, Color right, int count)
        {
            return Enumerable.Range(0, count).Select(i => image(left, right, 40, 40)).ToArray();
        }

        // 左半分が赤、右半分が青のターゲット（500x250 に縮小され、セル数 2 で 4x2 のグリッド）
        private MosaicCreater halfRedHalfBlue(string[] srcFiles)
        {
            var creater = new MosaicCreater();
            creater.SetTargetImgFile(image(Color.Red, Color.Blue, 200, 100));
            creater.SetCellNum(2);
            creater.SetSrcImg(srcFiles);
            return creater;
        }

        // 各セルの中心の色（赤か青か緑か）
        private static string cellColors(Bitmap mosaic, int width, int height)
        {
            // The cell width is the mosaic width divided by the number of columns; sampling at the
            // cell centre avoids the cell edges.
            int cell = mosaic.Width / width;
            string colors = "";
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color c = mosaic.GetPixel(x * cell + cell / 2, y * cell + cell / 2);
                    // Green needs only G>100 because Color.Green is (0,128,0), not 255.
                    colors += (c.R > 200 && c.G < 50 && c.B < 50) ? "R" : (c.B > 200 && c.R < 50 && c.G < 50) ? "B" : (c.G > 100 && c.R < 50 && c.B < 50) ? "G" : "?";
                }
            }
            return colors;
        }

        [Fact]
        public void CreatedMosaicFollowsTheTargetHalves()
        {
            // Four red and four blue sources; on a 4x2 grid each row should read red, red, blue,
            // blue.
            var creater = halfRedHalfBlue(images(Color.Red, Color.Red, 4).Concat(images(Color.Blue, Color.Blue, 4)).ToArray());

            creater.CreateMosaic();

            Assert.Equal("RRBBRRBB", cellColors(creater.GetMosaicImage(), 4, 2));
        }

        [Fact]
        public void CreateWithoutTargetOrSourcesDoesNothing()
        {
            var creater = new MosaicCreater();
            creater.SetSrcImg(images(Color.Red, Color.Red, 1));
            creater.CreateMosaic();
            Assert.Null(creater.GetMosaicImage());

            // A target with no sources must also produce no mosaic.
            creater = halfRedHalfBlue(new string[0]);
            creater.CreateMosaic();
            Assert.Null(creater.GetMosaicImage());
        }

        [Fact]
        public void GridFollowsTheCellCount()
        {
            var creater = new MosaicCreater();
            creater.SetTargetImgFile(image(Color.White, Color.White, 2000, 1500));

            // 1500 shrinks to 375, and 10 cells give 37-pixel cells. 500/37 rounds down to 13
            // columns, which fill 481 pixels, so the 19 spare pixels are split with 9 on the left.
            Assert.Equal(new Size(13, 10), creater.GetRealCellNum());
            using (Bitmap grid = creater.GetTargetImgWithGrid())
            {
                // 500x375, セル 37 ピクセル、左右の余りは 9 ピクセル
                Assert.Equal(Color.Black.ToArgb(), grid.GetPixel(9, 100).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), grid.GetPixel(9 + 37, 100).ToArgb());
                Assert.Equal(Color.White.ToArgb(), grid.GetPixel(9 + 18, 100).ToArgb());
            }

            creater.SetCellNum(5);
            // The cell count sets the rows: 375/5 gives 75-pixel cells, and 500/75 rounds down to
            // 6 columns.
            Assert.Equal(new Size(6, 5), creater.GetRealCellNum());
        }

        [Fact]
        public void MergeBlendsTheTargetAndKeepsProgressWithinOne()
        {
            var creater = halfRedHalfBlue(images(Color.Green, Color.Green, 8));
            // Every source is green, but a full-strength colour merge must show the target's red
            // and blue halves.
            creater.SetMerge(MosaicCreater.MergeType.Color, 100);
            creater.CreateMosaic();
            Assert.Equal("RRBBRRBB", cellColors(creater.GetMosaicImage(), 4, 2));

            // Switching the merge off afterwards must bring the green sources back without calling
            // CreateMosaic again.
            creater.UpdateMerge(MosaicCreater.MergeType.None, 100);
            Assert.Equal("GGGGGGGG", cellColors(creater.GetMosaicImage(), 4, 2));

            creater.UpdateMerge(MosaicCreater.MergeType.Image, 100);
            Assert.Equal("RRBBRRBB", cellColors(creater.GetMosaicImage(), 4, 2));

            double rate = -1;
            string msg = null;
            creater.GetProgress(ref rate, ref msg);
            Assert.InRange(rate, 0.0, 1.0);
        }

        [Fact]
        public void SourcesCanBeAddedAfterAMosaicAndAfterANewTarget()
        {
            var creater = new MosaicCreater();
            creater.SetTargetImgFile(image(Color.Gray, Color.Gray, 2000, 1500));
            creater.SetSrcImg(images(Color.Black, Color.White, 3));
            creater.CreateMosaic();

            // Sources added after a mosaic are added to the count: 3 + 3 = 6.
            creater.AddSrcImg(images(Color.Black, Color.White, 3));
            Assert.Equal(6, creater.GetSrcImgNum());

            // 形の違うターゲット: 500x250、20x10 のグリッドで、セルは 200 ピクセル
            creater.SetTargetImgFile(image(Color.Gray, Color.Gray, 1000, 500));
            // Sources added after a new target must be prepared for the new cell size.
            creater.AddSrcImg(images(Color.Black, Color.White, 3));
            creater.CreateMosaic();

            Bitmap mosaic = creater.GetMosaicImage();
            Assert.Equal(new Size(4000, 2000), mosaic.Size);
            // 各セルの左半分が黒、右半分が白（前のセルサイズの素材なら 120 はまだ黒）
            Assert.Equal(Color.Black.ToArgb(), mosaic.GetPixel(200 + 80, 100).ToArgb());
            // Offset 120 is past the middle of a 200-pixel cell, so it must be white.
            Assert.Equal(Color.White.ToArgb(), mosaic.GetPixel(200 + 120, 100).ToArgb());
        }

        [Fact]
        public void UnreadableAndRepeatedSourcesLeaveTheMosaicBeingMade()
        {
            string red = image(Color.Red, Color.Red, 40, 40);
            string broken = image(Color.Blue, Color.Blue, 40, 40);
            var creater = halfRedHalfBlue(new[] { red, broken });
            creater.AddSrcImg(new[] { red });

            // 選んだ後で読めなくなった素材、同じ素材の2回目
            File.WriteAllText(broken, "");
            creater.CreateMosaic();
            Assert.NotNull(creater.GetMosaicImage());

            // キャッシュがある状態で読めない素材と同じ素材を追加し、キャッシュを作り直す
            creater.AddSrcImg(new[] { broken, red });
            // Duplicates and unreadable files both count: 2 + 1 + 2 = 5.
            Assert.Equal(5, creater.GetSrcImgNum());
            creater.SetCellNum(1);
            creater.CreateMosaic();
            Assert.NotNull(creater.GetMosaicImage());
        }

        [Fact]
        public void SavedMosaicHasTheFitSize()
        {
            var creater = new MosaicCreater();
            creater.SetTargetImgFile(image(Color.Gray, Color.Gray, 2000, 1500));
            creater.SetSrcImg(images(Color.Red, Color.Red, 2));
            creater.CreateMosaic();

            // 13x10 のグリッドに長辺 1000 で収まる最大の整数倍
            using (Bitmap saved = creater.GetResizedMosaicImage(creater.GetFitSize(1000)))
            {
                // 1000/13 rounds down to 76-pixel cells, so the grid is 13×76 = 988 by 10×76 =
                // 760.
                Assert.Equal(new Size(988, 760), saved.Size);
            }
        }
    }
}

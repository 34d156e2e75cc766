/*
 * Builds a photo mosaic: a target image is cut into a grid of square cells, each cell is matched
 * to one source image by comparing ImagePattern values, and the chosen images are pasted into a
 * large bitmap. SetTargetImgFile and SetCellNum reset the grid, the patterns, the tile cache and
 * the output, while SetSrcImg and AddSrcImg manage the list of source images. CreateMosaic runs
 * analysis, matching, raw rendering and merging in that order, and each step reads fields that the
 * step before it filled. The merge step draws the target over the raw mosaic at an adjustable
 * opacity, either as flat cell colours or as the image itself, and UpdateMerge can rerun that step
 * alone. Progress is kept in two fields that GetProgress reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;

using Microsoft.WindowsAPICodePack.Shell;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

using System.Management;

namespace ZalvoVia
{
    // システムのスペック情報
    public class SystemInfo
    {
        /// <summary>
        /// Plain data holder with public fields for memory, OS and bitness figures; nothing in
        /// MosaicCreater reads or writes it.
        /// </summary>
        public UInt64 _TotalPhysicalMemKB = 0;
        public UInt64 _FreePhysicalMemKB = 0;
        public string _OSCaption = "";
        public string _OSVersion = "";
        public Int32 _OSBit = 64;
        public Int32 _AppBit = 64;
    }


    class MosaicCreater
    {
        public enum MergeType { None=0, Color=1, Image=2 };

        public int GetMaxMosaicImgSize(){
            return _maxMosaicImgSize;
        }

        /// <summary>
        /// Bounds both sides of the raw mosaic: each tile side is min(4000/columns, 4000/rows), so
        /// a 13x10 grid gets 307-pixel tiles and a 3991x3070 image.
        /// </summary>
        const int _maxMosaicImgSize = 4000; // モザイク画像生成時の最大長辺サイズ


        #region private メンバー変数
        MergeType _mergeType;   // マージタイプ
        /// <summary>
        /// Opacity numerator for the merge overlay; divided by _mergeLevelMax, so 25 gives an alpha
        /// of 0.25.
        /// </summary>
        int _mergeLevel=25;  // マージレベル
        int _mergeLevelMax = 100;

        /// <summary>
        /// Side of one cell in _targetImg pixels, set by createTargetImgPtnList.
        /// </summary>
        int _cellSize=1;    // ターゲットセルのサイズ

        /// <summary>
        /// Centred crop of _targetImg that the grid covers exactly; the Image merge mode scales
        /// this crop up to the mosaic size.
        /// </summary>
        Rectangle _targetTrimRect;

        string _targetImgFile;  // ターゲット画像ファイル
        Bitmap _targetImg;   // ターゲット画像

        ImagePattern[,] _targetImgPtn; // 解析済みのターゲット画像
        /// <summary>
        /// For each cell [x, y], an index into _srcImgPtnList.
        /// </summary>
        int[,] _mosaicImgIdx;   // モザイクのソース画像のインデックス

        List<ImagePattern> _srcImgPtnList = new List<ImagePattern>(); // 解析済みのソース画像
        IDictionary<String, Bitmap> _srcImgCache; // モザイク生成に使用するため、ソース画像を生成モードに事前にリサイズしてキャッシュしておく

        /// <summary>
        /// Because the cell size is the smaller of width/_cellNum and height/_cellNum, the shorter
        /// side gets at least _cellNum cells and the longer side gets more.
        /// </summary>
        int _cellNum = 10;   // 横幅のセルの個数

        Bitmap _mosaicImgRaw;   // モザイク生成後の素材画像、変更マージなし
        Bitmap _mosaicImg;   // モザイク生成後の画像
        /// <summary>
        /// One pixel per cell, width x height; the Color merge mode enlarges it so that each cell
        /// becomes one flat colour.
        /// </summary>
        Bitmap _targetCellImg;

        double _progressRate;
        string _progressMsg = "";

        #endregion




        // ビットマップファイルのロード
        public static Bitmap CreateBitmap(string filename)
        {
            // The image is copied into a new Bitmap so that the stream can be closed here; a GDI+
            // image made from a stream needs that stream to stay open for its whole lifetime. Any
            // failure, not only a missing file, yields null.
            Bitmap bitmap = null;

            FileStream fileStream = null;
            try{
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                using (Image img = Image.FromStream(fileStream)) bitmap = new Bitmap(img);
            }catch(Exception){
                // ファイルが存在しない場合は null
                bitmap = null;
            }finally{
                if(fileStream != null) fileStream.Close();
            }

            return bitmap;
        }


        /// <summary>
        /// Only stores the settings; they take effect at the next CreateMosaic or UpdateMerge.
        /// </summary>
        public void SetMerge(MergeType type, int val){
            _mergeType = type;
            _mergeLevel = val;
        }
        /// <summary>
        /// Re-merges from the cached _mosaicImgRaw without matching or rendering tiles again; it
        /// does nothing beyond resetting progress if no mosaic has been made yet.
        /// </summary>
        public void UpdateMerge(MergeType type, int val)
        {
            _mergeType = type;
            _mergeLevel = val;

            // マージモードを更新
            mergeSrcImage();
        }

        /// <summary>
        /// The tile size and the grid both depend on the cell count, so the patterns, the indices,
        /// the cached tiles and the outputs all become stale and are dropped.
        /// </summary>
        public void SetCellNum(int num){
            _cellNum = num;
            clearTargetImgPtnList();
            clearSrcImgCache();
            clearMosaicImg();
        }

        public Size GetRealCellNum(){
            if(_targetImg == null || _cellNum==0){
                return new Size(0,0);
            }

            // Same grid arithmetic as createTargetImgPtnList: 500x375 with 10 gives cellSize
            // min(50,37)=37 and a 13x10 grid.
            int cellSize = Math.Min(_targetImg.Width / _cellNum, _targetImg.Height / _cellNum);
            int width = _targetImg.Width / cellSize;
            int height = _targetImg.Height / cellSize;

            return new Size(width, height);
        }

        // ターゲット画像を表示用にリサイズする
        public void SetTargetImgFile(string filePath)
        {
            clearTargetImgPtnList();
            clearSrcImgCache();
            clearMosaicImg();

            // The original bitmap is scaled to 500 pixels wide, with height kept in proportion,
            // and then disposed; all later grid and merge work uses this reduced copy.
            _targetImgFile = filePath;

            // 表示用に縮小して保持
            Bitmap orgImg = MosaicCreater.CreateBitmap(filePath);
            if (_targetImg != null) _targetImg.Dispose();
            _targetImg = resizeImage(orgImg, 500, 0, InterpolationMode.HighQualityBicubic);
            if (orgImg != null) orgImg.Dispose();
        }

        /// <summary>
        /// Returns a new bitmap that the caller owns, with black lines over the centred crop; for
        /// 500x375 and a 13x10 grid of 37-pixel cells, the lines start at (9,2) and span 481x370.
        /// </summary>
        public Bitmap GetTargetImgWithGrid()
        {
            if(_targetImg == null){
                return null;
            }

            int cellSize = Math.Min(_targetImg.Width / _cellNum, _targetImg.Height / _cellNum);
            int width = _targetImg.Width / cellSize;
            int height = _targetImg.Height / cellSize;

            int trimWidth = width * cellSize;
            int trimHeight = height * cellSize;
            int trimLeft = (_targetImg.Width - trimWidth) / 2;
            int trimTop = (_targetImg.Height - trimHeight) / 2;

            Bitmap dstImg = new Bitmap(_targetImg); // 元の画像はいじらないようにコピー
            Graphics gDstImg = Graphics.FromImage(dstImg);
            // 縦線
            for (int x = 0; x <= width; x++){
                Point p1 = new Point(trimLeft + cellSize * x, trimTop + 0);
                Point p2 = new Point(trimLeft + cellSize * x, trimTop + height * cellSize);
                gDstImg.DrawLine(Pens.Black, p1, p2);
            }

            // 横線
            for (int y = 0; y <= height; y++)
            {
                Point p1 = new Point(trimLeft + cellSize * 0, trimTop + cellSize * y);
                Point p2 = new Point(trimLeft + cellSize * width, trimTop + cellSize * y);
                gDstImg.DrawLine(Pens.Black, p1, p2);
            }

            gDstImg.Dispose();

            return dstImg;
        }


        public Bitmap GetMosaicImage(){
            return _mosaicImg;
        }
        /// <summary>
        /// Returns a new bitmap on each call, or null before a mosaic exists; a size with one side
        /// 0 keeps the aspect ratio.
        /// </summary>
        public Bitmap GetResizedMosaicImage(Size size){
            return resizeImage(_mosaicImg, size.Width, size.Height, InterpolationMode.HighQualityBicubic);
        }

        /// <summary>
        /// Needs _targetImgPtn, so it is only usable after CreateMosaic. It returns the largest
        /// size within len that is a whole multiple of the grid; for len 800 and a 13x10 grid,
        /// n=min(61,80)=61, giving 793x610.
        /// </summary>
        public Size GetFitSize(int len){
            // 作成されるモザイク画像のセルのサイズから、モザイク画像のサイズを求める

            int width = _targetImgPtn.GetLength(0);
            int height = _targetImgPtn.GetLength(1);

            int n = Math.Min(len / width, len / height);

            return new Size(width*n, height*n);
        }


        /// <summary>
        /// Returns silently without a target image or source images. Target patterns are reused if
        /// present, but matching and rendering always run again.
        /// </summary>
        public void CreateMosaic()
        {
            if (_targetImg == null)
            {
                return;
            }

            if(_srcImgPtnList.Count==0){
                return;
            }

            // ターゲット画像の解析（カラーパターンの抽出）
            createTargetImgPtnList();

            // ソース画像とターゲット画像の類似度を調べる - 異なる画像が多く出力される手法
            createMosaicImgIdx2();

            // 余計な処理を排除した、素材画像のみのモザイク生成
            createMosaicRawImage();

            // マージなしの素材画像から最終的なモザイク画像を生成する
            mergeSrcImage();
        }

        /// <summary>
        /// Reads the values that the private steps update as they run; rate goes from 0 to 1 within
        /// each phase and msg names the current phase.
        /// </summary>
        public void GetProgress(ref double rate, ref string msg)
        {
            rate = _progressRate;
            msg = _progressMsg;
        }

        /// <summary>
        /// A null message keeps the previous phase text, so loops can update only the rate.
        /// </summary>
        private void setProgress(double rate, string message=null)
        {
            _progressRate = rate;
            if(message!=null){
                _progressMsg = message;
            }
        }


        /// <summary>
        /// A side given as 0 or less is derived from the other to keep the aspect ratio: 1000x750
        /// with w=500 and h=0 becomes 500x375. The source is not disposed, and the caller owns the
        /// result.
        /// </summary>
        private Bitmap resizeImage(Bitmap srcImg, int w, int h, InterpolationMode mode = InterpolationMode.HighQualityBicubic)
        {
            if (srcImg == null) return null;
            if (w <= 0 && h <= 0) return null;

            if (w <= 0) w = (int)((double)srcImg.Width * h / srcImg.Height);
            if (h <= 0) h = (int)((double)srcImg.Height * w / srcImg.Width);

            Bitmap dstImg = new Bitmap(w, h);
            Graphics gDstImg = Graphics.FromImage(dstImg);

            Rectangle rectSrc = new Rectangle(0, 0, srcImg.Width, srcImg.Height);   // オリジナルサイズ
            Rectangle rectDst = new Rectangle(0, 0, w, h);   // 指定サイズ


            gDstImg.InterpolationMode = mode;
            gDstImg.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // ソース画像の縮小画像
            gDstImg.DrawImage(srcImg, rectDst, rectSrc, GraphicsUnit.Pixel);
            gDstImg.Dispose();

            return dstImg;
        }


        private void createSrcImgCache()
        {
            // Tiles are keyed by path, so a file listed several times is loaded and resized once
            // and its tile is shared.
            _srcImgCache = new Dictionary<string,Bitmap>();

            int imgWidth = _targetImgPtn.GetLength(0);
            int imgHeight = _targetImgPtn.GetLength(1);
            // Uses the same formula as createMosaicRawImage, so each cached tile exactly fills one
            // cell when drawn at its native size.
            int cellSize = Math.Min(_maxMosaicImgSize / imgWidth, _maxMosaicImgSize / imgHeight);

            // 素材画像を事前リサイズ
            setProgress(0.0, "ソース画像を読み込み中...");
            for (int i = 0; i < _srcImgPtnList.Count; i++){
                string filePath = _srcImgPtnList[i]._filePath;
                if (_srcImgCache.ContainsKey(filePath)) continue;   // 同じファイルは1枚だけキャッシュ

                Bitmap srcImg = MosaicCreater.CreateBitmap(filePath);
                Bitmap resizedImg = resizeImage(srcImg, cellSize, cellSize, InterpolationMode.HighQualityBicubic);

                // Keys are file paths. An unreadable file is stored as null and its cells stay empty.
                _srcImgCache.Add(filePath, resizedImg);

                if (srcImg != null) srcImg.Dispose();


                // 奇麗な進捗バーが表示されるように奇跡的な計算頑張った
                int n = _srcImgPtnList.Count / 100 + 1;
                if (i % n == 0)
                {
                    double nowRate = (1.0 * (i + 1)) / _srcImgPtnList.Count;
                    setProgress(nowRate);
                }
            }
        }


        private void addSrcImgCache(string[] imgFiles)
        {
            // Without a cache nothing is stored here; createMosaicRawImage later builds the whole
            // cache from _srcImgPtnList, which then includes these files.
            if (_srcImgCache == null) return;

            // _srcImgCache only exists after createMosaicRawImage, and every call that clears
            // _targetImgPtn also clears the cache, so the grid is set when this line is reached.
            int imgWidth = _targetImgPtn.GetLength(0);
            int imgHeight = _targetImgPtn.GetLength(1);
            int cellSize = Math.Min(_maxMosaicImgSize / imgWidth, _maxMosaicImgSize / imgHeight);

            // 素材画像を事前リサイズ
            setProgress(0.0, "ソース画像を読み込み中...");
            for (int i = 0; i < imgFiles.Length; i++){
                string filePath = imgFiles[i];
                if (_srcImgCache.ContainsKey(filePath)) continue;   // 同じファイルは1枚だけキャッシュ

                Bitmap srcImg = MosaicCreater.CreateBitmap(filePath);
                Bitmap resizedImg = resizeImage(srcImg, cellSize, cellSize, InterpolationMode.HighQualityBicubic);

                _srcImgCache.Add(filePath, resizedImg);

                if (srcImg != null) srcImg.Dispose();


                // 奇麗な進捗バーが表示されるように奇跡的な計算頑張った
                int n = imgFiles.Length / 100 + 1;
                if (i % n == 0)
                {
                    double nowRate = (1.0 * (i + 1)) / imgFiles.Length;
                    setProgress(nowRate);
                }
            }
        }

        private void clearSrcImgCache()
        {
            if (_srcImgCache == null) return;

            // Entries can be null for unreadable files; the cache is set to null afterwards so
            // that createMosaicRawImage rebuilds it.
            foreach(Bitmap img in _srcImgCache.Values){
                if (img != null) img.Dispose();
            }
            _srcImgCache.Clear();
            _srcImgCache = null;
        }

        /// <summary>
        /// Disposes before dropping the references; any bitmap handed out by GetMosaicImage is then
        /// no longer usable.
        /// </summary>
        private void clearMosaicImg(){
            if(_mosaicImg!=null) _mosaicImg.Dispose();
            if (_mosaicImgRaw != null) _mosaicImgRaw.Dispose();
            if (_targetCellImg != null) _targetCellImg.Dispose();

            _mosaicImg = null;
            _mosaicImgRaw = null;
            _targetCellImg = null;
        }


        // 余計な処理を排除した、素材画像のみのモザイク生成
        private void createMosaicRawImage()
        {
            int imgWidth = _targetImgPtn.GetLength(0);
            int imgHeight = _targetImgPtn.GetLength(1);

            int cellSize = Math.Min(_maxMosaicImgSize / imgWidth, _maxMosaicImgSize / imgHeight);

            if (_mosaicImgRaw != null) _mosaicImgRaw.Dispose();
            // Cells are laid out column by column; any leftover space up to 4000 pixels is not
            // allocated.
            _mosaicImgRaw = new Bitmap(imgWidth * cellSize, imgHeight * cellSize);
            Graphics gMosaicImgRaw = Graphics.FromImage(_mosaicImgRaw);

            // もし素材画像のキャッシュがなきゃ作る
            if(_srcImgCache == null){
                // The cache has to follow createTargetImgPtnList, because the tile size comes from
                // the grid.
                createSrcImgCache();
            }

            // 素材画像をモザイク画像にレンダリング
            setProgress(0, "モザイク画像をレンダリング中...");
            for (int j = 0; j < imgWidth; j++)
            {
                for (int k = 0; k < imgHeight; k++)
                {
                    // 貼り付ける素材画像を選択する
                    string imgPath = _srcImgPtnList[_mosaicImgIdx[j, k]]._filePath;
                    // Any path in _srcImgPtnList was added to the cache either here or by
                    // addSrcImgCache, so the lookup finds a key.
                    Bitmap imgSrc = _srcImgCache[imgPath]; // 素材画像はキャッシュから取ってくる

                    // 素材画像を貼り付ける
                    if (imgSrc != null) gMosaicImgRaw.DrawImage(imgSrc, j * cellSize, k * cellSize);
                }

                // 進捗状況
                double nowRate = 1.0 * (j + 1) / imgWidth;
                setProgress(nowRate);
            }

            gMosaicImgRaw.Dispose();
        }


        private void mergeSrcImage()
        {
            setProgress(0, "補正を実行中...");

            if (_mosaicImgRaw == null)
            {
                return;
            }

            if(_mosaicImg != null){
                _mosaicImg.Dispose();
            }
            // The merge always starts from a fresh copy of the raw image, so repeated UpdateMerge
            // calls never stack overlays.
            _mosaicImg = new Bitmap(_mosaicImgRaw);

            // マージしないモードだったらいいや
            if(_mergeType == MergeType.None){
                return;
            }

            Graphics g = Graphics.FromImage(_mosaicImg);


            // 各カラーの明るさを調節するやり方 ※100%だとすると完全に各マージ用の色プレーンで塗りつぶされる
            float blendSrc = 1.0F * _mergeLevel / _mergeLevelMax;

            // 透過率計算
            ColorMatrix cm = new ColorMatrix();
            // Matrix33 scales alpha while the diagonal keeps RGB unchanged; the off-diagonal terms
            // are zero in a new ColorMatrix.
            cm.Matrix33 = blendSrc;
            cm.Matrix44 = cm.Matrix22 = cm.Matrix11 = cm.Matrix00 = 1.0f;
            ImageAttributes ia = new ImageAttributes();
            ia.SetColorMatrix(cm);

            setProgress(0.2, null);

            // Color or Image
            Bitmap mergeSrc = null;

            if (_mergeType == MergeType.Color)
            {
                // ターゲット画像セルの平均カラーで塗りつぶす
                mergeSrc = resizeImage(_targetCellImg, _mosaicImg.Width, _mosaicImg.Height, InterpolationMode.NearestNeighbor);
            }
            else{
                // ターゲット画像をトリミングして塗りつぶす
                Bitmap trimedImg = trimImage(_targetImg, _targetTrimRect);
                mergeSrc = resizeImage(trimedImg, _mosaicImg.Width, _mosaicImg.Height, InterpolationMode.HighQualityBicubic);
                trimedImg.Dispose();
            }

            setProgress(0.6, null);

            // The whole merge source is stretched onto the mosaic, and the ImageAttributes apply
            // the alpha scaling during the draw.
            g.DrawImage(mergeSrc, new Rectangle(0,0,_mosaicImg.Width, _mosaicImg.Height), 0, 0, mergeSrc.Width, mergeSrc.Height, GraphicsUnit.Pixel, ia);

            setProgress(1.0, null);


            mergeSrc.Dispose();

            g.Dispose();
        }

        /// <summary>
        /// Copies srcRect out of srcImg into a new bitmap at the origin; the caller disposes it.
        /// </summary>
        private Bitmap trimImage(Bitmap srcImg, Rectangle srcRect)
        {
            Bitmap dstImg = new Bitmap(srcRect.Width, srcRect.Height);
            Graphics gDstImg = Graphics.FromImage(dstImg);

            gDstImg.DrawImage(srcImg, 0, 0, srcRect, GraphicsUnit.Pixel);
            gDstImg.Dispose();

            return dstImg;
        }


        /// <summary>
        /// Setting _targetImgPtn to null makes createTargetImgPtnList rebuild the patterns at the
        /// next CreateMosaic.
        /// </summary>
        private void clearTargetImgPtnList(){
            _targetImgPtn = null;
            _mosaicImgIdx = null;
        }

        // ターゲット画像のカラーパターンの抽出
        // ターゲット画像の切り分け　→ セルに分けて状態を認識
        // 縦横で _cellNum 回切る
        private void createTargetImgPtnList()
        {
            if(_targetImg == null){
                return;
            }
            // The patterns are reused until clearTargetImgPtnList drops them.
            if(_targetImgPtn != null){
                return;
            }

            _cellSize = Math.Min(_targetImg.Width / _cellNum, _targetImg.Height / _cellNum);
            int width = _targetImg.Width / _cellSize;
            int height = _targetImg.Height / _cellSize;


            // 切り抜くオリジナルサイズ（ソース画像の）
            int orgWidth = width * _cellSize;
            int orgHeight = height * _cellSize;
            // The leftover margin is split evenly: for 500x375 with 37-pixel cells, the crop is
            // 481x370 at (9,2).
            int leftBase = (_targetImg.Width - orgWidth) / 2;
            int topBase = (_targetImg.Height - orgHeight) / 2;

            _targetTrimRect = new Rectangle(leftBase, topBase, orgWidth, orgHeight);


            _targetImgPtn = new ImagePattern[width, height];
            _mosaicImgIdx = new int[width, height];


            // 新しいターゲット画像
            const int resizeN = 4;  // ターゲットセルのリサイズ倍率
            // Each cell becomes a 4x4 block, so every ImagePattern sees the same amount of data
            // whatever the cell size.
            Bitmap resized = new Bitmap(width * resizeN, height * resizeN);
            Graphics gResized = Graphics.FromImage(resized);
            Rectangle orgRect = new Rectangle(leftBase, topBase, orgWidth, orgHeight);          // リサイズ前（ソース画像の）
            Rectangle resizeRect = new Rectangle(0, 0, resized.Width, resized.Height);  // リサイズ後
            gResized.InterpolationMode = InterpolationMode.NearestNeighbor;
            gResized.DrawImage(_targetImg, resizeRect, orgRect, GraphicsUnit.Pixel);            
            gResized.Dispose();



            setProgress(0, "ターゲット画像を解析中...");
            for (int k = 0; k < width; k++)
            {
                for (int l = 0; l < height; l++)
                {
                    // The pattern is given the top-left corner of the cell's 4x4 block in the
                    // enlarged bitmap.
                    ImagePattern ptn = new ImagePattern(resized, k * resizeN, l * resizeN);

                    _targetImgPtn[k, l] = ptn;
                }

                // 進捗状況
                double nowRate = 1.0 * (k + 1) / width;
                setProgress(nowRate);
            }

            // ターゲット画像のセル（リサイズ後になっているので、平均カラーを取ってくればモザイク画像生成時に使える）
            if(_targetCellImg != null){
                _targetCellImg.Dispose();
            }
            // Nearest-neighbour shrinking takes one pixel from each 4x4 block, which gives one
            // colour per cell.
            _targetCellImg = resizeImage(resized, width, height, InterpolationMode.NearestNeighbor);

            resized.Dispose();
        }

        
        // ソース（素材）画像のインデックスを登録
        private void createMosaicImgIdx1()
        {
            // Exhaustive nearest match per cell; the same source can fill many cells, and on equal
            // distances the lowest index wins because the comparison is strict.
            int width = _targetImgPtn.GetLength(0);
            int height = _targetImgPtn.GetLength(1);
            for (int j = 0; j < width; j++)
            {
                for (int k = 0; k < height; k++)
                {
                    double minDist = Double.MaxValue;
                    int minIdx = 0;

                    for (int l = 0; l < _srcImgPtnList.Count; l++)
                    {
                        // 距離の計算式は取りあえず2条で
                        double dist = _targetImgPtn[j, k].dist2(_srcImgPtnList[l]);
                        if (dist < minDist)
                        {
                            minDist = dist;
                            minIdx = l;
                        }
                    }

                    _mosaicImgIdx[j, k] = minIdx;
                }
            }
        }


        /// <summary>
        /// Each entry pairs a source pattern with its position in _srcImgPtnList.
        /// </summary>
        private List<KeyValuePair<int, ImagePattern>> createTmpSrcImgPtnList()
        {
            // Key keeps the index into _srcImgPtnList, so _mosaicImgIdx stays valid after entries
            // are removed from this copy.
            List<KeyValuePair<int, ImagePattern>> dst = new List<KeyValuePair<int,ImagePattern>>();

            for (int l = 0; l < _srcImgPtnList.Count; l++)
            {
                dst.Add(new KeyValuePair<int,ImagePattern>(l, _srcImgPtnList[l]));
            }

            return dst;
        }


        private List<Point> getRandomSortedPoints(int width, int height)
        {
            List<Point> dstPoints = new List<Point>();
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    dstPoints.Add(new Point(x, y));
                }
            }

            List<Point> shuffledPoints = new List<Point>();
            Random random = new Random();
            // Draws a random remaining point each time until none are left; the points are unique,
            // so Remove drops exactly the drawn one.
            while (dstPoints.Count > 0)
            {
                int idx = random.Next(dstPoints.Count);
                shuffledPoints.Add(dstPoints[idx]);
                dstPoints.Remove(dstPoints[idx]);
            }

            return shuffledPoints;
        }


        // 穴埋め方式 - 画像の無駄遣いを減らし、色の多様性を増す
        private void createMosaicImgIdx2()
        {
            // Each source is used once per round: a cell takes the closest pattern still in the
            // pool, and that pattern leaves the pool. With 130 cells and 50 sources, three rounds
            // fill 50, 50 and 30 cells.
            int width = _targetImgPtn.GetLength(0);
            int height = _targetImgPtn.GetLength(1);

            // ソース画像のコピー
            List<KeyValuePair<int, ImagePattern>> cpySrcPtnList = createTmpSrcImgPtnList();
            if(cpySrcPtnList.Count==0){
                return;
            }

            setProgress(0, "モザイクをマッチング中...");
            // Visiting the cells in random order spreads the best early picks over the image
            // instead of giving them to the first columns.
            List<Point> points = getRandomSortedPoints(width, height);
            for(int idx=0; idx<points.Count; idx++)
            {
                int i = points[idx].X;
                int j = points[idx].Y;

                // 現在のターゲット画像セルと近い素材画像を探す
                double minDist = Double.MaxValue;
                // Starting from the first entry ensures that a pick exists even if every distance
                // compares false.
                KeyValuePair<int, ImagePattern> minItem = cpySrcPtnList[0];

                for (int k = 0; k < cpySrcPtnList.Count; k++)
                {
                    // 距離の計算式は取りあえず2条で
                    double dist = _targetImgPtn[i, j].dist2(cpySrcPtnList[k].Value);
                    if (dist < minDist)
                    {
                        minDist = dist;
                        minItem = cpySrcPtnList[k];
                    }
                }

                _mosaicImgIdx[i, j] = minItem.Key;
                cpySrcPtnList.Remove(minItem);

                // タイル状に素材を使い切ったらリスタート
                if (cpySrcPtnList.Count == 0){
                    // A fresh copy restores every index, so the next round can reuse all the
                    // sources.
                    cpySrcPtnList = createTmpSrcImgPtnList();
                }


                // 進捗状況
                if (idx % width == 0)
                {
                    double nowRate = 1.0 * (idx + 1) / points.Count;
                    setProgress(nowRate);
                }
            }
        }


        public void SetSrcImg(string[] imgFiles){
            // Dropping the cache makes the next render load tiles for the new list.
            clearSrcImgCache();

            _srcImgPtnList.Clear();
            for (int i = 0; i < imgFiles.Length; i++)
            {
                _srcImgPtnList.Add(new ImagePattern(imgFiles[i]));
            }
        }


        /// <summary>
        /// Files are cached before patterns are added; a path already in the cache shares its cached
        /// image.
        /// </summary>
        public void AddSrcImg(string[] imgFiles)
        {
            // リサイズした画像をキャッシュに蓄積
            addSrcImgCache(imgFiles);

            // Patterns are appended after the existing ones, so earlier indices keep their
            // meaning.
            for (int i = 0; i < imgFiles.Length; i++)
            {
                _srcImgPtnList.Add(new ImagePattern(imgFiles[i]));
            }
        }


        public int GetSrcImgNum(){
            return _srcImgPtnList.Count;
        }


    }
}

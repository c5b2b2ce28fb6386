/*
 * Checks image loading and saving, masks, resizing, k-means and score statistics through the
 * wrappers. The small PNGs are drawn into one shared folder. Bytes copies an image's buffer of
 * step x height bytes, so tests can index a pixel as row x step + column x channels.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using TalmeVo;
using Xunit;
using TV = TalmeVo.TalmeVo;

public class ImageTests {
  static readonly string Dir = TestImages.NewFolder();
  static readonly Color Back = Color.FromArgb(10, 20, 30), Fill = Color.FromArgb(200, 100, 50);

  // 8 x 6, Back with Fill over x 2..4, y 1..2.
  static string Png(string name, Color back) => TestImages.Png(Dir, name, 8, 6, back, (new Rectangle(2, 1, 3, 2), Fill));

  /// <summary>
  /// The buffer size comes from step x height, so it includes any row padding.
  /// </summary>
  static byte[] Bytes(ImageData img, int index = 0) {
    var buf = new byte[img.GetStep() * img.GetHeight()];
    Assert.Equal(Status.SUCCESS, img.CopyToBuffer(buf, (ulong)buf.Length, index));
    return buf;
  }

  [Fact]
  public void LoadsColourPngAsBgr() {
    var img = new ImageData(Png("colour.png", Back));
    Assert.Equal(Status.SUCCESS, img.GetStatus());
    // A step of 24 = 8 pixels x 3 channels.
    Assert.Equal(new ulong[] { 8, 6, 3, 24 }, new[] { img.GetWidth(), img.GetHeight(), img.GetChannel(), img.GetStep() });
    byte[] b = Bytes(img);
    // Offset 2 * 24 + 3 * 3 is pixel (3, 2) inside the fill. Its colour (200, 100, 50) comes back
    // in B, G, R order, as does the background at offset 0.
    Assert.Equal(new byte[] { 50, 100, 200 }, b.Skip(2 * 24 + 3 * 3).Take(3));
    Assert.Equal(new byte[] { 30, 20, 10 }, b.Take(3));
  }

  [Fact]
  public void LoadsGreyPngWithOneChannel() {
    var grey = Color.FromArgb(90, 90, 90);
    // The trailing 1 asks for a single channel, giving a step of 8.
    var img = new ImageData(TestImages.Png(Dir, "grey.png", 8, 6, grey, (new Rectangle(2, 1, 3, 2), Color.FromArgb(180, 180, 180))), null, 1);
    Assert.Equal(Status.SUCCESS, img.GetStatus());
    Assert.Equal(new ulong[] { 1, 8 }, new[] { img.GetChannel(), img.GetStep() });
    byte[] b = Bytes(img);
    // Offset 2 * 8 + 3 is pixel (3, 2), inside the lighter rectangle.
    Assert.Equal(180, b[2 * 8 + 3]);
    Assert.Equal(90, b[0]);
  }

  [Fact]
  public void TwoFilePathGivesTwoImages() {
    // Two paths joined by '|' load as one ImageData holding two images. Image 1 is the white one.
    var img = new ImageData(Png("a.png", Back) + "|" + Png("b.png", Color.White));
    Assert.Equal(2, img.GetImageCount());
    Assert.Equal(new byte[] { 255, 255, 255 }, Bytes(img, 1).Take(3));
  }

  [Theory]
  [InlineData("saved.png")]
  [InlineData("saved.bmp")]
  public void SavedImageReloadsTheSame(string name) {
    // The values i * 7 wrap past 255 when cast to byte. Both PNG and BMP must round-trip every
    // byte exactly.
    byte[] data = Enumerable.Range(0, 8 * 6 * 3).Select(i => (byte)(i * 7)).ToArray();
    var img = new ImageData(data, 24, 8, 6, 3);
    string path = Path.Combine(Dir, name);
    img.Save(path);
    Assert.Equal(data, Bytes(new ImageData(path)));
  }

  [Fact]
  public void MaskFromJsonFillsThePolygon() {
    var mask = ImageData.CreateMaskImageFromJson(10, 10, "{\"regions\":[{\"class\":3,\"points\":[[2,2],[6,2],[6,6],[2,6]]}]}");
    Assert.Equal(Status.SUCCESS, mask.GetStatus());
    Assert.Equal(1UL, mask.GetChannel());
    byte[] b = Bytes(mask);
    // The square polygon fills 4 x 4 = 16 pixels with class 3, and the other 84 of the 100 stay 0.
    Assert.Equal(16, b.Count(v => v == 3));
    Assert.Equal(84, b.Count(v => v == 0));
  }

  [Fact]
  public void ResizeImageScalesBilinearly() {
    // 4 x 4 grey: columns 0-1 are 0, columns 2-3 are 200.
    byte[] data = Enumerable.Range(0, 16).Select(i => (byte)(i % 4 < 2 ? 0 : 200)).ToArray();
    var src = new ImageData(data, 4, 4, 4, 1);
    var dst = new ImageData(8, 8, 8, 1);
    Assert.Equal(Status.SUCCESS, TV.ResizeImage(src, dst));
    byte[] row = Bytes(dst).Take(8).ToArray();
    // Bilinear mapping with pixel centres aligned: output x maps to (x + 0.5) / 2 - 0.5. For x = 3
    // that is 1.25, a quarter of the way from 0 to 200, giving 50. For x = 4 it is 1.75, giving
    // 150.
    Assert.Equal(new byte[] { 0, 0, 0, 50, 150, 200, 200, 200 }, row);
  }

  [Fact]
  public void KmeansFindsTwoClusters() {
    var km = new kmeans2d();
    foreach (var p in new[] { (10f, 5f), (1f, 1f), (11f, 5f), (1f, 2f), (10f, 6f), (2f, 1f) }) km.Push2dItem(p.Item1, p.Item2);
    var res = new FloatArray();
    Assert.Equal(Status.SUCCESS, km.CalcKmeans(2, res));
    // The clusters are (1,1), (1,2), (2,1) with mean (4/3, 4/3), and (10,5), (11,5), (10,6) with
    // mean (31/3, 16/3). By default the values come back as x, y per centre. DIM_PRIOR lists all x
    // values first.
    Assert.Equal(new[] { 4 / 3f, 4 / 3f, 31 / 3f, 16 / 3f }, Read(res), new Near());
    Assert.Equal(Status.SUCCESS, km.CalcKmeans(2, res, kmeans2d.ResultOpt.DIM_PRIOR));
    Assert.Equal(new[] { 4 / 3f, 31 / 3f, 4 / 3f, 16 / 3f }, Read(res), new Near());
    // Seven clusters for six points is refused.
    Assert.Equal(Status.ERR_INPUT, km.CalcKmeans(7, res));
  }

  [Fact]
  public void StatisticsCountBinsAndWinningRows() {
    var input = Floats(0.1f, 0.9f, 0.5f, 0.2f, 1.0f, 0.0f);  // 3 rows of 2 classes
    var freq = new Int64Array();
    // Each class's values are split into two bins over 0..1. Class 0 has 0.1, 0.5 and 1.0, giving
    // {1, 2}, with 1.0 kept in the last bin. Class 1 has 0.9, 0.2 and 0.0, giving {2, 1}.
    Assert.Equal(Status.SUCCESS, TV.GetFrequencyDistribution(input, 2, 0, 1, 2, freq));
    Assert.Equal(new long[] { 1, 2, 2, 1 }, Read(freq));
    var rows = new Int64Array();
    // Class 0 wins rows 1 (0.5 over 0.2) and 2 (1.0 over 0.0).
    Assert.Equal(Status.SUCCESS, TV.GetMaxScore(input, 0, 2, rows));
    Assert.Equal(new long[] { 1, 2 }, Read(rows));
    // 4 does not divide the six values, and class 2 does not exist among two classes, so both
    // calls are refused.
    Assert.Equal(Status.ERR_INPUT, TV.GetFrequencyDistribution(input, 4, 0, 1, 2, freq));
    Assert.Equal(Status.ERR_INPUT, TV.GetMaxScore(input, 2, 2, rows));
  }

  [Fact]
  public void MallocGivesABlockAndNullForZero() {
    var block = TV.TalmeVo_Malloc(64);
    Assert.NotNull(block);
    // A zero-byte request returns null.
    Assert.Null(TV.TalmeVo_Malloc(0));
    TV.TalmeVo_Free(block);
  }

  [Fact]
  public void MissingFileIsReported() {
    string path = Path.Combine(Dir, "missing.png");
    Assert.Equal(Status.ERR_INPUT, new ImageData(path).GetStatus());
    // The error message names the missing path.
    Assert.Contains(path, TV.GetErrorMessage());
  }

  [Fact]
  public void RoiOutsideTheImageIsRefused() {
    string path = Png("roi.png", Back);
    // 4 + 5 = 9 is past the width of 8. In the next check, 3 + 4 = 7 is past the height of 6.
    Assert.Equal(Status.ERR_INPUT, new ImageData(path, new Rect(4, 0, 5, 6)).GetStatus());
    var img = new ImageData(path);
    Assert.Equal(Status.ERR_INPUT, img.SetRoi(new Rect(0, 3, 8, 4)));
    Assert.Throws<ArgumentNullException>(() => img.SetRoi(null));
  }

  [Fact]
  public void PushImageOfAnotherSizeIsRefused() {
    // The arguments are buffer, step, width, height and channels. A 3-pixel-wide image does not
    // match the 2 x 2 one, so the image count stays at 2.
    var img = new ImageData(new byte[12], 6, 2, 2, 3);
    Assert.Equal(Status.SUCCESS, img.PushImage(new byte[12], 6, 2, 2, 3, true));
    Assert.Equal(Status.ERR_INPUT, img.PushImage(new byte[18], 9, 3, 2, 3, true));
    Assert.Equal(2, img.GetImageCount());
  }

  static FloatArray Floats(params float[] v) {
    var a = new FloatArray((ulong)v.Length);
    for (int i = 0; i < v.Length; i++) a.SetAt((ulong)i, v[i]);
    return a;
  }

  static float[] Read(FloatArray a) => Enumerable.Range(0, (int)a.GetLength()).Select(i => a.GetAt((ulong)i)).ToArray();
  static long[] Read(Int64Array a) => Enumerable.Range(0, (int)a.GetLength()).Select(i => a.GetAt((ulong)i)).ToArray();

  /// <summary>
  /// Compares floats within 1e-4. The constant hash keeps values that compare equal in the same
  /// hash bucket.
  /// </summary>
  class Near : System.Collections.Generic.IEqualityComparer<float> {
    public bool Equals(float a, float b) => Math.Abs(a - b) < 1e-4;
    public int GetHashCode(float f) => 0;
  }
}

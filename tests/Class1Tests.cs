/*
 * Trains a small segmentation model and a two-class classification model once, in an xUnit class
 * fixture, then checks the Class1 inspector against them. The tests cover its settings, its device
 * check, loading models into the static slots Class1.seg and Class1.cls, the Inspects result
 * strings and mask images, and its byte-array and bitmap helpers. Every test in the class shares
 * the fixture's folder and model files. xUnit builds a new test-class instance for each fact, so
 * the inspector is new for each test. The static slots are shared across tests.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DRATEREX;
using TalmeVo;
using Xunit;

/// <summary>
/// Trains one segmentation and one classification model through the TalmeVo trainers for the
/// Class1 tests.
/// </summary>
public class Class1Models {
  /// <summary>
  /// Every training image is 32 x 24. The tests reuse these sizes for their own images and for the
  /// Widths and Heights passed to LoadTemplate.
  /// </summary>
  public const int W = 32, H = 24;
  public static readonly Color Dark = Color.FromArgb(20, 20, 20), Bright = Color.FromArgb(230, 230, 230);
  public readonly string Dir = TestImages.NewFolder(), Segmentation, Classification;

  public Class1Models() {
    var device = DeviceDescriptor.GetDefaultDevice();
    var segData = new SegmentationTrainData(InputDataType.SINGLE);
    for (int i = 0; i < 2; i++) {
      // For i = 0 the square is (4, 4, 8, 8), and for i = 1 it is (16, 12, 8, 8). Both lie inside
      // the 32 x 24 image.
      var square = new Rectangle(4 + 12 * i, 4 + 8 * i, 8, 8);
      // The label image is black, with the same square drawn at value 1 in each channel, so every
      // label pixel is 0 or 1.
      segData.PushSingleDataInfo(TestImages.Png(Dir, "seg" + i + ".png", W, H, Dark, (square, Bright)),
                                 TestImages.Png(Dir, "label" + i + ".png", W, H, Color.Black, (square, Color.FromArgb(1, 1, 1))));
    }
    Segmentation = Path.Combine(Dir, "seg.model");
    var seg = new SegmentationTrainer(InputDataType.SINGLE, device, new SegmentationTrainConfig(2, 0, 2, 1, null, 0, 1, 8, 3), Segmentation);
    // StartTrain only starts the run. WaitTrain blocks until it ends, so the model file is written
    // before any test reads it.
    Assert.Equal(Status.SUCCESS, seg.StartTrain(segData));
    Assert.Equal(Status.SUCCESS, seg.WaitTrain());

    var config = new ClassificationTrainConfig(2, 0, 2, 1, null, H, W, 3);
    // These names come back in the classification result string that Inspects returns.
    config.SetClassName(0, "red");
    config.SetClassName(1, "blue");
    var clsData = new ClassificationTrainData(InputDataType.SINGLE);
    clsData.PushSingleDataInfo(TestImages.Png(Dir, "red.png", W, H, Color.FromArgb(210, 40, 30)), 0);
    clsData.PushSingleDataInfo(TestImages.Png(Dir, "blue.png", W, H, Color.FromArgb(30, 50, 200)), 1);
    Classification = Path.Combine(Dir, "cls.model");
    var cls = new ClassificationTrainer(InputDataType.SINGLE, device, config, Classification);
    Assert.Equal(Status.SUCCESS, cls.StartTrain(clsData));
    Assert.Equal(Status.SUCCESS, cls.WaitTrain());
  }
}

public class Class1Tests : IClassFixture<Class1Models> {
  readonly Class1Models models;
  readonly Class1 inspector = new Class1();
  /// <summary>
  /// Both entries are equal, so a model loaded at index 0 or 1 is given the 32 x 24 size.
  /// </summary>
  static readonly int[] Widths = { Class1Models.W, Class1Models.W }, Heights = { Class1Models.H, Class1Models.H };

  public Class1Tests(Class1Models models) {
    this.models = models;
    // Each test starts from an inspector whose device check passed on the default device.
    Assert.Equal("OK", inspector.IniDevice());
  }

  [Fact]
  public void IniKeepsItsSettings() {
    var bytes = new byte[2, 3];
    Assert.True(inspector.Ini(640, 480, "templates", bytes));
    Assert.Equal(640, inspector.Width);
    Assert.Equal(480, inspector.Height);
    Assert.Equal("templates", inspector.TemplatePath);
    // Assert.Same shows that Ini keeps the caller's array reference.
    Assert.Same(bytes, inspector.sourcebyte);
  }

  [Fact]
  public void IniDeviceIsNgOnTheCpu() {
    // A GPU count of "0" makes the default device the CPU, and IniDevice then answers "NG". The
    // finally block clears the variable again, so later tests see the default GPU.
    Environment.SetEnvironmentVariable("TALMEVO_GPU_COUNT", "0");
    try {
      Assert.Equal("NG", inspector.IniDevice());
      Assert.Equal(DeviceKind.DeviceKind_CPU, inspector.device.GetDeviceKind());
    } finally {
      Environment.SetEnvironmentVariable("TALMEVO_GPU_COUNT", null);
    }
  }

  [Fact]
  public void LoadTemplateSkipsEmptyPathsAndRefusesANonModel() {
    // The slot is cleared first, so the NotNull check proves that this call filled it.
    Class1.seg[1] = null;
    // The empty path at index 0 is skipped without failing the call, and the model at index 1
    // lands in slot 1. The null path in the next call is skipped the same way.
    Assert.Equal("OK", inspector.LoadTemplate(Widths, Heights, new[] { "", models.Segmentation }, 1));
    Assert.NotNull(Class1.seg[1]);
    Assert.Equal("OK", inspector.LoadTemplate(Widths, Heights, new[] { null, models.Classification }, 2));
    Assert.Equal(2UL, Class1.cls[1].GetClassTotalNum());
    string notAModel = TestImages.Png(models.Dir, "image.png", 8, 8, Color.Red);
    // A PNG given as a model file makes LoadTemplate answer "NG".
    Assert.Equal("NG", inspector.LoadTemplate(Widths, Heights, new[] { notAModel }, 1));
  }

  [Fact]
  public void InspectsSegmentationGivesMaskAndRegions() {
    Assert.Equal("OK", inspector.LoadTemplate(Widths, Heights, new[] { models.Segmentation }, 1));
    // A bright 6 x 5 block covering x 20..25 and y 10..14, drawn on the dark background.
    var image = TestImages.Draw(Class1Models.W, Class1Models.H, Class1Models.Dark, (new Rectangle(20, 10, 6, 5), Class1Models.Bright));
    var result = inspector.Inspects(1, new Image[] { image }, 0);
    Assert.Equal("OK", result.results[0]);
    // The region string is the class, then x, y, width and height. It matches the drawn block
    // exactly.
    Assert.Equal("0,20, 10, 6, 5", result.results[1]);
    var mask = (Bitmap)result.images[1];
    Assert.Equal(PixelFormat.Format8bppIndexed, mask.PixelFormat);
    var bytes = PixelBytes(mask);
    // Pixel (22, 12) lies inside the block and reads 1. Pixel (2, 2) is background and reads 0.
    // Indexing by W works because a 32-byte row needs no padding.
    Assert.Equal(1, bytes[12 * Class1Models.W + 22]);
    Assert.Equal(0, bytes[2 * Class1Models.W + 2]);
  }

  [Fact]
  public void InspectsSegmentationOnAWidthThatIsNoMultipleOfFour() {
    Assert.Equal("OK", inspector.LoadTemplate(Widths, Heights, new[] { models.Segmentation }, 1));
    // A width of 30 makes each 8-bit mask row padded, so the test must index by stride and not by
    // width.
    var image = TestImages.Draw(30, Class1Models.H, Class1Models.Dark, (new Rectangle(20, 10, 6, 5), Class1Models.Bright));
    var result = inspector.Inspects(1, new Image[] { image }, 0);
    Assert.Equal("0,20, 10, 6, 5", result.results[1]);
    var mask = (Bitmap)result.images[1];
    var bytes = PixelBytes(mask);
    // The stride is derived from the buffer: for example 768 bytes / 24 rows = 32, which is two
    // bytes more than the width of 30.
    int stride = bytes.Length / Class1Models.H;
    // Pixel (25, 14) is the block's bottom-right corner and reads 1. Pixel (19, 14) lies just left
    // of the block and reads 0.
    Assert.Equal(1, bytes[14 * stride + 25]);
    Assert.Equal(0, bytes[14 * stride + 19]);
  }

  [Fact]
  public void InspectsKeepsAnEarlierImagesFailureInTheOverallStatus() {
    Assert.Equal("OK", inspector.LoadTemplate(Widths, Heights, new[] { models.Classification }, 2));
    // The null first image fails, and its exception message is kept in results[0], the overall
    // status. The second image is still classified, and its result goes to results[2].
    var result = inspector.Inspects(2, new Image[] { null, TestImages.Draw(Class1Models.W, Class1Models.H, Color.Blue) }, 0);
    Assert.StartsWith("Object reference not set to an instance of an object", result.results[0]);
    Assert.StartsWith("1;red;", result.results[2]);
  }

  [Fact]
  public void InspectsClassificationGivesClassAndScores() {
    Assert.Equal("OK", inspector.LoadTemplate(Widths, Heights, new[] { models.Classification }, 2));
    var image = TestImages.Draw(Class1Models.W, Class1Models.H, Color.FromArgb(40, 60, 190));
    var result = inspector.Inspects(2, new Image[] { image }, 0);
    Assert.Equal("OK", result.results[0]);
    // The string splits as: winning index; then name and probability for class 0; then name and
    // probability for class 1.
    string[] parts = result.results[1].Split(';');
    Assert.Equal(new[] { "1", "red", "blue" }, new[] { parts[0], parts[1], parts[3] });
    Assert.True(float.Parse(parts[4]) > 0.5f && float.Parse(parts[2]) < 0.5f);
  }

  [Fact]
  public void InspectsOnAnEmptySlotReportsTheException() {
    // An empty slot 99 makes Inspects report the null-reference message instead of throwing.
    Class1.cls[99] = null;
    var result = inspector.Inspects(2, new Image[] { TestImages.Draw(8, 8, Color.Red) }, 99);
    Assert.StartsWith("Object reference not set to an instance of an object", result.results[0]);
  }

  [Fact]
  public void ByteArraysTurnAroundAndBack() {
    byte[] one = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
    // The value 10 sits at flat index 9 = 2 * 4 + 1. So the first index steps by one, the second
    // by four, and the round trip gives back the same flat array.
    byte[,] two = inspector.GetOneByteToTwoByte(one, 3, 4);
    Assert.Equal(10, two[1, 2]);
    Assert.Equal(one, inspector.GetTwoByteToOneByte(two, 3, 4));
  }

  [Fact]
  public void BitmapFromByteStreamIsGreyWithTheGivenPixels() {
    byte[] pixels = new byte[8 * 2];
    // Index 9 is row 1, column 1 of the two 8-byte rows.
    pixels[9] = 200;
    var bmp = inspector.getBitmapFromByteStream(pixels, 2, 8);
    Assert.Equal(PixelFormat.Format8bppIndexed, bmp.PixelFormat);
    // The pixel reads back as grey 200, so the indexed bitmap uses a grey palette.
    Assert.Equal(Color.FromArgb(200, 200, 200).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
    // The raw bytes match the input exactly, because 8-byte rows need no padding.
    Assert.Equal(pixels, PixelBytes(bmp));
  }

  /// <summary>
  /// Copies the whole locked buffer, row padding included, so callers must index by Stride when the
  /// width is not a multiple of four.
  /// </summary>
  static byte[] PixelBytes(Bitmap bmp) {
    var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
    var bytes = new byte[data.Stride * bmp.Height];
    System.Runtime.InteropServices.Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
    bmp.UnlockBits(data);
    return bytes;
  }
}

/*
 * Tests segmentation on one shared model, trained lazily from three dark 32 x 32 images with
 * bright rectangles. Their labels mark those rectangles with pixel value 1. Each test opens a new
 * evaluator on the model and checks an unseen image whose square sits at (20,4). Results are
 * checked as a class map, rectangles, per-pixel probabilities and uncertainty, confusion counts,
 * contour JSON and size filtering. The remaining tests check that bad labels and bad model files
 * are refused.
 */
using System;
using System.Drawing;
using System.IO;
using TalmeVo;
using Xunit;

/// <summary>
/// Segmentation trained and evaluated on the stand-in: a bright square (class 1) on a dark
/// background (class 0), label images drawn as 1-valued squares and read as grey.
/// </summary>
public class SegmentationTests {
  static readonly Color Dark = Color.FromArgb(20, 20, 20), Bright = Color.FromArgb(230, 230, 230), One = Color.FromArgb(1, 1, 1);
  static readonly Rectangle Square = new Rectangle(20, 4, 8, 8);  // where the unseen image has it
  /// <summary>
  /// Lazy trains once on first use and every test shares that model file, so a failed training
  /// fails every test that reads Model.Value.
  /// </summary>
  static readonly Lazy<string> Model = new Lazy<string>(Train);

  static string Train() {
    string dir = TestImages.NewFolder();
    var data = new SegmentationTrainData(InputDataType.SINGLE);
    foreach (var at in new[] { new Rectangle(2, 2, 8, 8), new Rectangle(12, 18, 10, 6), new Rectangle(4, 20, 6, 9) }) {
      // File names use at.X (2, 12 and 4), which all differ, so no image or label overwrites
      // another.
      string img = TestImages.Png(dir, "img" + at.X + ".png", 32, 32, Dark, (at, Bright));
      string label = TestImages.Png(dir, "label" + at.X + ".png", 32, 32, Color.Black, (at, One));
      Assert.Equal(Status.SUCCESS, data.PushSingleDataInfo(img, label));
    }
    var cfg = new SegmentationTrainConfig(2, 0, 2, 0, null, 0, 1, 1, 3);
    string model = Path.Combine(dir, "seg.model");
    var trainer = new SegmentationTrainer(InputDataType.SINGLE, DeviceDescriptor.GetDefaultDevice(), cfg, model);
    Assert.Equal(Status.SUCCESS, trainer.StartTrain(data));
    Assert.Equal(Status.SUCCESS, trainer.WaitTrain());
    return model;
  }

  static SegmentationEvaluator Evaluator() {
    var seg = new SegmentationEvaluator(Model.Value, DeviceDescriptor.GetDefaultDevice(), 32, 32, 3);
    Assert.Equal(Status.SUCCESS, seg.GetStatus());
    return seg;
  }

  /// <summary>
  /// Each call draws into a new folder, so images from different calls never share a path.
  /// </summary>
  static ImageData Unseen() => new ImageData(TestImages.Png(TestImages.NewFolder(), "unseen.png", 32, 32, Dark, (Square, Bright)));

  static void AssertSquare(Rect r) {
    // The box must be exactly the square: at (20,4), 8 x 8, class 1.
    Assert.Equal(new ulong[] { 20, 4, 8, 8, 1 }, new[] { r.x, r.y, r.width, r.height, r.classNumber });
  }

  [Fact]
  public void TrainedModelFindsTheSquareInAnUnseenImage() {
    var seg = Evaluator();
    var map = new ImageData();
    var rects = new RectArray();
    var probs = new FloatArray();
    var uncertainty = new FloatArray();
    // The overload and arguments that DRATEREX's Inspects uses: zero sizes and thresholds.
    var sizes = new SizeArray(2);
    var thresholds = new FloatArray(2);
    Assert.Equal(Status.SUCCESS, seg.Evaluate(Unseen(), map, rects, probs, uncertainty, sizes, thresholds));
    Assert.Equal(1UL, rects.GetLength());
    AssertSquare(rects.GetAt(0));
    // The class map has one byte per pixel and a row step of 32, so buf[y*32+x] is the class of
    // pixel (x,y).
    Assert.Equal(1UL, map.GetChannel());
    Assert.Equal(32UL, map.GetStep());
    var buf = new byte[32 * 32];
    Assert.Equal(Status.SUCCESS, map.CopyToBuffer(buf, (ulong)buf.Length));
    for (int y = 0; y < 32; y++)
      for (int x = 0; x < 32; x++)
        Assert.Equal(Square.Contains(x, y) ? 1 : 0, buf[y * 32 + x]);
    // There are two probabilities per pixel, stored pixel by pixel, so the class c value of pixel
    // (x,y) sits at (y*32+x)*2+c.
    Assert.Equal(32UL * 32 * 2, probs.GetLength());
    // Pixel (22,6) lies inside the square, which spans x 20..27 and y 4..11.
    ulong inside = (6 * 32 + 22) * 2;
    Assert.True(probs.GetAt(inside + 1) > 0.99f);
    // Uncertainty holds one value per pixel, and here it equals 1 minus the class-1 probability,
    // checked to 5 decimals.
    Assert.Equal(1 - probs.GetAt(inside + 1), uncertainty.GetAt(6 * 32 + 22), 5);
    // An empty ImageData given as the mask means no mask.
    Assert.Equal(Status.SUCCESS, seg.Evaluate(Unseen(), map, rects, sizes, thresholds, new ImageData()));
    AssertSquare(rects.GetAt(0));
  }

  [Fact]
  public void EvaluateForConfMatCountsPixelsAgainstTheLabel() {
    // The label covers the square's upper 8 x 6 pixels: 48 of its 64 pixels.
    string label = "{\"regions\":[{\"class\":1,\"points\":[[20,4],[28,4],[28,10],[20,10]]}]}";
    var rects = new RectArray();
    var index = new Int32Array();
    var iou = new FloatArray();
    var conf = new Int32Array();
    var perClass = new FloatArray();
    Assert.Equal(Status.SUCCESS, Evaluator().EvaluateForConfMat(Unseen(), label, null, null, null, null, new ImageData(), rects,
                                                                index, iou, conf, perClass, new FloatArray(), new FloatArray()));
    // The counts read as label row by predicted column. 960 pixels are background in both, and 16
    // are found as class 1 but labelled 0: the square's lower two rows. No class-1 pixel is
    // missed, and 48 agree as class 1.
    Assert.Equal(new[] { 1024 - 64, 16, 0, 48 }, new[] { conf.GetAt(0), conf.GetAt(1), conf.GetAt(2), conf.GetAt(3) });
    // The per-class values equal intersection over union: class 0 gives 960/(960+16+0), and class
    // 1 gives 48/(48+16+0) = 0.75.
    Assert.Equal(960f / 976f, perClass.GetAt(0), 5);
    Assert.Equal(0.75f, perClass.GetAt(1), 5);
    AssertSquare(rects.GetAt(0));
    Assert.Equal(0, index.GetAt(0));
    // The found region of 64 pixels overlaps label region 0 on 48 pixels, giving 48/64.
    Assert.Equal(0.75f, iou.GetAt(0), 5);
    // A label without the square leaves the found region unmatched.
    Assert.Equal(Status.SUCCESS, Evaluator().EvaluateForConfMat(Unseen(), "{\"regions\":[]}", null, null, null, null, null, null,
                                                                index, iou, conf, null, null, null));
    // With no label regions, the found region gets index -1 and IoU 0, and all 64 square pixels
    // fall in the labelled-0, predicted-1 cell.
    Assert.Equal(-1, index.GetAt(0));
    Assert.Equal(0f, iou.GetAt(0));
    Assert.Equal(64, conf.GetAt(1));
  }

  [Fact]
  public void GetContourJsonGivesTheRegionsOfTheLastEvaluate() {
    var seg = Evaluator();
    // Before any Evaluate, the contour JSON has an empty region list.
    Assert.Equal("{\"regions\":[]}", seg.GetContourJson().GetData());
    Assert.Equal(Status.SUCCESS, seg.Evaluate(Unseen(), new ImageData()));
    // Contour points sit on the square's outer edges, so 20 + 8 gives 28 and 4 + 8 gives 12.
    Assert.Equal("{\"regions\":[{\"class\":1,\"points\":[[20,4],[28,4],[28,12],[20,12]]}]}", seg.GetContourJson().GetData());
  }

  [Fact]
  public void MinDetectSizesLargerThanTheRegionDropIt() {
    var sizes = new SizeArray(2);
    // Only class 1 gets a size; its width of 9 exceeds the square's 8, so the region is dropped
    // even though the square's height of 8 passes 2.
    sizes.SetAt(1, new TalmeVo.Size { width = 9, height = 2 });
    var rects = new RectArray();
    var map = new ImageData();
    Assert.Equal(Status.SUCCESS, Evaluator().Evaluate(Unseen(), map, rects, sizes));
    Assert.Equal(0UL, rects.GetLength());
    var buf = new byte[32 * 32];
    map.CopyToBuffer(buf, (ulong)buf.Length);
    Assert.Equal(1, buf[6 * 32 + 22]);  // the class map keeps the pixels
  }

  [Fact]
  public void LabelOfAnotherSizeOrAClassOverNumberOfClassesIsRefused() {
    string dir = TestImages.NewFolder();
    string img = TestImages.Png(dir, "img.png", 32, 32, Dark, (Square, Bright));
    var data = new SegmentationTrainData();
    // A 16 x 16 label for a 32 x 32 image is refused and nothing is added, so the length stays 0.
    Assert.Equal(Status.ERR_INPUT, data.PushSingleDataInfo(img, TestImages.Png(dir, "small.png", 16, 16, Color.Black)));
    Assert.Equal(0L, data.GetTrainDataLength());
    // A label pixel of value 2 in a 2-class config fails the training.
    string label = TestImages.Png(dir, "label.png", 32, 32, Color.Black, (Square, Color.FromArgb(2, 2, 2)));
    // The push accepts value 2; it is checked against the class count only during training.
    Assert.Equal(Status.SUCCESS, data.PushSingleDataInfo(img, label));
    var trainer = new SegmentationTrainer(InputDataType.SINGLE, DeviceDescriptor.GetDefaultDevice(),
                                          new SegmentationTrainConfig(2, 0, 1, 0, null, 0, 1, 1, 3), Path.Combine(dir, "m.model"));
    Assert.Equal(Status.SUCCESS, trainer.StartTrain(data));
    // StartTrain still succeeds, and the failure shows as WaitTrain's status and in the library's
    // error message.
    Assert.Equal(Status.ERR_INPUT, trainer.WaitTrain());
    Assert.Contains("label pixel value 2", global::TalmeVo.TalmeVo.GetErrorMessage());
  }

  [Theory]
  [InlineData(null)]
  [InlineData("not a model")]
  [InlineData("TalmeVo stand-in model\ntype 1\nclasses 2\nsize 32 32 3\nimages 1\nmean 0 0 0 0\nmean 1 1 1 1\n")]
  public void WrongModelFileGivesErrInput(string content) {
    string path = Path.Combine(TestImages.NewFolder(), "wrong.model");
    // Null content leaves the path unwritten, so the evaluator is given a missing file.
    if (content != null) File.WriteAllText(path, content);
    var seg = new SegmentationEvaluator(path, DeviceDescriptor.GetDefaultDevice(), 32, 32, 3);
    Assert.Equal(Status.ERR_INPUT, seg.GetStatus());
    // Evaluate on an evaluator that failed to load returns the same ERR_INPUT.
    Assert.Equal(Status.ERR_INPUT, seg.Evaluate(Unseen(), new ImageData()));
  }
}

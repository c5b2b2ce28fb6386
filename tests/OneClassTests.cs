/*
 * Tests one-class segmentation end to end. Each test trains a model on four flat grey 32 x 32 PNGs
 * written to a fresh temporary folder. It then opens an evaluator on the model path, but only
 * after WaitTrain has returned. The tests check results on a grey image with or without a dark 8 x
 * 8 blot. They cover pixel maps, found rectangles, contour JSON and confusion counts, and the
 * refusal of bad kernels, strides and model files.
 */
using System.Drawing;
using System.IO;
using TalmeVo;
using Xunit;
using Size = TalmeVo.Size;

/// <summary>
/// One-class segmentation on the stand-in engine: trained on plain grey images, it finds a dark blot.
/// </summary>
public class OneClassTests {
  const int Side = 32;
  static readonly Rectangle Blot = new Rectangle(12, 12, 8, 8);

  // A model trained on four grey images of slightly different shades.
  static string TrainedModel(string dir) {
    var data = new OneClassSegmentationTrainData(InputDataType.SINGLE);
    for (int i = 0; i < 4; i++) {
      // The shades are 120, 122, 124 and 126, and the test background of 123 falls inside this
      // range.
      int g = 120 + 2 * i;
      Assert.Equal(Status.SUCCESS, data.PushSingleDataInfo(TestImages.Png(dir, "good" + i + ".png", Side, Side, Color.FromArgb(g, g, g))));
    }
    var cfg = new OneClassSegmentationTrainConfig(0, 2, 0, 2, 8, 3);
    string model = Path.Combine(dir, "oneclass.model");
    var trainer = new OneClassSegmentationTrainer(InputDataType.SINGLE, DeviceDescriptor.GetDefaultDevice(), cfg, model);
    // Both calls are checked because StartTrain can succeed while WaitTrain reports the training's
    // failure.
    Assert.Equal(Status.SUCCESS, trainer.StartTrain(data));
    Assert.Equal(Status.SUCCESS, trainer.WaitTrain());
    return model;
  }

  static OneClassSegmentationEvaluator Evaluator(string model) {
    // Opened for Side x Side images, the size of every image these tests draw.
    var ev = new OneClassSegmentationEvaluator(model, DeviceDescriptor.GetDefaultDevice(), Side, Side, 3);
    Assert.Equal(Status.SUCCESS, ev.GetStatus());
    return ev;
  }

  static ImageData Grey(string dir, string name, bool blot) {
    // Without a blot the fill list is empty, so the image is plain grey 123; with one, the 8 x 8
    // square at (12,12) is painted 40.
    var fills = blot ? new[] { (Blot, Color.FromArgb(40, 40, 40)) } : new (Rectangle, Color)[0];
    return new ImageData(TestImages.Png(dir, name, Side, Side, Color.FromArgb(123, 123, 123), fills));
  }

  /// <summary>
  /// Size here is TalmeVo.Size through the alias at the top, not System.Drawing.Size, and its
  /// fields are unsigned.
  /// </summary>
  static Size Kernel(ulong w, ulong h) {
    var k = new Size();
    k.width = w;
    k.height = h;
    return k;
  }

  [Fact]
  public void TrainedOnGreyImagesFindsTheDarkBlot() {
    string dir = TestImages.NewFolder();
    var ev = Evaluator(TrainedModel(dir));
    // There are two classes although training used one: index 1 is the anomaly class that found
    // regions carry.
    Assert.Equal(2UL, ev.GetClassTotalNum());
    Assert.Equal("anomaly", ev.GetClassName(1));

    var result = new ImageData();
    var rects = new RectArray();
    float score = 0;
    Assert.Equal(Status.SUCCESS, ev.Evaluate(Grey(dir, "blot.png", true), 3, Kernel(8, 8), 4, result, ref score, rects));
    // The score must pass 3, the same value given as the first numeric argument of Evaluate.
    Assert.True(score > 3, "score " + score);
    // The map is read as one byte per pixel: 255 where anomalous, 0 elsewhere.
    var pixels = new byte[Side * Side];
    Assert.Equal(Status.SUCCESS, result.CopyToBuffer(pixels, (ulong)pixels.Length));
    for (int y = Blot.Top; y < Blot.Bottom; y++)
      for (int x = Blot.Left; x < Blot.Right; x++) Assert.Equal(255, pixels[y * Side + x]);
    Assert.Equal(0, pixels[0]);
    Assert.Equal(1UL, rects.GetLength());
    Rect r = rects.GetAt(0);
    Assert.Equal(1UL, r.classNumber);
    // The found box may be wider than the blot, but it must cover x and y from 12 up to 20
    // (exclusive end).
    Assert.True(r.x <= 12 && r.y <= 12 && r.x + r.width >= 20 && r.y + r.height >= 20);
    Assert.Contains("\"class\":1", ev.GetContourJson().GetData());

    // Reusing result and rects shows that a second call replaces the outputs: the rectangle list
    // drops back to zero.
    Assert.Equal(Status.SUCCESS, ev.Evaluate(Grey(dir, "clean.png", false), 3, Kernel(8, 8), 4, result, ref score, rects));
    Assert.True(score < 3, "score " + score);
    Assert.Equal(0UL, rects.GetLength());
  }

  [Fact]
  public void ConfusionMatrixCountsTheBlotAgainstItsLabel() {
    string dir = TestImages.NewFolder();
    var ev = Evaluator(TrainedModel(dir));
    // This region has no class field, yet it is counted as class 1 and covers the same 64 pixels
    // as the blot.
    const string label = "{\"regions\":[{\"points\":[[12,12],[20,12],[20,20],[12,20]]}]}";
    var thresholds = new FloatArray(1);
    thresholds.SetAt(0, 3);
    var index = new Int32Array();
    var ious = new FloatArray();
    var conf = new Int32Array();
    var perClass = new FloatArray();
    Assert.Equal(Status.SUCCESS, ev.EvaluateForConfMat(Grey(dir, "blot.png", true), label, null, thresholds, null,
                                                      new ImageData(), new RectArray(), index, ious, conf, perClass, null));
    // Of the 1024 pixels, 960 agree as background and 64 agree as anomaly, with none in the two
    // mixed cells at 1 and 2.
    Assert.Equal(new[] { Side * Side - 64, 0, 0, 64 }, new[] { conf.GetAt(0), conf.GetAt(1), conf.GetAt(2), conf.GetAt(3) });
    Assert.Equal(1f, perClass.GetAt(1));
    Assert.Equal(1UL, index.GetLength());
    // The one found region matches label region 0 with an IoU of 1.
    Assert.Equal(0, index.GetAt(0));
    Assert.Equal(1f, ious.GetAt(0));
  }

  [Fact]
  public void KernelLargerThanTheImageOrZeroStridesIsBadInput() {
    string dir = TestImages.NewFolder();
    var ev = Evaluator(TrainedModel(dir));
    float score = 0;
    var image = Grey(dir, "clean.png", false);
    // A kernel 33 wide exceeds the 32-pixel image; this overload takes no rectangle array.
    Assert.Equal(Status.ERR_INPUT, ev.Evaluate(image, 3, Kernel(Side + 1, 8), 4, new ImageData(), ref score));
    // The same call with a stride of 0 is refused too.
    Assert.Equal(Status.ERR_INPUT, ev.Evaluate(image, 3, Kernel(8, 8), 0, new ImageData(), ref score));
  }

  [Fact]
  public void WrongOrOtherTypeModelFileIsBadInput() {
    string dir = TestImages.NewFolder();
    string garbage = Path.Combine(dir, "garbage.model"), classification = Path.Combine(dir, "classification.model");
    File.WriteAllText(garbage, "not a model");
    // The second file holds model-like text yet is still refused, just like plain text and a path
    // that is never written.
    File.WriteAllText(classification, "TalmeVo stand-in model\ntype 1\nclasses 1\nsize 32 32 3\nimages 1\nmean 0 0.5 0.5 0.5\n");
    foreach (string model in new[] { garbage, classification, Path.Combine(dir, "missing.model") })
      Assert.Equal(Status.ERR_INPUT, new OneClassSegmentationEvaluator(model, DeviceDescriptor.GetDefaultDevice(), Side, Side, 3).GetStatus());
  }
}

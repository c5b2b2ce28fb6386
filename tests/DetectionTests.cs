/*
 * Trains a detection model once on the CPU, using two 32 x 32 scenes of bright squares labelled as
 * class 1, and shares it between the tests. The tests then check single and batch detection,
 * confusion-matrix output, the confidence threshold, label checks and rejection of wrong model
 * files. Every Scene image is written to one shared folder, so each test uses its own file names.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using TalmeVo;
using Xunit;

public class DetectionTests {
  static readonly string Dir = TestImages.NewFolder();
  static readonly Color Dark = Color.FromArgb(20, 20, 20), Bright = Color.FromArgb(230, 230, 230);
  static readonly Lazy<string> Model = new Lazy<string>(Train);

  // 32 x 32, dark, with the squares filled in the given colour (bright by default).
  static string Scene(string name, Color fill, params Rectangle[] squares) =>
    TestImages.Png(Dir, name, 32, 32, Dark, squares.Select(s => (s, fill)).ToArray());
  static string Scene(string name, params Rectangle[] squares) => Scene(name, Bright, squares);

  /// <summary>
  /// Builds one label rectangle per square, all of the given class.
  /// </summary>
  static RectArray Labels(ulong cls, params Rectangle[] squares) {
    var a = new RectArray((ulong)squares.Length);
    for (int i = 0; i < squares.Length; i++)
      a.SetAt((ulong)i, new Rect((ulong)squares[i].X, (ulong)squares[i].Y, (ulong)squares[i].Width, (ulong)squares[i].Height, cls));
    return a;
  }

  static string Train() {
    var cfg = new DetectionTrainConfig(2, 0, 2, 1, null, 32, 32, 3, null, null, InputDataType.SINGLE, 1, DepthType._8U, ModelType.DETECTION_DRAGON);
    var data = new DetectionTrainData(InputDataType.SINGLE);
    // Squares a and b go into the first scene and c into the second, so training sees three boxes
    // of different sizes.
    Rectangle a = new Rectangle(4, 4, 8, 8), b = new Rectangle(18, 16, 10, 10), c = new Rectangle(14, 2, 6, 12);
    Assert.Equal(Status.SUCCESS, data.PushSingleDataInfo(Scene("train1.png", a, b), Labels(1, a, b)));
    Assert.Equal(Status.SUCCESS, data.PushSingleDataInfo(Scene("train2.png", c), Labels(1, c)));
    string path = Path.Combine(Dir, "detection.model");
    var trainer = new DetectionTrainer(InputDataType.SINGLE, DeviceDescriptor.GetCPUDevice(), cfg, path);
    Assert.Equal(Status.SUCCESS, trainer.StartTrain(data));
    Assert.Equal(Status.SUCCESS, trainer.WaitTrain());
    return path;
  }

  static DetectionEvaluator Evaluator() {
    var ev = new DetectionEvaluator(Model.Value, DeviceDescriptor.GetCPUDevice(), 32, 32, 3);
    Assert.Equal(Status.SUCCESS, ev.GetStatus());
    return ev;
  }

  static (ulong x, ulong y, ulong w, ulong h) Box(DetectionRect r) => (r.x, r.y, r.width, r.height);
  static (ulong, ulong, ulong, ulong) Box(Rectangle r) => ((ulong)r.X, (ulong)r.Y, (ulong)r.Width, (ulong)r.Height);

  [Fact]
  public void TrainedModelFindsTheTwoSquaresOfAnUnseenImage() {
    Rectangle top = new Rectangle(20, 3, 9, 6), left = new Rectangle(3, 20, 7, 7);
    var found = new DetRectArrayOfArray();
    Assert.Equal(Status.SUCCESS, Evaluator().Evaluate(new ImageData(Scene("unseen.png", top, left)), found));
    Assert.Equal(1ul, found.GetLength());
    Assert.Equal(2ul, found.GetLength(0));
    var boxes = new[] { found.GetAt(0, 0), found.GetAt(0, 1) };
    // Both boxes are found exactly, with top first and left second.
    Assert.Equal(new[] { Box(top), Box(left) }, boxes.Select(Box));
    Assert.All(boxes, r => {
      Assert.Equal(1ul, r.classNumber);
      Assert.True(r.prob > 0.5f);
      Assert.Equal(1 - r.prob, r.uncertainty, 5);
    });
  }

  [Fact]
  public void BatchGivesOneListPerImage() {
    var images = new ImageArray(2);
    images.SetAt(0, new ImageData(Scene("batch1.png", new Rectangle(10, 10, 8, 8))));
    // The second image has no squares, so its list is empty.
    images.SetAt(1, new ImageData(Scene("batch2.png")));
    var found = new DetRectArrayOfArray();
    Assert.Equal(Status.SUCCESS, Evaluator().EvaluateWithBatch(images, found));
    Assert.Equal(2ul, found.GetLength());
    Assert.Equal(new ulong[] { 1, 0 }, new[] { found.GetLength(0), found.GetLength(1) });
  }

  /// <summary>
  /// Builds the expected boxes for a single image, all of class 1.
  /// </summary>
  static DetRectArrayOfArray Given(params Rectangle[] boxes) {
    var given = new DetRectArrayOfArray();
    given.SetLength(1);
    given.SetLength(0, (ulong)boxes.Length);
    for (int i = 0; i < boxes.Length; i++)
      given.SetAt(0, (ulong)i, new DetectionRect { x = (ulong)boxes[i].X, y = (ulong)boxes[i].Y, width = (ulong)boxes[i].Width, height = (ulong)boxes[i].Height, classNumber = 1 });
    return given;
  }

  [Fact]
  public void ConfusionMatrixCountsTheMatchedAndTheMissedBox() {
    Rectangle present = new Rectangle(5, 5, 10, 10), missing = new Rectangle(20, 20, 8, 8);
    var found = new DetRectArrayOfArray();
    var index = new Int32Array();
    var iou = new FloatArray();
    var conf = new Int32Array();
    var iouPerClass = new FloatArray();
    var image = new ImageData(Scene("confmat.png", present));
    // The given boxes are passed as missing, then present. index[0] = 1 means the one found box
    // matched given box 1, with an IoU of exactly 1.
    Assert.Equal(Status.SUCCESS, Evaluator().EvaluateForConfMat(image, Given(missing, present), found, index, iou, conf, iouPerClass));
    Assert.Equal(1ul, found.GetLength(0));
    Assert.Equal(1, index.GetAt(0));
    Assert.Equal(1f, iou.GetAt(0));
    // Rows are the given classes, columns the found ones: one box found right, one missed.
    Assert.Equal(new[] { 0, 0, 1, 1 }, Enumerable.Range(0, 4).Select(i => conf.GetAt((ulong)i)));
    // 100 / 164 for class 1 is the found area, 10 x 10 = 100, over the combined given area, 100 +
    // 8 x 8 = 164.
    Assert.Equal(100f / 164f, iouPerClass.GetAt(1), 4);
  }

  [Fact]
  public void ConfidenceThresholdAboveEveryBoxLeavesNone() {
    Rectangle grey = new Rectangle(8, 8, 12, 12);
    // A mid-grey square is still detected, but with a lower probability.
    var image = new ImageData(Scene("grey.png", Color.FromArgb(127, 127, 127), grey));
    var ev = Evaluator();
    var found = new DetRectArrayOfArray();
    Assert.Equal(Status.SUCCESS, ev.Evaluate(image, found));
    Assert.Equal(1ul, found.GetLength(0));
    float prob = found.GetAt(0, 0).prob;
    Assert.InRange(prob, 0.5f, 0.99f);
    var conf = new Int32Array();
    // The last argument is set halfway between the box's probability and 1. It is above the only
    // found box, so that box is dropped.
    Assert.Equal(Status.SUCCESS, ev.EvaluateForConfMat(image, Given(grey), found, new Int32Array(), new FloatArray(), conf, new FloatArray(),
                                                       null, null, null, null, 0.5f, (prob + 1) / 2));
    Assert.Equal(0ul, found.GetLength(0));
    // Entry 2, row 1 column 0, counts the given box as missed.
    Assert.Equal(1, conf.GetAt(2));  // the given box counts as missed
  }

  [Fact]
  public void LabelBoxOutsideItsImageOrOfTheBackgroundClassIsRefused() {
    var data = new DetectionTrainData();
    string path = Scene("labels.png", new Rectangle(4, 4, 8, 8));
    // 28 + 8 = 36 reaches past the 32-pixel width, so the push is refused.
    Assert.Equal(Status.ERR_INPUT, data.PushSingleDataInfo(path, Labels(1, new Rectangle(28, 4, 8, 8))));
    // A box labelled class 0 is refused.
    Assert.Equal(Status.ERR_INPUT, data.PushSingleDataInfo(path, Labels(0, new Rectangle(4, 4, 8, 8))));
    // Refused pushes store nothing.
    Assert.Equal(0L, data.GetTrainDataLength());
    Assert.Throws<ArgumentNullException>(() => data.PushSingleDataInfo(path, null));
  }

  [Fact]
  public void WrongOrNonDetectionModelFileIsReportedByGetStatus() {
    string garbage = Path.Combine(Dir, "garbage.model"), other = Path.Combine(Dir, "classification.model");
    File.WriteAllText(garbage, "not a model");
    // A copy of the trained model with its "type " line rewritten to "type 1" is refused as a
    // detection model.
    File.WriteAllLines(other, File.ReadAllLines(Model.Value).Select(l => l.StartsWith("type ") ? "type 1" : l));
    foreach (string path in new[] { garbage, other })
      Assert.Equal(Status.ERR_INPUT, new DetectionEvaluator(path, DeviceDescriptor.GetCPUDevice(), 32, 32, 3).GetStatus());
  }
}

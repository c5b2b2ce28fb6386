/*
 * Writes synthetic 64 by 48 pictures and label pictures as PNG files to a temporary folder, trains
 * a two-class segmentation model and a two-class classification model from them on the default
 * device, then loads both saved model files into a Class1 inspector and runs two new in-memory
 * images through each. Training has to finish before LoadTemplate, because the templates are the
 * model paths the trainers write. The process exit code is 0 only when both inspection summaries
 * are exactly "OK".
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DRATEREX;
using TalmeVo;

/// <summary>
/// Draws a few images, trains a segmentation and a classification model with the TalmeVo classes,
/// then inspects new images through DRATEREX.Class1 and prints the result texts.
/// </summary>
class Program {
  /// <summary>
  /// Every image drawn here, for training or for inspection, uses these sizes, and the same values
  /// go to the classification config (H, then W) and to both LoadTemplate calls.
  /// </summary>
  const int W = 64, H = 48;

  static Bitmap Draw(Color background, Rectangle square, Color fill) {
    // 24 bits per pixel gives three 8-bit colour channels and no alpha.
    var bmp = new Bitmap(W, H, PixelFormat.Format24bppRgb);
    using (var g = Graphics.FromImage(bmp)) {
      g.Clear(background);
      // A rectangle of zero width and height fills nothing, so callers pass Rectangle(0, 0, 0, 0)
      // to get a plain background image.
      using (var brush = new SolidBrush(fill)) g.FillRectangle(brush, square);
    }
    return bmp;
  }

  static string Save(Bitmap bmp, string dir, string name) {
    string path = Path.Combine(dir, name);
    bmp.Save(path, ImageFormat.Png);
    return path;
  }

  static void Train(Func<Status> start, Func<Status> wait, string what) {
    Status st = start();
    // WaitTrain is called only when StartTrain succeeded, so a failed start is reported without
    // waiting.
    if (st == Status.SUCCESS) st = wait();
    // The native error text is appended only for a non-success status.
    Console.WriteLine("trained " + what + ": " + st + (st == Status.SUCCESS ? "" : " " + TalmeVo.TalmeVo.GetErrorMessage()));
  }

  static int Main() {
    string dir = Path.Combine(Path.GetTempPath(), "DRATEREX-example");
    Directory.CreateDirectory(dir);
    var device = DeviceDescriptor.GetDefaultDevice();

    // Segmentation: a bright square (class 1) on a dark background (class 0).
    var segData = new SegmentationTrainData(InputDataType.SINGLE);
    for (int i = 0; i < 3; i++) {
      // The square moves diagonally with i: (8, 6), then (20, 14), then (32, 22), each 14 by 12,
      // so the last one reaches x 46 and y 34 and stays inside the 64 by 48 image.
      var square = new Rectangle(8 + 12 * i, 6 + 8 * i, 14, 12);
      string image = Save(Draw(Color.FromArgb(20, 20, 20), square, Color.FromArgb(230, 230, 230)), dir, "seg" + i + ".png");
      // The label uses the same square, with pixel value 0 for the background and 1 for the
      // square, matching class 0 and class 1.
      string label = Save(Draw(Color.Black, square, Color.FromArgb(1, 1, 1)), dir, "seg" + i + "-label.png");
      segData.PushSingleDataInfo(image, label);
    }
    string segModel = Path.Combine(dir, "segmentation.model");
    var segTrainer = new SegmentationTrainer(InputDataType.SINGLE, device, new SegmentationTrainConfig(2, 0, 5, 1, null, 0, 1, 16, 3), segModel);
    Train(() => segTrainer.StartTrain(segData), segTrainer.WaitTrain, "segmentation");

    // Classification: reddish images (class 0, "red") and bluish ones (class 1, "blue").
    var clsConfig = new ClassificationTrainConfig(2, 0, 5, 1, null, H, W, 3);
    clsConfig.SetClassName(0, "red");
    clsConfig.SetClassName(1, "blue");
    var clsData = new ClassificationTrainData(InputDataType.SINGLE);
    for (int i = 0; i < 3; i++) {
      var none = new Rectangle(0, 0, 0, 0);
      // The red channel is 200, 210 and 220 for i = 0, 1, 2, and the blue channel of the bluish
      // images is 190, 200 and 210.
      clsData.PushSingleDataInfo(Save(Draw(Color.FromArgb(200 + 10 * i, 40, 30), none, Color.Black), dir, "red" + i + ".png"), 0);
      clsData.PushSingleDataInfo(Save(Draw(Color.FromArgb(30, 50, 190 + 10 * i), none, Color.Black), dir, "blue" + i + ".png"), 1);
    }
    string clsModel = Path.Combine(dir, "classification.model");
    var clsTrainer = new ClassificationTrainer(InputDataType.SINGLE, device, clsConfig, clsModel);
    Train(() => clsTrainer.StartTrain(clsData), clsTrainer.WaitTrain, "classification");

    // Inspection through Class1.
    var inspector = new Class1();
    Console.WriteLine("IniDevice: " + inspector.IniDevice());
    // The final argument is 1 here and 2 below, and the same numbers are passed to Inspects later.
    Console.WriteLine("LoadTemplate segmentation: " + inspector.LoadTemplate(new[] { W }, new[] { H }, new[] { segModel }, 1));
    Console.WriteLine("LoadTemplate classification: " + inspector.LoadTemplate(new[] { W }, new[] { H }, new[] { clsModel }, 2));

    Image[] images = {
      Draw(Color.FromArgb(20, 20, 20), new Rectangle(40, 30, 10, 10), Color.FromArgb(230, 230, 230)),
      Draw(Color.FromArgb(30, 50, 200), new Rectangle(0, 0, 0, 0), Color.Black),
    };
    // Both images go to each model, so the bluish plain image is also segmented and the grey
    // square image is also classified.
    var seg = inspector.Inspects(1, images, 0);
    Console.WriteLine("segmentation: " + seg.results[0]);
    // results[0] is treated as the summary, and the entries from index 1 on are printed as images
    // 0 and 1.
    for (int i = 1; i < seg.results.Length; i++) Console.WriteLine("  image " + (i - 1) + " regions: " + seg.results[i]);
    var cls = inspector.Inspects(2, images, 0);
    Console.WriteLine("classification: " + cls.results[0]);
    for (int i = 1; i < cls.results.Length; i++) Console.WriteLine("  image " + (i - 1) + ": " + cls.results[i]);
    // Exit code 1 when either summary differs from "OK".
    return seg.results[0] == "OK" && cls.results[0] == "OK" ? 0 : 1;
  }
}

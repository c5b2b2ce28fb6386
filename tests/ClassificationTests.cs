/*
 * Trains a two-class colour classifier once and shares it between the tests that need it. The
 * tests then check single, batch and queued evaluation, model-file queries, class thresholds,
 * refused input and early stopping. Train records each training message's type, model path and
 * loss, so tests can inspect the run without training again. Evaluator opens a new evaluator on
 * the shared model file on each call. Solid writes a new 16 x 16 PNG into a new folder each time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using TalmeVo;
using Xunit;
using Api = global::TalmeVo.TalmeVo;

/// <summary>
/// Classification trained and evaluated on the stand-in: reddish images are class 0, bluish ones
/// class 1 (named "blue"), all 16 x 16 solid colours.
/// </summary>
public class ClassificationTests {
  static readonly Color Red = Color.FromArgb(210, 50, 50), Blue = Color.FromArgb(40, 60, 210);
  /// <summary>
  /// The first read of Model.Value runs Train, and later reads reuse its result. The default Lazy
  /// mode lets Train run only once.
  /// </summary>
  static readonly Lazy<(string path, List<(Message.MessageType type, string path, float loss)> messages)> Model =
    new Lazy<(string, List<(Message.MessageType, string, float)>)>(Train);

  /// <summary>
  /// Files are named by sample index, so each call needs its own folder.
  /// </summary>
  static ClassificationTrainData Data(string dir, params (Color color, int cls)[] samples) {
    var data = new ClassificationTrainData(InputDataType.SINGLE);
    for (int i = 0; i < samples.Length; i++)
      Assert.Equal(Status.SUCCESS, data.PushSingleDataInfo(TestImages.Png(dir, i + ".png", 16, 16, samples[i].color), samples[i].cls));
    return data;
  }

  static ClassificationTrainer Trainer(ClassificationTrainConfig cfg, string model) =>
    new ClassificationTrainer(InputDataType.SINGLE, DeviceDescriptor.GetDefaultDevice(), cfg, model);

  static (string, List<(Message.MessageType, string, float)>) Train() {
    string dir = TestImages.NewFolder();
    var data = Data(dir, (Color.FromArgb(230, 30, 40), 0), (Color.FromArgb(190, 70, 60), 0), (Color.FromArgb(220, 40, 80), 0),
                    (Color.FromArgb(30, 40, 230), 1), (Color.FromArgb(60, 80, 190), 1), (Color.FromArgb(50, 30, 220), 1));
    // 34 % of the six samples (every third) are held out for the validation loss.
    var cfg = new ClassificationTrainConfig(2, 34, 3, 0, null, 16, 16, 3);
    // Only class 1 is named. Class 0 keeps the default name "class0", as the first test checks.
    Assert.Equal(Status.SUCCESS, cfg.SetClassName(1, "blue"));
    string model = Path.Combine(dir, "cls.model");
    var trainer = Trainer(cfg, model);
    Assert.Equal(Status.SUCCESS, trainer.StartTrain(data));
    Assert.Equal(Status.SUCCESS, trainer.WaitTrain());
    var messages = new List<(Message.MessageType, string, float)>();
    float min = 0, loss = 0;
    int minEpoch = 0, epoch = 0;
    // The messages are read after WaitTrain, so the queue already holds everything the run
    // produced.
    while (!trainer.MessageIsEmpty()) {
      var m = trainer.GetMessage();
      // The loss is passed by ref and recorded as it stands after each call.
      m.GetValidationInfo(ref min, ref minEpoch, ref loss, ref epoch);
      messages.Add((m.GetMsgType(), m.GetModelFilePath(), loss));
    }
    return (model, messages);
  }

  static ClassificationEvaluator Evaluator() {
    var cls = new ClassificationEvaluator(Model.Value.path, DeviceDescriptor.GetDefaultDevice(), 16, 16, 3);
    Assert.Equal(Status.SUCCESS, cls.GetStatus());
    return cls;
  }

  static ImageData Solid(Color c) => new ImageData(TestImages.Png(TestImages.NewFolder(), "unseen.png", 16, 16, c));

  [Fact]
  public void TrainedModelClassifiesUnseenImages() {
    var messages = Model.Value.messages;
    Assert.Contains(messages, m => m.type == Message.MessageType.MSG_TRAIN_MODELSAVE && m.path == Model.Value.path);
    // The run must produce exactly three validation-loss messages and save the model to the
    // requested path.
    Assert.Equal(3, messages.Count(m => m.type == Message.MessageType.MSG_TRAIN_VALIDATIONLOSS));
    Assert.InRange(messages.Last().loss, 0f, 0.5f);
    var cls = Evaluator();
    Assert.Equal("class0", cls.GetClassName(0));
    Assert.Equal("blue", cls.GetClassName(1));
    foreach (var (color, expected) in new[] { (Red, 0), (Blue, 1) }) {
      long result = -2;
      float uncertainty = 0;
      var probs = new FloatArray();
      var debug = new ImageData();
      Assert.Equal(Status.SUCCESS, cls.Evaluate(Solid(color), ref result, probs, ref uncertainty, debug));
      Assert.Equal(expected, result);
      Assert.Equal(2UL, probs.GetLength());
      Assert.True(probs.GetAt((ulong)expected) > 0.5f);
      // The uncertainty equals 1 minus the winning probability, to five decimal places.
      Assert.Equal(1 - probs.GetAt((ulong)expected), uncertainty, 5);
      // The debug image has one channel, and a step of 16 bytes for the 16-pixel-wide input.
      Assert.Equal(1UL, debug.GetChannel());
      Assert.Equal(16UL, debug.GetStep());
    }
  }

  [Fact]
  public void BatchGivesOneResultPerImageAndMeanFeatures() {
    var images = new ImageArray(3);
    images.SetAt(0, Solid(Blue));
    images.SetAt(1, Solid(Red));
    images.SetAt(2, Solid(Blue));
    var classes = new Int32Array();
    var probs = new FloatArray();
    var uncertainties = new FloatArray();
    Assert.Equal(Status.SUCCESS, Evaluator().EvaluateWithBatch(images, classes, probs, uncertainties));
    // The classes come back in input order: Blue, Red, Blue gives 1, 0, 1.
    Assert.Equal(new[] { 1, 0, 1 }, Enumerable.Range(0, 3).Select(i => classes.GetAt((ulong)i)));
    // 6 probabilities = 3 images x 2 classes.
    Assert.Equal(6UL, probs.GetLength());
    Assert.Equal(3UL, uncertainties.GetLength());
    // Channels are stored B, G, R.
    var features = new FloatArray();
    Assert.Equal(Status.SUCCESS, Evaluator().EvaluateWithBatch(images, "mean", features));
    // 9 values = 3 images x 3 channel means. Index 1 * 3 + 2 is image 1's red mean, and Red has
    // 210 in that channel.
    Assert.Equal(9UL, features.GetLength());
    Assert.Equal(210 / 255f, features.GetAt(1 * 3 + 2), 4);
    // "conv1" is not an accepted feature name, so the call returns ERR_INPUT.
    Assert.Equal(Status.ERR_INPUT, Evaluator().EvaluateWithBatch(images, "conv1", features));
  }

  [Fact]
  public void QueueEvaluatesWhatWasPushedInOrderAndEmpties() {
    var evaluator = Evaluator();  // the queue only borrows it
    var queue = new QueuingContainer(evaluator, true);
    Assert.Equal(Status.SUCCESS, queue.PushImageForEvaluate(Solid(Blue), 7));
    Assert.Equal(Status.SUCCESS, queue.PushImageForEvaluate(Solid(Red), 9));
    Assert.Equal(2UL, queue.GetQueueLength());
    var classes = new Int32Array();
    var ids = new Int32Array();
    var maps = new ImageArray();
    Assert.Equal(Status.SUCCESS, queue.GetResultOfEvaluation(classes, ids, maps));
    // Results follow push order: Blue is pushed with id 7 and Red with id 9.
    Assert.Equal(new[] { 1, 0, 7, 9 }, new[] { classes.GetAt(0), classes.GetAt(1), ids.GetAt(0), ids.GetAt(1) });
    Assert.Equal(2UL, maps.GetLength());
    // Reading the results empties the queue.
    Assert.Equal(0UL, queue.GetQueueLength());
    // A grey image does not fit the 3-channel model.
    var grey = new ImageData(new byte[16 * 16], 16, 16, 16, 1);
    Assert.Equal(Status.ERR_INPUT, queue.PushImageForEvaluate(grey, 1));
    // The evaluator is kept reachable until here, because the queue uses it without owning it.
    GC.KeepAlive(evaluator);
  }

  [Fact]
  public void ModelInfoAndContinueTrainabilityReadTheModelFile() {
    string model = Model.Value.path;
    Assert.Equal(Status.SUCCESS, Api.GetTrainedModelInfo(new TrainedModelInfo(), model));
    // The same file is refused when the model type changes or when the last argument goes from 2
    // to 3.
    Assert.Equal(Status.SUCCESS, Api.isContinueTrainableBaseModel(ModelType.CLASSIFICATION, 1, 2, model));
    Assert.Equal(Status.ERR_INPUT, Api.isContinueTrainableBaseModel(ModelType.SEGMENTATION, 1, 2, model));
    Assert.Equal(Status.ERR_INPUT, Api.isContinueTrainableBaseModel(ModelType.CLASSIFICATION, 1, 3, model));
    string png = TestImages.Png(TestImages.NewFolder(), "x.png", 4, 4, Red);
    // A PNG is not read as model info.
    Assert.Equal(Status.ERR_INPUT, Api.GetTrainedModelInfo(new TrainedModelInfo(), png));
  }

  [Fact]
  public void EmptyDataOrAClassOverNumberOfClassesIsRefusedAtStart() {
    string dir = TestImages.NewFolder();
    var trainer = Trainer(new ClassificationTrainConfig(2, 0, 1, 0, null, 16, 16, 3), Path.Combine(dir, "m.model"));
    // Empty training data is refused at start.
    Assert.Equal(Status.ERR_INPUT, trainer.StartTrain(new ClassificationTrainData()));
    // The data cannot know numberOfClasses, so the push is taken and StartTrain refuses it.
    Assert.Equal(Status.ERR_INPUT, trainer.StartTrain(Data(dir, (Red, 0), (Blue, 2))));
    // Neither refused start left the trainer running.
    Assert.False(trainer.isTraining());
  }

  [Theory]
  [InlineData(null)]
  [InlineData("not a model")]
  public void WrongModelFileGivesErrInput(string content) {
    string path = Path.Combine(TestImages.NewFolder(), "wrong.model");
    // For the null case no file is written. A missing file and a non-model file both give
    // ERR_INPUT.
    if (content != null) File.WriteAllText(path, content);
    var cls = new ClassificationEvaluator(path, DeviceDescriptor.GetDefaultDevice(), 16, 16, 3);
    Assert.Equal(Status.ERR_INPUT, cls.GetStatus());
    long result = 0;
    // An evaluator whose status failed also refuses Evaluate.
    Assert.Equal(Status.ERR_INPUT, cls.Evaluate(Solid(Red), ref result));
  }

  [Fact]
  public void ProbabilityThresholdAboveTheWinnersGivesMinusOne() {
    // Purple lies between the classes, so the winner is far from certain.
    var purple = Solid(Color.FromArgb(125, 55, 130));
    long result = -2;
    float uncertainty = 0;
    var probs = new FloatArray();
    var cls = Evaluator();
    Assert.Equal(Status.SUCCESS, cls.Evaluate(purple, ref result, probs, ref uncertainty));
    float winner = probs.GetAt((ulong)result);
    Assert.True(winner < 0.99f);
    var thresholds = new FloatArray(2);
    // The winning class's threshold is set halfway between its probability and 1, so it is always
    // above the winner. Evaluate then answers -1.
    thresholds.SetAt((ulong)result, (winner + 1) / 2);
    Assert.Equal(Status.SUCCESS, cls.Evaluate(purple, ref result, thresholds));
    Assert.Equal(-1L, result);
  }

  [Fact]
  public void StopTrainEndsTrainingEarly() {
    string dir = TestImages.NewFolder();
    // One million epochs keeps training running long enough for StopTrain to interrupt it.
    var trainer = Trainer(new ClassificationTrainConfig(2, 0, 1000000, 0, null, 16, 16, 3), Path.Combine(dir, "m.model"));
    Assert.Equal(Status.SUCCESS, trainer.StartTrain(Data(dir, (Red, 0), (Blue, 1))));
    Assert.Equal(Status.SUCCESS, trainer.StopTrain());
    Assert.Equal(Status.SUCCESS, trainer.WaitTrain());
    Assert.False(trainer.isTraining());
    int epochs = 0;
    while (!trainer.MessageIsEmpty())
      if (trainer.GetMessage().GetMsgType() == Message.MessageType.MSG_TRAIN_VALIDATIONLOSS) epochs++;
    // Fewer validation-loss messages than 1000000 shows the run ended early.
    Assert.InRange(epochs, 0, 999999);
  }
}

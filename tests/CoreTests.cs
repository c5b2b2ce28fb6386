/*
 * Checks device discovery and locking, message copies and the value arrays through the wrappers.
 * The TALMEVO_GPU_COUNT environment variable sets how many GPUs are reported. WithGpuCount sets
 * the variable only for its body and restores the earlier value even when the body throws, so one
 * test's setting does not carry into another.
 */
using System;
using System.Drawing;
using System.IO;
using TalmeVo;
using Xunit;
using Api = global::TalmeVo.TalmeVo;

/// <summary>
/// Devices, messages and the value arrays of the stand-in engine, through the wrappers.
/// </summary>
public class CoreTests {
  const string GpuCount = "TALMEVO_GPU_COUNT";

  static void WithGpuCount(string count, Action body) {
    string saved = Environment.GetEnvironmentVariable(GpuCount);
    try {
      Environment.SetEnvironmentVariable(GpuCount, count);
      body();
    } finally {
      Environment.SetEnvironmentVariable(GpuCount, saved);
    }
  }

  [Fact]
  public void DefaultDeviceIsGpu0AndTheCpuWithoutGpus() {
    // With the variable unset, the default device is GPU 0.
    WithGpuCount(null, () => {
      var dev = DeviceDescriptor.GetDefaultDevice();
      Assert.Equal(DeviceKind.DeviceKind_GPU, dev.GetDeviceKind());
      Assert.Equal(0UL, dev.GetDeviceId());
      Assert.Equal("Stand-in GPU 0", dev.GetDeviceName().GetData());
    });
    // The variable is read by the native getenv at each call.
    WithGpuCount("0", () => {
      var dev = DeviceDescriptor.GetDefaultDevice();
      Assert.Equal(DeviceKind.DeviceKind_CPU, dev.GetDeviceKind());
      Assert.Equal("CPU", dev.GetDeviceKindStr().GetData());
    });
  }

  [Fact]
  public void AllGpuDevicesFillsTheArray() {
    WithGpuCount("2", () => {
      var all = new DeviceDescriptorArray();
      Assert.Equal(Status.SUCCESS, DeviceDescriptor.GetAllGPUDevices(all));
      Assert.Equal(2UL, all.GetLength());
      for (ulong i = 0; i < 2; i++) {
        Assert.Equal(i, all.GetAt(i).GetDeviceId());
        Assert.Equal("Stand-in GPU " + i, all.GetAt(i).GetDeviceName().GetData());
      }
    });
    // A null array is rejected with ArgumentNullException, not with a status.
    Assert.Throws<ArgumentNullException>(() => DeviceDescriptor.GetAllGPUDevices(null));
  }

  [Fact]
  public void DeviceStaysLockedWhileASecondTrainerOnItStillTrains() {
    WithGpuCount("2", () => {
      string dir = TestImages.NewFolder();
      var data = new ClassificationTrainData();
      Assert.Equal(Status.SUCCESS, data.PushSingleDataInfo(TestImages.Png(dir, "red.png", 8, 8, Color.Red), 0));
      var gpu1 = new DeviceDescriptor(1, DeviceKind.DeviceKind_GPU);
      // Ten million epochs keeps both runs going until StopTrain.
      var cfg = new ClassificationTrainConfig(1, 0, 10000000, 0, null, 8, 8, 3);
      var first = new ClassificationTrainer(InputDataType.SINGLE, gpu1, cfg, Path.Combine(dir, "first.model"));
      var second = new ClassificationTrainer(InputDataType.SINGLE, gpu1, cfg, Path.Combine(dir, "second.model"));
      Assert.Equal(Status.SUCCESS, first.StartTrain(data));
      Assert.Equal(Status.SUCCESS, second.StartTrain(data));
      first.StopTrain();
      first.WaitTrain();
      Assert.True(second.isTraining());
      Assert.True(gpu1.isLocked());
      var available = new DeviceDescriptorArray();
      Assert.Equal(Status.SUCCESS, DeviceDescriptor.GetAvailableGPUDevices(available));
      Assert.Equal(1UL, available.GetLength());
      Assert.Equal(0UL, available.GetAt(0).GetDeviceId());
      second.StopTrain();
      second.WaitTrain();
      Assert.False(gpu1.isLocked());
    });
  }

  [Fact]
  public void MessageAndItsCopyKeepDataTypeAndSize() {
    var msg = new Message("epoch 1/3 loss 0.25", 19, Message.MessageType.MSG_TRAIN_VALIDATIONLOSS);
    // The original is disposed before the copy is read, so the copy must hold its own text, size
    // and type.
    var copy = new Message(msg);
    msg.Dispose();
    Assert.Equal("epoch 1/3 loss 0.25", copy.GetData());
    Assert.Equal(19L, copy.GetSize());
    Assert.Equal(Message.MessageType.MSG_TRAIN_VALIDATIONLOSS, copy.GetMsgType());
    Assert.Throws<ArgumentNullException>(() => new Message((Message)null));
  }

  [Fact]
  public void RectArrayValueOutlivesTheArray() {
    var rects = new RectArray(3);
    Assert.Equal(Status.SUCCESS, rects.SetAt(1, new Rect(4, 5, 6, 7, 2)));
    // GetValue returns a copy that stays readable after Dispose. GetAt returns a view into the
    // array.
    Rect value = rects.GetValue(1);
    rects.GetAt(1).width = 60;  // a borrowed view writes into the array, not into the copy
    Assert.Equal(60UL, rects.GetAt(1).width);
    rects.Dispose();
    Assert.Equal(new ulong[] { 4, 5, 6, 7, 2 }, new[] { value.x, value.y, value.width, value.height, value.classNumber });
  }

  [Fact]
  public void DetRectArrayOfArraySetLengthSetAtRemove() {
    var boxes = new DetRectArrayOfArray();
    Assert.Equal(Status.ERR_INPUT, boxes.SetLength(0, 2));  // the outer list is still empty
    Assert.Equal(Status.SUCCESS, boxes.SetLength(2));
    // The outer list has two entries, and inner list 1 is sized to 3.
    Assert.Equal(Status.SUCCESS, boxes.SetLength(1, 3));
    for (ulong i = 0; i < 3; i++) {
      // The probabilities are 0.5, 0.6 and 0.7, at x = 0, 1 and 2.
      var box = new DetectionRect { x = i, width = 10, height = 10, prob = 0.5f + i / 10f };
      Assert.Equal(Status.SUCCESS, boxes.SetAt(1, i, box));
    }
    // Removing entry 0 shifts the rest down: x 1 and 2, with probabilities 0.6 and 0.7.
    Assert.Equal(Status.SUCCESS, boxes.Remove(1, 0));
    Assert.Equal(0UL, boxes.GetLength(0));
    Assert.Equal(2UL, boxes.GetLength(1));
    Assert.Equal(1UL, boxes.GetAt(1, 0).x);
    Assert.Equal(0.7f, boxes.GetAt(1, 1).prob, 5);
    // Index 2 is now out of range for a list of length 2.
    Assert.Equal(Status.ERR_INPUT, boxes.Remove(1, 2));
  }

  [Fact]
  public void NullItemThrowsAndBadIndexIsErrInput() {
    var rects = new RectArray(1);
    // A null item throws, names the "item" parameter and also sets the error message.
    var e = Assert.Throws<ArgumentNullException>(() => rects.SetAt(0, null));
    Assert.Equal("item", e.ParamName);
    Assert.NotEmpty(Api.GetErrorMessage());

    Assert.Equal(Status.ERR_INPUT, rects.SetAt(1, new Rect()));
    Assert.Contains("out of range", Api.GetErrorMessage());
    Assert.Equal(0UL, rects.GetValue(5).width);  // a zero pointer reads 0
    Assert.Equal(Status.ERR_INPUT, new FloatArray(2).SetAt(2, 1f));
    // Reading out of range returns 0 rather than throwing.
    Assert.Equal(0f, new FloatArray(2).GetAt(7));
  }
}

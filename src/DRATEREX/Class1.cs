/*
 * Wraps the TalmeVo segmentation and classification evaluators so images can be inspected with
 * loaded models. IniDevice sets the device that LoadTemplate passes to every evaluator it creates,
 * so it runs first. LoadTemplate then fills the shared static slots from model paths. Inspects or
 * Inspect run the slot picked by netindex on images. Pixels go from a Bitmap to a padded 24bpp
 * byte stream, into an ImageData, through Evaluate, and come back as text and, for segmentation,
 * an 8-bit grey mask bitmap. Index 1 selects segmentation and 2 classification throughout, and
 * outcomes are reported as "OK", "NG" or an exception message rather than thrown.
 */
using System;
using System.Drawing;
using System.Runtime;
using System.Runtime.InteropServices;
using TalmeVo;

namespace DRATEREX
{
    /// <summary>
    /// Carries one batch's output from Inspects: results[0] is the overall verdict, and
    /// results[i+1] and images[i+1] belong to input image i, so images[0] is never filled.
    /// </summary>
    public struct resultInformation
    {
        public string[] results;
        public Image[] images;
    }

    public class Class1
    {
        /// <summary>
        /// Evaluator slots shared by every Class1 instance, filled by LoadTemplate at the position
        /// of each model path and chosen later by netindex; 100 is a fixed cap, so a longer path
        /// list throws inside LoadTemplate and its message is returned.
        /// </summary>
        public static SegmentationEvaluator[] seg = new SegmentationEvaluator[100];
        /// <summary>
        /// Same slot scheme for classification models, kept apart from seg, so one position can
        /// hold one model of each kind.
        /// </summary>
        public static ClassificationEvaluator[] cls = new ClassificationEvaluator[100];

        public int Width;
        public int Height;

        public byte[,] sourcebyte;
        public byte[,] dstbyte;

        /// <summary>
        /// Text of the latest segmentation result, cleared before each image: rectangles as
        /// "index,x, y, width, height" joined by ";".
        /// </summary>
        public string SegResultMessage;
        /// <summary>
        /// Text of the latest classification result: the chosen class index, then a name and score
        /// for each class, all separated by ";".
        /// </summary>
        public string ClsResultMessage;
        public string ErrorMesage;

        public Bitmap TestImage;
        public Bitmap dstimage;
        public string ImagePath;
        public string TemplatePath;

        public DeviceDescriptor device;
        /// <summary>
        /// Passed unchanged to both evaluator constructors and to every ImageData built in this
        /// class.
        /// </summary>
        public UInt64 networkC = 3;
        /// <summary>
        /// Given only to classification evaluators; segmentation evaluators take no batch argument.
        /// </summary>
        UInt64 batchSize = 4;
        /// <summary>
        /// Count of model paths given to the last LoadTemplate, empty entries included.
        /// </summary>
        public int classnumber;


        public bool Ini(int width, int height,string templatepath, byte[,] bte)
        {
            try
            {
                Width = width;
                Height = height;
                sourcebyte = bte;
                TemplatePath = templatepath;
                return true;
            }
            catch
            {
                ErrorMesage = "初始化出错！";
                return false;
            }
        }

        /// <summary>
        /// Returns "OK" only when the default device is a GPU, "NG" for any other kind, and the
        /// exception message if the query throws; device is stored whenever the query succeeds, so
        /// LoadTemplate can still use it after an "NG".
        /// </summary>
        public string IniDevice()
        {
            try
            {
                device = DeviceDescriptor.GetDefaultDevice();


                if (device.GetDeviceKind() == DeviceKind.DeviceKind_GPU)
                {
    
                }
                else
                {
                    return "NG";
                }
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Loads one evaluator per nonempty path into seg (index 1) or cls (index 2), at the same
        /// position as the path, so a later netindex equals that path's position. Segmentation
        /// models all take height[0] and width[0], while classification model i takes height[i] and
        /// width[i], so those arrays must be at least as long as templatpath. The first failing
        /// status returns "NG" with earlier slots already replaced; any other index loads nothing
        /// and returns "OK".
        /// </summary>
        public string LoadTemplate(int[] width, int[] height, string[] templatpath, int index)
        {
            try
            {
                InputDataType inputDataType = InputDataType.SINGLE;
                UInt64 layer = 1;
                classnumber = templatpath.Length;
                Status ret;
                switch (index)
                {
                    case 1:
                        for (int i = 0; i < templatpath.Length; i++)
                        {
                            // Null or empty entries leave their slot as it was, keeping any
                            // evaluator an earlier call put there.
                            if (templatpath[i] != null & templatpath[i] != "")
                            {
                            seg[i] = new SegmentationEvaluator(templatpath[i], device, (UInt64)height[0], (UInt64)width[0], networkC, inputDataType, layer);
                            ret = seg[i].GetStatus();
                            if (ret != Status.SUCCESS)
                            {
                                return "NG";
                            }
                           }
                        }
                        break;
                    case 2:
                       
                        for (int i = 0; i < templatpath.Length; i++)
                        {
                            if (templatpath[i] != null & templatpath[i] != "")
                            {
                               cls[i] = new ClassificationEvaluator(templatpath[i], device, (UInt64)height[i], (UInt64)width[i], networkC, batchSize, inputDataType, layer);
                                ret = cls[i].GetStatus();
                                if (ret != Status.SUCCESS)
                                {
                                    return "NG";
                                }
                            }
                        }
                        break;
                }
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Runs one image file through slot netindex and returns "OK", "NG" or an exception
        /// message, leaving the text in SegResultMessage or ClsResultMessage. width and height set
        /// the source rectangle and the mask size, so they should match the file's pixels. Any
        /// index other than 1 or 2 leaves nClasses at 0 and skips both evaluation branches.
        /// </summary>
        private string Inspect(int width, int height, int index, String imagepath,int netindex)
        {
            try
            {
                SegResultMessage = "";
                ClsResultMessage = "";
                Bitmap bmpImage = Image.FromFile(imagepath) as Bitmap;

                UInt64 layer = 1;
                UInt64 nClasses = 0;
                switch (index)
                {
                    case 1:
                        nClasses = seg[netindex].GetClassTotalNum();
                        break;
                    case 2:
                        nClasses = cls[netindex].GetClassTotalNum();
                        break;
                }

                // One zero probability threshold per class, rebuilt on every call.
                FloatArray segProbThresholds = new FloatArray(nClasses);
                for (UInt64 i = 0; i < nClasses; i++)
                {
                    segProbThresholds.SetAt(i, 0.0f);
                }

                // 检测区域
                SizeArray detectArea = new SizeArray(nClasses);
                // Each class gets a 0 by 0 detection size.
                for (UInt64 i = 0; i < nClasses; i++)
                {
                    TalmeVo.Size sizeDetectRange = new TalmeVo.Size();
                    sizeDetectRange.width = 0;
                    sizeDetectRange.height = 0;
                    detectArea.SetAt(i, sizeDetectRange);

                }
                // 缺陷掩模
                ImageData imgMask = new ImageData();
                // 矩形区域
                RectArray rectArea = new RectArray();
                // One byte per pixel: a 640 by 480 image gives a 307200-byte buffer.
                UInt64 dataSizeMask = (UInt64)(height * width * 1);
                byte[] maskBytes = new byte[dataSizeMask];

                byte[] imgStreamSrc = getByteStreamFromImage(bmpImage);
                // Image.FromFile keeps the file locked until the bitmap is disposed, so it is
                // released as soon as the pixels are copied out.
                bmpImage.Dispose();

                // 原图－byte
                Rect rcSource = new Rect(0, 0, (UInt64)width, (UInt64)height);
                // Built from the file path here, whereas Inspects builds it from the in-memory
                // pixel stream.
                ImageData imgRsrc = new ImageData(imagepath, rcSource, networkC);

                if (layer > 1)
                {
                    for (UInt64 i = 1; i < layer; i++)
                    {
                        Status Ret = imgRsrc.PushImage(imgStreamSrc, (UInt64)(imgStreamSrc.Length / height), (UInt64)width, (UInt64)height, networkC, true);
                        if (Ret != Status.SUCCESS)
                        {
                            System.Console.WriteLine(TalmeVo.TalmeVo.GetErrorMessage());
                            return "NG";
                        }
                    }
                }
                if (imgRsrc.GetStatus() != Status.SUCCESS)
                {
                    return "NG";
                }



                FloatArray probMap = new FloatArray();

                Int64 outIdx = 0;
                float uncertainty = 0.0f;
                FloatArray cls_score = new FloatArray();

                switch (index)
                {
                    case 1:
                        Status ret = seg[netindex].Evaluate(imgRsrc, imgMask, rectArea, probMap, cls_score, detectArea, segProbThresholds);
                       if (ret != Status.SUCCESS)
                        {
                            return "NG";
                        }
                        imgMask.CopyToBuffer(maskBytes, dataSizeMask);
                        // Example: two rectangles give "0,10, 20, 5, 5;1,40, 8, 12, 6"; the
                        // separator is skipped after the last one, and an empty array leaves the
                        // message empty.
                        for (UInt64 i = 0; i < rectArea.GetLength(); i++)
                        {
                            Rect resultRect = rectArea.GetAt(i);
                            SegResultMessage += i.ToString() + ","+ resultRect.x + ", " + resultRect.y + ", " + resultRect.width + ", " + resultRect.height;
                            if (i < rectArea.GetLength() - 1)
                            {
                                SegResultMessage += ";";
                            }
                        }
                        break;
                    case 2:
                        // Per-class probability and uncertainty thresholds, all zero, are rebuilt
                        // on every call.
                        FloatArray clsProbThresholds = new FloatArray(nClasses);
                        for (UInt64 i = 0; i < nClasses; i++)
                        {
                            clsProbThresholds.SetAt(i, 0.0f);
                        }
                        FloatArray clsUncertaintyThresholds = new FloatArray(nClasses);
                        for (UInt64 i = 0; i < nClasses; i++)
                        {
                            clsUncertaintyThresholds.SetAt(i, 0.0f);
                        }
                        // outIdx and uncertainty are passed by ref and read back after the call;
                        // cls_score is read per class in the loop below.
                        ret =  cls[netindex].Evaluate(imgRsrc, ref outIdx, cls_score, ref uncertainty, clsProbThresholds, clsUncertaintyThresholds);
                        if (ret != Status.SUCCESS)
                        {
                            return "NG";
                        }
                        // Example with two classes: "1;good;0.1;bad;0.9", the chosen index first
                        // and then name and score pairs; the trailing separator is skipped after
                        // the last score.
                        ClsResultMessage += outIdx.ToString();
                        ClsResultMessage += ";";
                        for (UInt64 i = 0; i < nClasses; i++)
                        {
                            ClsResultMessage += cls[netindex].GetClassName(i);
                            ClsResultMessage += ";";
                            ClsResultMessage += cls_score.GetAt(i).ToString();
                            if (i < nClasses - 1)
                            {
                                ClsResultMessage += ";";
                            }
                            System.Console.WriteLine("class : " + i.ToString() + " probability :" + cls_score.GetAt(i).ToString());
                        }
                        break;
                }
                return "OK";
            }
            catch (Exception ex)
            {
              return   ex.Message;
            }
        }

        /// <summary>
        /// Runs every image through the model in slot netindex. Slot 0 is "OK" only when every image
        /// succeeds: a failing image leaves "NG" or its exception message there, and an empty batch
        /// gives "NG". Segmentation puts mask bitmaps in images[i+1]. Classification leaves the
        /// images null.
        /// </summary>
        public resultInformation Inspects(int index, Image[] image,int netindex)
        {
            resultInformation resultInformation = new resultInformation();
            resultInformation.results = new String[image.Length + 1];
            resultInformation.images = new Image[image.Length + 1];
            String result = "NG";
            // Starts as "OK" and is only ever lowered: a later successful image does not restore
            // it after an earlier failure, and a later failure's text replaces an earlier one.
            resultInformation.results[0] = image.Length > 0 ? "OK" : result;
            for (int i = 0; i < image.Length; i++)
            {
                try
                {
                    // Each image's own size sets its rectangle, mask size and stride, so one batch
                    // may mix sizes.
                    int width = image[i].Width;
                    int height = image[i].Height;
                    // Cleared per image so that results[i+1] holds only image i's text.
                    SegResultMessage = "";
                    ClsResultMessage = "";
                    UInt64 layer = 1;
                    UInt64 nClasses = 0;
                    switch (index)
                    {
                        case 1:
                            nClasses = seg[netindex].GetClassTotalNum();
                            break;
                        case 2:
                            nClasses = cls[netindex].GetClassTotalNum();
                            break;
                    }

                    FloatArray segProbThresholds = new FloatArray(nClasses);
                    for (UInt64 k = 0; k < nClasses; k++)
                    {
                        segProbThresholds.SetAt(k, 0.0f);
                    }
                    SizeArray detectArea = new SizeArray(nClasses);
                    for (UInt64 k = 0; k < nClasses; k++)
                    {
                        TalmeVo.Size sizeDetectRange = new TalmeVo.Size();
                        sizeDetectRange.width = 0;
                        sizeDetectRange.height = 0;
                        detectArea.SetAt(k, sizeDetectRange);
                    }
                    // 缺陷掩模
                    ImageData imgMask = new ImageData();
                    RectArray rectArea = new RectArray();

                    UInt64 dataSizeMask = (UInt64)(height * width * 1);
                    byte[] maskBytes = new byte[dataSizeMask];


                    // 矩形区域范围
                    // 原图－byte
                    Rect rcSource = new Rect(0, 0, (UInt64)width, (UInt64)height);

                    // Example: a 10 by 5 image has 30 bytes per row padded to 32, giving a
                    // 160-byte stream and a stride of 160 / 5 = 32. An Image that is not a Bitmap
                    // becomes null here, and the exception that follows is caught below.
                    byte[] imgStreamSrc = getByteStreamFromImage(image[i] as Bitmap);
                    // Builds the engine input from 24bpp pixels. LockBits pads each row to a
                    // multiple of 4 bytes, so the stride is the stream's length over the height.
                    ImageData imgRsrc = new ImageData(imgStreamSrc, (UInt64)(imgStreamSrc.Length / height), (UInt64)width, (UInt64)height, networkC);
                    if (layer > 1)
                    {
                        for (UInt64 j = 1; j < layer; j++)
                        {
                            Status Ret = imgRsrc.PushImage(imgStreamSrc, (UInt64)(imgStreamSrc.Length / height), (UInt64)width, (UInt64)height, networkC, true);
                            if (Ret != Status.SUCCESS)
                            {
                                System.Console.WriteLine(TalmeVo.TalmeVo.GetErrorMessage());
                                resultInformation.results[0] = "NG";
                            }
                        }
                    }
                    // A failed status is recorded but evaluation still continues.
                    if (imgRsrc.GetStatus() != Status.SUCCESS)
                    {
                        resultInformation.results[0] = "NG";
                    }


                    FloatArray probMap = new FloatArray();

                    Int64 outIdx = 0;
                    float uncertainty = 0.0f;
                    FloatArray cls_score = new FloatArray();

                    switch (index)
                    {
                        case 1:
                            Status ret = seg[netindex].Evaluate(imgRsrc, imgMask, rectArea, probMap, cls_score, detectArea, segProbThresholds);

                            if (ret != Status.SUCCESS)
                            {
                                resultInformation.results[0] = "NG";
                            }
                            // The mask is still copied and turned into a bitmap when Evaluate
                            // failed, so images[i+1] is attempted either way.
                            imgMask.CopyToBuffer(maskBytes, dataSizeMask);

                            // The mask buffer holds width bytes per row with no padding, which is
                            // the layout getBitmapFromByteStream expects.
                            resultInformation.images[i + 1] = getBitmapFromByteStream(maskBytes, height, width);

                            for (UInt64 j = 0; j < rectArea.GetLength(); j++)
                            {
                                Rect resultRect = rectArea.GetAt(j);
                                SegResultMessage += j.ToString() +  "," + resultRect.x + ", " + resultRect.y + ", " + resultRect.width + ", " + resultRect.height;
                                if (j < rectArea.GetLength() - 1)
                                {
                                    SegResultMessage += ";";
                                }
                            }
                            resultInformation.results[i + 1] = SegResultMessage;
                            break;
                        case 2:
                            FloatArray clsProbThresholds = new FloatArray(nClasses);
                            for (ulong j = 0; j < nClasses; j++)
                            {
                                clsProbThresholds.SetAt(j, 0.0f);
                            }
                            FloatArray clsUncertaintyThresholds = new FloatArray(nClasses);
                            for (ulong j = 0; j < nClasses; j++)
                            {
                                clsUncertaintyThresholds.SetAt(j, 0.0f);
                            }
                            // As in Inspect, the winning index and uncertainty come back by ref,
                            // and cls_score is read per class below.
                            ret = cls[netindex].Evaluate(imgRsrc, ref outIdx, cls_score, ref uncertainty, clsProbThresholds, clsUncertaintyThresholds);
                            if (ret != Status.SUCCESS)
                            {
                                resultInformation.results[0] = "NG";
                            }
                            ClsResultMessage += outIdx.ToString();
                            ClsResultMessage += ";";
                            for (UInt64 j = 0; j < nClasses; j++)
                            {
                                ClsResultMessage += cls[netindex].GetClassName(j);
                                ClsResultMessage += ";";
                                ClsResultMessage += cls_score.GetAt(j).ToString();
                                if (j < nClasses - 1)
                                {
                                    ClsResultMessage += ";";
                                }
                                System.Console.WriteLine("class : " + j.ToString() + " probability :" + cls_score.GetAt(j).ToString());
                            }
                            // Stored even when Evaluate failed, in which case slot 0 already holds
                            // "NG".
                            resultInformation.results[i + 1] = ClsResultMessage;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The failing image's results[i+1] stays null and slot 0 takes the message;
                    // the loop moves on to the next image.
                    resultInformation.results[0] = ex.Message;
                }
            }
            return resultInformation;
        }

        ///二维原值数组与一维数组相互转换
        ///<param name="twobyte">二维值数组</param>
        public byte[] GetTwoByteToOneByte(byte[,] twobyte, int height, int width)
        {
            try
            {

                int i = 0, j = 0;
                // Flattens an array indexed [column, row] into row-major order: with width 3,
                // twobyte[2, 1] lands at 1 * 3 + 2 = 5.
                byte[] onebyte = new byte[width * height];
                for (i = 0; i < height; i++)
                {
                    for (j = 0; j < width; j++)
                    {
                        onebyte[i * width + j] = twobyte[j, i];
                    }
                }
                return onebyte;
            }
            catch (Exception x)
            {
                // An array smaller than width by height throws out of range; the message goes to
                // ErrorMesage and null is returned.
                ErrorMesage = x.Message;
                return null;
            }
        }

        ///二维原值数组与一维数组相互转换
        ///<param name="onebyte">一维值数组</param>
        public byte[,] GetOneByteToTwoByte(byte[] onebyte, int height, int width)
        {
            try
            {
                // Inverse of GetTwoByteToOneByte: the result is indexed [column, row], and onebyte
                // must hold at least width times height bytes.
                byte[,] twobyte = new byte[width, height];
                for (int i = 0; i < height; i++)
                {
                    for (int j = 0; j < width; j++)
                    {
                        twobyte[j, i] = onebyte[i * width + j];
                    }
                }
                return twobyte;
            }
            catch (Exception x)
            {
                ErrorMesage = x.Message;
                return null;
            }
        }

        /// <summary>
        /// Returns the pixels converted by LockBits to 24bpp, stored blue, green, red, with every
        /// row padded to Stride, so the length is Stride times Height rather than width times 3
        /// times height. The caller keeps ownership of img.
        /// </summary>
        static byte[] getByteStreamFromImage(Bitmap img)
        {
            //讀取影像
            Rectangle imgInfo = new Rectangle(0, 0, img.Width, img.Height);
            System.Drawing.Imaging.BitmapData bmpData = img.LockBits(imgInfo, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            IntPtr Pixel = bmpData.Scan0;

            Int32 Len = bmpData.Stride * img.Height;
            byte[] imgData = new byte[Len];
            Marshal.Copy(Pixel, imgData, 0, Len);
            // Unlocking releases the locked region; the copied array stays valid after that.
            img.UnlockBits(bmpData);
            return imgData;
        }
    
        /// <summary>
        /// Builds an 8-bit grey bitmap from one byte per pixel, imgW bytes per row. Each row is
        /// copied into the bitmap's own stride, which is padded to a multiple of 4.
        /// </summary>
        public Bitmap getBitmapFromByteStream(byte[] imgByte, int imgH, int imgW)
        {
            // imgByte must hold at least imgH times imgW bytes. With imgW 10 the stride is 12,
            // which is why rows are copied one at a time instead of in a single block.
            Bitmap imgTemp = new Bitmap(imgW, imgH, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            //鎖定影像像素數
            System.Drawing.Imaging.BitmapData imgData = imgTemp.LockBits(new System.Drawing.Rectangle(0, 0, imgW, imgH), System.Drawing.Imaging.ImageLockMode.WriteOnly, imgTemp.PixelFormat);
            //更新影像，複製輸入的陣列數値
            for (int y = 0; y < imgH; y++)
                System.Runtime.InteropServices.Marshal.Copy(imgByte, y * imgW, imgData.Scan0 + y * imgData.Stride, imgW);
            imgTemp.UnlockBits(imgData);
            //- 獲得顏色板並重寫值將Gray Scale 寫入影像顏 色板
            System.Drawing.Imaging.ColorPalette cp = imgTemp.Palette;
            // The Palette property returns a copy, so the grey ramp from 0 black to 255 white is
            // written into it and assigned back; otherwise the indexed bitmap keeps its default
            // palette colours.
            for (int i = 0; i < 256; i++)
                cp.Entries[i] = Color.FromArgb(i, i, i);
            //重新更新影像色版
            imgTemp.Palette = cp;
            return imgTemp;
        }

    }
}

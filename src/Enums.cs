/*
 * Declares the numeric codes used with the TalmeVo evaluators: status results, device kinds, input
 * data types, model types and depth types. Class1 compares against Status.SUCCESS and
 * DeviceKind_GPU and passes InputDataType.SINGLE.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace TalmeVo
{
    public enum DepthType
    {
        _8U = 1,
        _16U = 2,
    };

    /// <summary>
    /// SUCCESS is 0 and every failure code is nonzero.
    /// </summary>
    public enum Status
    {
        SUCCESS = 0,

        ERR_INPUT = 1,
        ERR_SYSTEM = 2,
        ERR_LOGIC = 3,
        ERR_PROTECTION = 4,
        ERR_INITIALIZE = 5,
        ERR_TIMEOUT = 6,
        ERR_NOTIMPL = 7,
        ERR_FATAL = 65534,
        ERR_UNKNOWN = 65535,
    };

    public enum ModelType
    {
        UNKNOWN_MODEL_TYPE = 0,
        CLASSIFICATION = 1,
        SEGMENTATION = 2,
        DETECTION = 3,
        ONECLASS_SEGMENTATION = 4,
        DETECTION_DOLPHIN = 5,
        DETECTION_DRAGON = 6,
    };

    public enum DeviceKind
    {
        DeviceKind_NON = 0,
        DeviceKind_CPU = 1,
        DeviceKind_GPU = 2,
    };

    public enum InputDataType
    {
        NON = 0,
        SINGLE = 1,
        COMPARISON = 2,
        MULTIMG = 3,
    };
    
}

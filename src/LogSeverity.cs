/// <summary>
/// 日志重要性枚举
/// </summary>
public enum LogSeverity
{
    /// <summary>
    /// Values rise from 0 for a plain log to 6 for an exception.
    /// </summary>
    Log             = 0,
    LogDebug        = 1,
    LogInfo         = 2,
    LogWarning      = 3,
    LogAssert       = 4,
    LogError        = 5,
    LogException    = 6,
}

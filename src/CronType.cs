/*
 * Three string constants: day and minute share "*", and year uses "?".
 */
namespace BraveTra.Common
{
    /// <summary>
    /// Cron表达式中的基本取值：每一个 "*"，不指定 "?"
    /// </summary>
    public static class CronType
    {
        public const string BasicDay = "*";
        public const string BasicYear = "?";
        public const string BasicMinute = "*";
    }
}

/*
 * Named integer constants from 3101 to 3106; lsyw repeats lsjc's value, 3102.
 */
namespace BraveTra.Common
{
    public class SubSystem
    {
        public const int lspub = 3101;
        public const int lsjc = 3102;
        public const int lszl = 3103;
        public const int lsjy = 3104;
        public const int lsqs = 3105;
        public const int lshg = 3106;

        public const int lsyw = 3102;
    }
}

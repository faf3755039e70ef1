/*
 * Holds application-wide static settings: the version string, a normal-versus-trial flag, a trial
 * count limit, a storage key, the accepted spreadsheet extensions and the details shown in trial
 * builds.
 */
namespace MergeExcelApp
{
    class AppUtil
    {
        public static string VERSION = "20150118.1.2";
        public static bool _NORMAL_VERSION_ = false;
       
        public static int TRIAL_TIMES_COUNT = 50;
        public static string TryTimeKeyString = "SystemEvent"; // 安装目录下数据库的key
        /// <summary>
        /// Extensions are upper case, with no leading dot, separated by '|'.
        /// </summary>
        public static string ExcelFileExt = "XLS|XLSX|XLSM|XLTX|CSV";

        // [测试版本前面 使用的 Email地址]
        public static string qq = "support@mail.example";

        // 允许测试的日期
        public static string DEAD_LINE_DATE = "2016/03/01";

        public static string BUYER_NAME = "测试用户@100****0000";
        
    }
}

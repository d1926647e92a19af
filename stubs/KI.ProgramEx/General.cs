// Stand-in for the KI platform library (KI.ProgramEx): execution flag and translation.
namespace KI.ProgramEx.General
{
    public static class KValue
    {
        /// <summary>
        /// 当前执行是否由工具自身发起
        /// </summary>
        public static bool IsExecuteFromTool { get; set; }
    }

    public static class KTranslator
    {
        /// <summary>
        /// 当前语言是否为英文，默认中文
        /// </summary>
        public static bool IsEnglish { get; set; }

        public static string GetTranslatorWord(string chinese, string english)
        {
            return IsEnglish ? english : chinese;
        }
    }
}

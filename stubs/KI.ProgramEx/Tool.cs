// Stand-in for the KI platform library (KI.ProgramEx): the interface a tool implements for the platform.
namespace KI.ProgramEx.Tool
{
    public interface ITool
    {
        /// <summary>
        /// 执行工具
        /// </summary>
        bool Execute();
    }
}

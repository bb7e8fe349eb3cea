/// <summary>
/// 替身：代替项目之外的运行库 EasysLib（不在本项目中，也没有包源提供）。
/// Rule、CompanyUrlRule、CloseTaskEventArgs、State、PostData 的静态构造函数调用 Startup()，
/// 这里什么也不做。
/// </summary>
public static class EasysLib
{
    public static void Startup()
    {
    }
}

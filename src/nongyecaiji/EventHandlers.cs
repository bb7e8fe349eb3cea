/*
 * Declares the event delegate types for nongyecaiji. Each takes a sender object, and only
 * CloseTaskEventHandler uses its own argument type rather than plain EventArgs.
 */
using System;

namespace nongyecaiji
{
    /// <summary>
    /// Task 的事件委托
    /// </summary>
    public delegate void CloseTaskEventHandler(object sender, CloseTaskEventArgs e);
    public delegate void SavedTaskEventHandler(object sender, EventArgs e);
    public delegate void GatherErrEventHandler(object sender, EventArgs e);
    public delegate void GatheredOneCompanyEventHandler(object sender, EventArgs e);
    public delegate void SaveOneCompanyEventHandle(object sender, EventArgs e);
    public delegate void StartSaveEventHandle(object sender, EventArgs e);
}

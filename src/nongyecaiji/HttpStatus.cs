/*
 * Holds a single completion flag that starts false and is written through the set-only IsComplete
 * property.
 */
using System;
using System.Xml.Serialization;

namespace nongyecaiji
{
    /// <summary>
    /// 异步提交http窗口
    /// </summary>
    public class HttpStatus
    {
        private Boolean _isComplete = false;
        public Boolean IsComplete
        {
            set { _isComplete = value; }
        }
    }
}

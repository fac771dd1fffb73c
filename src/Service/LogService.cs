using System;

namespace TaoMobile.Service
{
    /// <summary>
    /// 日志服务。HMSZFrm holds one; nothing calls a member of it yet, so it has none.
    /// </summary>
    public class LogService
    {
    }
}

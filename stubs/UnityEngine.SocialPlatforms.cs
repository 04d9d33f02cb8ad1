// Stand-in for Unity's social API: the platform that Social hands scores to.
using System;

namespace UnityEngine.SocialPlatforms;

public interface ISocialPlatform
{
    /// <summary>
    /// Only ReportScore, unlike Unity's interface, which has many more members.
    /// </summary>
    void ReportScore(long score, string board, Action<bool> callback);
}

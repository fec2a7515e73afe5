using System;
using System.Collections.Generic;
using GameMessageDefine_SC;

/// <summary>
/// The state of the activities as the server pushes it: dungeon results, rankings, scores and the
/// activities' own awards. Its handlers fill it and raise the events the panels listen to.
/// </summary>
public partial class ActivityData
{
    public static readonly ActivityData Instance = new ActivityData();

    public static void RegisterHandlers()
    {
        RegisterDungeonHandlers();
        RegisterRewardHandlers();
        RegisterMainFaceHandlers();
    }
}

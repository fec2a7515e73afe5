using System;

/// <summary>
/// A row of the activity table: entries a day and the time the activity is open. A window with a
/// begin month is a range of dates in the server's year; without one it is a daily range of hours.
/// </summary>
public class ActivityReference : PropDefine
{
    [Editor("ID,60")]
    public int ID;
    [Editor("名字,100")]
    public string Name;
    [Editor("描述,300")]
    public string Comment;
    [Editor("免费次数,60")]
    public int FreeEnterCount;
    [Editor("付费次数,60")]
    public int PayEnterCount;
    [Editor("跨服,60")]
    public bool IsCross;
    [Editor("限时,60")]
    public bool HasTimeLimit;
    [Editor("开始|月,40")]
    public int BeginMonth;
    [Editor("开始|日,40")]
    public int BeginDay;
    [Editor("开始|时,40")]
    public int BeginHour;
    [Editor("开始|分,40")]
    public int BeginMinute;
    [Editor("结束|月,40")]
    public int EndMonth;
    [Editor("结束|日,40")]
    public int EndDay;
    [Editor("结束|时,40")]
    public int EndHour;
    [Editor("结束|分,40")]
    public int EndMinute;

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        Comment = resource_reader.GetValueByCol("Comment");
        int.TryParse(resource_reader.GetValueByCol("FreeEnterCount"), out FreeEnterCount);
        int.TryParse(resource_reader.GetValueByCol("PayEnterCount"), out PayEnterCount);
        IsCross = resource_reader.GetValueByCol("IsCross") == "1";
        HasTimeLimit = resource_reader.GetValueByCol("HasTimeLimit") == "1";
        int.TryParse(resource_reader.GetValueByCol("BeginMonth"), out BeginMonth);
        int.TryParse(resource_reader.GetValueByCol("BeginDay"), out BeginDay);
        int.TryParse(resource_reader.GetValueByCol("BeginHour"), out BeginHour);
        int.TryParse(resource_reader.GetValueByCol("BeginMinute"), out BeginMinute);
        int.TryParse(resource_reader.GetValueByCol("EndMonth"), out EndMonth);
        int.TryParse(resource_reader.GetValueByCol("EndDay"), out EndDay);
        int.TryParse(resource_reader.GetValueByCol("EndHour"), out EndHour);
        int.TryParse(resource_reader.GetValueByCol("EndMinute"), out EndMinute);
    }

    /// <summary>
    /// The window that holds the server's time now, or the next one.
    /// </summary>
    private void GetWindow(out DateTime begin, out DateTime end)
    {
        DateTime now = XYTime.ServerTime;
        if (BeginMonth > 0)
        {
            begin = new DateTime(now.Year, BeginMonth, BeginDay, BeginHour, BeginMinute, 0);
            end = new DateTime(now.Year, EndMonth, EndDay, EndHour, EndMinute, 0);
            AcrossNewYear(ref begin, ref end, now);
            return;
        }
        begin = now.Date.AddHours(BeginHour).AddMinutes(BeginMinute);
        end = now.Date.AddHours(EndHour).AddMinutes(EndMinute);
        if (end <= begin)
        {
            end = end.AddDays(1);
        }
    }

    /// <summary>
    /// A window dated in now's year whose end comes before its begin crosses the new year: it
    /// began last year if it has not ended by now, otherwise it ends next year.
    /// </summary>
    public static void AcrossNewYear(ref DateTime begin, ref DateTime end, DateTime now)
    {
        if (end < begin)
        {
            if (now < end)
            {
                begin = begin.AddYears(-1);
            }
            else
            {
                end = end.AddYears(1);
            }
        }
    }

    public bool CheckOpen()
    {
        if (!HasTimeLimit)
        {
            return true;
        }
        DateTime begin, end;
        GetWindow(out begin, out end);
        DateTime now = XYTime.ServerTime;
        return now >= begin && now < end;
    }

    public bool IsOpen
    {
        get { return CheckOpen(); }
    }

    /// <summary>
    /// The window's length in seconds.
    /// </summary>
    public int TimeLimit
    {
        get
        {
            DateTime begin, end;
            GetWindow(out begin, out end);
            return (int)(end - begin).TotalSeconds;
        }
    }

    /// <summary>
    /// Seconds until the open window closes; 0 while it is closed.
    /// </summary>
    public int TimeLeft
    {
        get
        {
            if (!HasTimeLimit || !CheckOpen())
            {
                return 0;
            }
            DateTime begin, end;
            GetWindow(out begin, out end);
            return (int)(end - XYTime.ServerTime).TotalSeconds;
        }
    }

    public string TimeString
    {
        get
        {
            if (!HasTimeLimit)
            {
                return ErrorCodes.GetText(ErrorCodes.ACTIVITY_TIME_ALWAYS);
            }
            if (BeginMonth > 0)
            {
                return ErrorCodes.GetTextFormat(ErrorCodes.ACTIVITY_TIME_DATE, BeginMonth, BeginDay, BeginHour, BeginMinute,
                    EndMonth, EndDay, EndHour, EndMinute);
            }
            return ErrorCodes.GetTextFormat(ErrorCodes.ACTIVITY_TIME_DAILY, BeginHour, BeginMinute, EndHour, EndMinute);
        }
    }
}

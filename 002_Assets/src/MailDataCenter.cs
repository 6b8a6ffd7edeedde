/*
 * Keeps the client's mail cache in three static lists: allMail in display order, with noRead and
 * haveRead as its unread and read parts. arrSortAll loads a full list and must run first, because
 * it allocates the lists. The other update methods find entries in allMail by mail_id and then
 * call deleteOrReadSort to rebuild the split and the order. After either arrSortAll or
 * deleteOrReadSort, unread entries come before read ones in allMail.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MailDataCenter
{
    public const int PRIVATEMAIL = 301;//私人
    public const int SYSTEMMAIL = 302;//系统

    static MailDataCenter instance;
    public static List<Proto.ProtoMailInfo> allMail;
    public static List<Proto.ProtoMailInfo> noRead;
    public static List<Proto.ProtoMailInfo> haveRead;

    public static Dictionary<int, mailVo> testData = new Dictionary<int, mailVo>();
    /// <summary>
    /// Set by the first arrSortAll; until then the lists are null, and every other method here
    /// reads them.
    /// </summary>
    private static bool isInit = false;

    /// <summary>
    /// Name of the open mail tab; AllMailPanel.init sets it to "all".
    /// </summary>
    public static string currentTabName;

    /// <summary>
    /// Clears testData and returns it, so callers get an empty dictionary.
    /// </summary>
    public static Dictionary<int, mailVo> GetalltestData()
    {
        testData.Clear();
        mailVo temp = new mailVo();
        return testData;
    }

    /// <summary>
    /// Sorts the input in place with defaultSort (newest first), then splits it. Unread mail goes
    /// into allMail in that order. Read mail is re-sorted with defaultSortHaveRead and appended, so
    /// read A (time 5, with attachment) comes before read B (time 9, without).
    /// </summary>
    public static void arrSortAll(List<Proto.ProtoMailInfo> mailList)
    {
        if (!isInit)
        {
            allMail = new List<Proto.ProtoMailInfo>();
            noRead = new List<Proto.ProtoMailInfo>();
            haveRead = new List<Proto.ProtoMailInfo>();
            isInit = true;
        }
        haveRead.Clear();
        noRead.Clear();
        allMail.Clear();
        int arrLength = mailList.Count;
        defaultSort ds = new defaultSort();
        mailList.Sort(ds);
        for (int i = 0; i < arrLength; ++i)
        {
            if (mailList[i].has_read == 1)
                haveRead.Add(mailList[i]);
            else
                noRead.Add(mailList[i]);
        }
        allMail.AddRange(noRead);
        defaultSortHaveRead dsHr = new defaultSortHaveRead();
        haveRead.Sort(dsHr);
        allMail.AddRange(haveRead);
    }

/**
     * 判断已读邮件是否有附近
     * type 1:已读的； 0 是全部的
     */
    public static bool isReadHaveFJ(int type)
    {
        // Type 1 scans only haveRead and any other value scans allMail. The result is true at the
        // first entry with has_attach 1 and false for an empty list.
        if (type == 1)
        {
            int arrLength = haveRead.Count;
            for (int i = 0; i < arrLength; ++i)
            {
                if (haveRead[i].has_attach == 1)
                {
                    return true;
                }
            }
            return false;
        }
        else
        {
            int arrLength = allMail.Count;
            for (int i = 0; i < arrLength; ++i)
            {
                if (allMail[i].has_attach == 1)
                {
                    return true;
                }
            }
            return false;
        }
    }
    /**
* 判断单封邮件是否有附件
*/
    public static bool isOneHaveFJ(long mailID)
    {
        // Returns the attachment flag of the first entry with this mail_id, or false when none
        // matches.
        int arrLength = allMail.Count;
        for (int i = 0; i < arrLength; ++i)
        {
            if (allMail[i].mail_id == mailID)
            {
                return allMail[i].has_attach == 1;
            }
        }
        return false;
    }
    /**
     * 请求读取邮件成功
     */
    public static void readOneMail(long mailID)
    {
        // Marks the first match as read, and the re-sort then moves it from noRead to haveRead.
        int arrLength = allMail.Count;
        for (int i = 0; i < arrLength; ++i)
        {
            if (allMail[i].mail_id == mailID)
            {
                allMail[i].has_read = 1;
                break;
            }
        }
        deleteOrReadSort();
    }

    /**
 * 拾取附件成功的处理
 */
    public static void extractOneMail(long mailID)
    {
        // Taking the attachment also marks the mail as read, so the entry moves to the read part
        // after the re-sort.
        int arrLength = allMail.Count;
        for (int i = 0; i < arrLength; ++i)
        {
            if (allMail[i].mail_id == mailID)
            {
                allMail[i].has_attach = 0;
                allMail[i].has_read = 1;
                break;
            }
        }
        deleteOrReadSort();
    }

    /**
     * 阅读完成成功的处理
     */
    public static void readMail(long mailID, int leftTimes)
    {
        // Walks backwards without breaking, so every entry with this id is updated and RemoveAt
        // does not shift entries still to be visited. A leftTimes of 0 drops the entry instead of
        // keeping it as read.
        int mailLenth = allMail.Count;
        for (int i = mailLenth - 1; i >= 0; --i)
        {
            if (allMail[i].mail_id == mailID)
            {
                allMail[i].has_read = 1;
                allMail[i].left_minute = leftTimes;
                if (leftTimes == 0)
                {
                    allMail.RemoveAt(i);
                }
            }
        }
        deleteOrReadSort();
    }

    /**
     * 全部拾取附件的处理
     */
    public static void extractAllMail()
    {
        // Each mail with an attachment becomes read with no attachment; mails without one keep
        // their read state.
        int arrLength = allMail.Count;
        for (int i = 0; i < arrLength; ++i)
        {
            if (allMail[i].has_attach == 1)
            {
                allMail[i].has_attach = 0;
                allMail[i].has_read = 1;
            }
        }
        deleteOrReadSort();
    }

    /**
     * 删除单封邮件
     */
    public static void delteOneMail(long mailID)
    {
        int arrLength = allMail.Count;
        for (int i = arrLength - 1; i >= 0; i--)
        {
            if (allMail[i].mail_id == mailID)
            {
                allMail.Remove(allMail[i]);
                break;
            }
        }
        deleteOrReadSort();
    }

    public static void deleteReadMail()
    {
        // Backward loop, so removing an entry does not skip the one after it; unread mail stays.
        int mailLenth = allMail.Count;
        for (int i = mailLenth - 1; i >= 0; --i)
        {
            if (allMail[i].has_read == 1)
            {
                allMail.Remove(allMail[i]);
            }
        }
        deleteOrReadSort();
    }


    /// <summary>
    /// Clears the lists in place without a re-sort, since nothing is left to order.
    /// </summary>
    public static void deleteAllMail()
    {
        haveRead.Clear();
        noRead.Clear();
        allMail.Clear();
    }

    /// <summary>
    /// Sorts allMail newest first, splits it by has_read and replaces it with a new list of unread
    /// then read entries. Unlike arrSortAll, it does not re-sort read mail by attachment. The old
    /// list is cleared before it is replaced, so any reference kept to it becomes empty.
    /// </summary>
    public static void deleteOrReadSort()
    {
        haveRead.Clear();
        noRead.Clear();
        int arrLength = allMail.Count;
        defaultSort ds = new defaultSort();
        allMail.Sort(ds);
        for (int i = 0; i < arrLength; ++i)
        {
            if (allMail[i].has_read == 1)
                haveRead.Add(allMail[i]);
            else
                noRead.Add(allMail[i]);
        }

        List<Proto.ProtoMailInfo> arr = new List<Proto.ProtoMailInfo>();
        arr.AddRange(noRead);
        arr.AddRange(haveRead);
        allMail.Clear();
        allMail = arr;
        arr = null;

    }
}

/// <summary>
/// Plain text holder; MailContentPanel.ChangeContent reads name, Sender and ContentText.
/// </summary>
public class mailVo
{
    public string name;
    public float Time;
    public string Sender;
    public string TitleMes;
    public string ContentText;
}

/// <summary>
/// Orders by mail_time descending, then by mail_id descending: times 9, 9, 5 with ids 2, 3, 1 sort
/// as (9,3), (9,2), (5,1).
/// </summary>
public class defaultSort : IComparer<Proto.ProtoMailInfo>
{
    public int Compare(Proto.ProtoMailInfo x, Proto.ProtoMailInfo y)
    {
        if (y.mail_time == x.mail_time)
        {
            return (y.mail_id.CompareTo(x.mail_id));
        }
        return (y.mail_time.CompareTo(x.mail_time));
    }

}

/// <summary>
/// Sorting has_attach in descending order puts mail with attachments (1) before mail without (0);
/// ties fall back to the defaultSort order.
/// </summary>
public class defaultSortHaveRead : IComparer<Proto.ProtoMailInfo>
{
    public int Compare(Proto.ProtoMailInfo x, Proto.ProtoMailInfo y)
    {
        if (y.has_attach == x.has_attach)
        {
            if (y.mail_time == x.mail_time)
            {
                return (y.mail_id.CompareTo(x.mail_id));
            }
            return (y.mail_time.CompareTo(x.mail_time));
        }
        return (y.has_attach.CompareTo(x.has_attach));
    }

}

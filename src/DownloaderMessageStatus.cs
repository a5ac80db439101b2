/// <summary>
/// The status is the event code the downloader raises: 0 download started (Value = file size),
/// 1 bytes received (Value = count), 2 download finished, 10 install started (Value = table count),
/// 11 one table installed, 12 install finished, 90 failure.
/// </summary>
public enum DownloaderMessageStatus
{
    StatusMessage = 0,
    Progress = 1,
    Completed = 2,
    UnzipStarting = 10,
    Exception = 90,
    ExceptionMessage = 91
}

public class DownloaderMessageEventArgs : System.EventArgs
{
    public DownloaderMessageEventArgs(int type, int value)
    {
        Type = type;
        Value = value;
    }

    public int Type { get; private set; }

    public int Value { get; private set; }

    public DownloaderMessageStatus Status
    {
        get { return (DownloaderMessageStatus)Type; }
    }

    public string Message
    {
        get
        {
            switch (Type)
            {
                case 0:
                    return string.Format("正在下载课程数据（{0}KB）...", Value / 1024);
                case 1:
                    return "正在下载课程数据...";
                case 2:
                    return "课程数据下载完成，正在解压...";
                case 10:
                case 11:
                    return "正在安装课程数据...";
                case 12:
                    return "课程数据安装完成";
                default:
                    return "课程数据下载失败";
            }
        }
    }
}

/// <summary>
/// Signature for handlers that receive a sender and a DownloaderMessageEventArgs payload.
/// </summary>
public delegate void DownloaderMessageEventHandler(object sender, DownloaderMessageEventArgs e);

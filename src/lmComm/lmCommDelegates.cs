namespace lmComm
{
    /// <summary>
    /// The job a connect/call/download thread of lmCommService runs.
    /// </summary>
    public enum lmCommProcess
    {
        Connect,
        CallDeviceMode,
        DownloadData
    }

    public delegate void OutputInfoHandler(string info);
    public delegate void ConnectEndHandler(bool isConnect, lmCommProcess process);
    public delegate void OfflineHandler();
}

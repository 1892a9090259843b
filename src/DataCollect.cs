//收集品表：出现的关卡
public class DataCollect {
    /// <summary>
    /// Level ids as strings. GameBean sizes each progress array by this length.
    /// </summary>
    public string[] getGuanID;
}

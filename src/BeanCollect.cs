//收集品进度，每个关卡一格
public class BeanCollect {
    /// <summary>
    /// GameBean sizes this to the item's getGuanID length, one slot per level.
    /// </summary>
    public int[] process;
}

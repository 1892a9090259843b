//商店表：购买数量与赠送数量
public class DataShop {
    /// <summary>
    /// The GameData tables fix both values at construction.
    /// </summary>
    public int buyNum;
    public int giveNum;

    public DataShop(int buyNum, int giveNum) {
        this.buyNum = buyNum;
        this.giveNum = giveNum;
    }
}

//静态数据表
public static class GameData {
    /// <summary>
    /// There are 38 collectibles, matching the 38 collect sprites and cache counters.
    /// </summary>
    public static DataCollect[] DATA_Collect = new DataCollect[38];
    public static DataShop[] DATA_ShopDiamond = { new DataShop(400, 0), new DataShop(1000, 200), new DataShop(2000, 500) };
    public static DataShop[] Data_ShopGold2 = { new DataShop(4000, 0), new DataShop(10000, 2000), new DataShop(20000, 5000) };

    static GameData() {
        for (int i = 0; i < DATA_Collect.Length; i++) {
            // Item i appears in levels i+1 and i+41, so item 0 gets "1" and "41".
            DATA_Collect[i] = new DataCollect { getGuanID = new string[] { (i + 1).ToString(), (i + 41).ToString() } };
        }
    }
}

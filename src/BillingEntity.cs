// *
// *  金币, starting from the stored count
// *
public class BillingEntity {

	private static BillingEntity gInstance;
	private int gGoldCoinNum;

	public static BillingEntity Instance() {
		if(gInstance == null) {
			gInstance = new BillingEntity();
			// The count is read from the database once, on the first call; the setter changes only
			// this field.
			gInstance.gGoldCoinNum = DbData.GetDbCoinNum();
		}
		return gInstance;
	}

	public int GoldCoinNum {
		get { return gGoldCoinNum; }
		set { gGoldCoinNum = value; }
	}
}

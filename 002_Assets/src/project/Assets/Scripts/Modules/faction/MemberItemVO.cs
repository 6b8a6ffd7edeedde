/// <summary>
/// Plain data for one faction member row, shared by the list and the menu.
/// </summary>
public class MemberItemVO {
		public long id;
		public string name;
		public int post;
		public int lv;
		public int fighting;
		public int currentDonate;
		public int totalDonate;
		public int leftTime;
		public int gender;
		public MemberItemVO() {
		}
}

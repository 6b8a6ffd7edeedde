/*
 * Defines pooled message types for daily tasks, activity awards, login times, limited-time tasks,
 * resource retrieval and mail text. Each type mirrors its public fields into a fixed array of
 * ProtoField slots, which the ProtoMessage base encodes and decodes. Serialize copies the fields
 * into the slots and then calls serialize_stream. Deserialize calls reset, lets unserialize_stream
 * fill the slots, and copies the slot values back out. Nested messages and lists of messages are
 * linked into slot object_value, and reset and Deserialize hand replaced children back to
 * ProtoFactory through Dispose. DailyInfo, RetrieveInfo and GetResTips sit on top and compose the
 * smaller types.
 */
using System.Collections.Generic;
namespace msg {
	/// <summary>
	/// 日常任务数据
	/// </summary>
	public class DailyTask : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 已使用次数
		/// </summary>
		public  int useTimes = 0;
		/// <summary>
		/// 活跃度
		/// </summary>
		public  int score = 0;
		/// <summary>
		/// 是否开放
		/// </summary>
		public  int open = 0;
		/// <summary>
		/// 总共可用次数，一天内有效
		/// </summary>
		public  int totalTimes = 0;
		/// <summary>
		/// 冷却时间跟服务器时间比较，大于当前时间表示冷却中
		/// </summary>
		public  double cdTm = 0;
		/// <summary>
		/// 是否有坐骑台等权限
		/// </summary>
		public  bool isLock = false;
		/// <summary>
		/// 日常task唯一索引
		/// </summary>
		public  string key = "";
		/// <summary>
		/// m_field_size is set to 7 before init_fields runs, and reset runs last. reset, Serialize
		/// and Deserialize index slots 0 through 6, so this count must equal the highest slot index
		/// used plus one.
		/// </summary>
		public DailyTask() {
			m_field_size = 7;
			init_fields();
			reset();
		}
		/// <summary>
		/// Gives each slot its wire type and a zero or empty value, and zeroes the matching public
		/// field. Slot order differs from declaration order: key is declared last but sits in slot
		/// 0. The slot index, not the field order, links reset, Serialize and Deserialize, so a new
		/// field needs the same index in all three.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_STRING;
			field.string_value = "";
			key = "";
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			useTimes = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			score = 0;
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			open = 0;
			field = m_field_list[4];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			totalTimes = 0;
			field = m_field_list[5];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			cdTm = 0;
			field = m_field_list[6];
			// The bool is held in int32_value under TYPE_BOOL, with 0 standing for false.
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_BOOL;
			field.int32_value = 0;
			isLock = false;
		}
		public void Dispose(){
			// Hands this instance to the ProtoFactory pool under the name "DailyTask". This
			// follows the class-name convention of the create_instance calls in this file. Nothing
			// is reset here; reset runs from the constructor and from Deserialize.
			ProtoFactory.Instance().recycle_instance<DailyTask>("DailyTask",this);
		}
		/// <summary>
		/// Slots are refreshed from the public fields right before encoding. Edits made to the
		/// fields after an earlier Serialize or Deserialize are therefore picked up, and values
		/// written straight into the slots are overwritten.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].string_value = key;
			m_field_list[1].int32_value = useTimes;
			m_field_list[2].int32_value = score;
			m_field_list[3].int32_value = open;
			m_field_list[4].int32_value = totalTimes;
			m_field_list[5].double_value = cdTm;
			// isLock is written as 1 for true and 0 for false.
			m_field_list[6].int32_value = isLock ? 1 : 0;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)	{
			// reset runs first so the slots start from zero or empty values rather than from the
			// previous message's values.
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			key = field.string_value;
			field = m_field_list[1];
			useTimes = field.int32_value;
			field = m_field_list[2];
			score = field.int32_value;
			field = m_field_list[3];
			open = field.int32_value;
			field = m_field_list[4];
			totalTimes = field.int32_value;
			field = m_field_list[5];
			cdTm = field.double_value;
			field = m_field_list[6];
			// Any nonzero value reads as true, so an int of 2 gives isLock true just as 1 does.
			isLock = field.int32_value != 0;
		}
	}
	/// <summary>
	/// 每日活跃度奖励
	/// </summary>
	public class DailyAward : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 已领取列表
		/// </summary>
		public  List<int> activeAwards = new List<int>();
		/// <summary>
		/// One slot, holding the list of claimed award ids.
		/// </summary>
		public DailyAward() {
			m_field_size = 1;
			init_fields();
			reset();
		}
		/// <summary>
		/// The public list is cleared first. If the slot holds no list, it is pointed at
		/// activeAwards so both share one object. Otherwise the list already in the slot is cleared
		/// instead, and that list may be a different object.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_INT;
			activeAwards.Clear();
			if(field.object_value == null){
				field.object_value = activeAwards;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<DailyAward>("DailyAward",this);
		}
		/// <summary>
		/// The slot is pointed back at activeAwards because Deserialize leaves it null after taking
		/// the decoded list.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].object_value = activeAwards;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			// The decoded list itself becomes activeAwards, with no element copy. The as cast
			// gives null if the slot holds anything other than a List<int>.
			activeAwards =  field.object_value as List<int>;
			// The slot drops its reference, so the next reset reaches its null branch and relinks
			// the slot to the current activeAwards.
			field.object_value = null;
		}
	}
	/// <summary>
	/// 时间
	/// </summary>
	public class DailyTime : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 登录时间
		/// </summary>
		public  double loginTm = 0;
		/// <summary>
		/// 上次登录时间
		/// </summary>
		public  double lastLoginTm = 0;
		/// <summary>
		/// 上次登出时间
		/// </summary>
		public  double lastLogoutTm = 0;
		/// <summary>
		/// 离线时间
		/// </summary>
		public  double offlineTm = 0;
		/// <summary>
		/// Four double slots, one per time value, in declaration order.
		/// </summary>
		public DailyTime() {
			m_field_size = 4;
			init_fields();
			reset();
		}
		/// <summary>
		/// All four slots are TYPE_DOUBLE and restart at 0.0: loginTm is slot 0, lastLoginTm 1,
		/// lastLogoutTm 2 and offlineTm 3.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			loginTm = 0;
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			lastLoginTm = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			lastLogoutTm = 0;
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			offlineTm = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<DailyTime>("DailyTime",this);
		}
		/// <summary>
		/// Copies the four times into their slots in the same 0-to-3 order that reset sets up, then
		/// encodes.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].double_value = loginTm;
			m_field_list[1].double_value = lastLoginTm;
			m_field_list[2].double_value = lastLogoutTm;
			m_field_list[3].double_value = offlineTm;
			serialize_stream(stream);
		}
		/// <summary>
		/// Values come back in slot order; a time missing from the decoded slots stays at the 0.0
		/// that reset gave it.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			loginTm = field.double_value;
			field = m_field_list[1];
			lastLoginTm = field.double_value;
			field = m_field_list[2];
			lastLogoutTm = field.double_value;
			field = m_field_list[3];
			offlineTm = field.double_value;
		}
	}
	/// <summary>
	/// 限时task
	/// </summary>
	public class LimitTask : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 已使用次数
		/// </summary>
		public  int useTimes = 0;
		/// <summary>
		/// 增加活跃度
		/// </summary>
		public  int score = 0;
		/// <summary>
		/// 是否开放
		/// </summary>
		public  int open = 0;
		/// <summary>
		/// 持续天数，服务器自定义
		/// </summary>
		public  int active = 0;
		/// <summary>
		/// 是否有坐骑台等权限
		/// </summary>
		public  bool isLock = false;
		/// <summary>
		/// 日常task唯一索引
		/// </summary>
		public  string key = "";
		/// <summary>
		/// Six slots: key, useTimes, score, open, active and isLock at 0 to 5. There is no
		/// totalTimes or cdTm slot as in DailyTask, so active takes slot 4 and isLock moves to slot
		/// 5.
		/// </summary>
		public LimitTask() {
			m_field_size = 6;
			init_fields();
			reset();
		}
		/// <summary>
		/// Same pattern as DailyTask.reset: each slot gets its type and a zero or empty value, and
		/// the public field is cleared alongside it.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_STRING;
			field.string_value = "";
			key = "";
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			useTimes = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			score = 0;
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			open = 0;
			field = m_field_list[4];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			active = 0;
			field = m_field_list[5];
			// isLock is an int under TYPE_BOOL; 0 is false.
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_BOOL;
			field.int32_value = 0;
			isLock = false;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<LimitTask>("LimitTask",this);
		}
		/// <summary>
		/// The slot numbers here must match reset and Deserialize; isLock goes out as 1 or 0 in
		/// slot 5.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].string_value = key;
			m_field_list[1].int32_value = useTimes;
			m_field_list[2].int32_value = score;
			m_field_list[3].int32_value = open;
			m_field_list[4].int32_value = active;
			m_field_list[5].int32_value = isLock ? 1 : 0;
			serialize_stream(stream);
		}
		/// <summary>
		/// After reset and decoding, values are copied back by slot index, and isLock becomes true
		/// for any nonzero int.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			key = field.string_value;
			field = m_field_list[1];
			useTimes = field.int32_value;
			field = m_field_list[2];
			score = field.int32_value;
			field = m_field_list[3];
			open = field.int32_value;
			field = m_field_list[4];
			active = field.int32_value;
			field = m_field_list[5];
			isLock = field.int32_value != 0;
		}
	}
	/// <summary>
	/// 物品
	/// </summary>
	public class RetrieveItem : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 物品id
		/// </summary>
		public  double itemId = 0;
		/// <summary>
		/// 数量
		/// </summary>
		public  int count = 0;
		/// <summary>
		/// Two slots: itemId is carried as a double in slot 0, and count as an int32 in slot 1.
		/// </summary>
		public RetrieveItem() {
			m_field_size = 2;
			init_fields();
			reset();
		}
		/// <summary>
		/// Both slots and both fields go back to 0.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			itemId = 0;
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			count = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<RetrieveItem>("RetrieveItem",this);
		}
		/// <summary>
		/// Copies itemId and count into their slots before encoding.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].double_value = itemId;
			m_field_list[1].int32_value = count;
			serialize_stream(stream);
		}
		/// <summary>
		/// Reads itemId from the double slot and count from the int slot after decoding.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			itemId = field.double_value;
			field = m_field_list[1];
			count = field.int32_value;
		}
	}
	/// <summary>
	/// 铜币找回
	/// </summary>
	public class CopperRetrieve : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 铜币
		/// </summary>
		public  int copper = 0;
		/// <summary>
		/// 角色经验
		/// </summary>
		public  double exp = 0;
		/// <summary>
		/// 列表
		/// </summary>
		public  List<RetrieveItem > itemList = new List<RetrieveItem >();
		/// <summary>
		/// 绑定铜币
		/// </summary>
		public  int awardCopper = 0;
		/// <summary>
		/// Four slots: copper, exp, the RetrieveItem list and awardCopper. The constructor's reset
		/// links the list slot to itemList.
		/// </summary>
		public CopperRetrieve() {
			m_field_size = 4;
			init_fields();
			reset();
		}
		/// <summary>
		/// field_type_name records RetrieveItem as the element type of list slot 2. Before the list
		/// is cleared, each item is disposed back to the pool, so after reset this object holds no
		/// RetrieveItem children.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			copper = 0;
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			exp = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_OBJECT;
			field.field_type_name = "RetrieveItem";
			// The null and count checks skip the dispose loop when the list is empty or has been
			// set to null from outside.
			if(itemList != null && itemList.Count > 0){
				for(int i = 0; i < itemList.Count; i++){
					itemList[i].Dispose();
				}
				itemList.Clear();
			}
			// A null slot is linked to itemList. Otherwise the list the slot still holds is
			// cleared without disposing its elements, since ownership of those was moved to
			// itemList by Deserialize.
			if(field.object_value == null){
				field.object_value = itemList;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			awardCopper = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<CopperRetrieve>("CopperRetrieve",this);
		}
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].int32_value = copper;
			m_field_list[1].double_value = exp;
			// The slot points at itemList itself rather than a copy, so the encoder reads the live
			// list, including any items added since the last call.
			m_field_list[2].object_value = itemList;
			m_field_list[3].int32_value = awardCopper;
			serialize_stream(stream);
		}
		/// <summary>
		/// reset has already disposed the old items. The list decoded into slot 2 is then read, and
		/// the slot is set to null. Its elements are appended to itemList, and the decoded list is
		/// cleared, so each item is held only by itemList and is disposed by the next reset.
		/// Example: a stream with two items leaves itemList.Count at 2 and the decoded list empty.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			System.Collections.IList arr;
			field = m_field_list[0];
			copper = field.int32_value;
			field = m_field_list[1];
			exp = field.double_value;
			field = m_field_list[2];
			arr = field.object_value as System.Collections.IList;
			field.object_value = null;
			if(arr != null){
				for(int i = 0; i < arr.Count; i++){
					// The as cast appends null for any element that is not a RetrieveItem.
					itemList.Add(arr[i] as RetrieveItem);
				}
				arr.Clear();
			}
			field = m_field_list[3];
			awardCopper = field.int32_value;
		}
	}
	/// <summary>
	/// 铜币找回
	/// </summary>
	public class GoldRetrieve : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 铜币
		/// </summary>
		public  int gold = 0;
		/// <summary>
		/// 角色经验
		/// </summary>
		public  double exp = 0;
		/// <summary>
		/// 列表
		/// </summary>
		public  List<RetrieveItem > itemList = new List<RetrieveItem >();
		/// <summary>
		/// 绑定铜币
		/// </summary>
		public  int awardCopper = 0;
		/// <summary>
		/// Same slot layout as CopperRetrieve, except that slot 0 carries gold instead of copper;
		/// awardCopper stays in slot 3.
		/// </summary>
		public GoldRetrieve() {
			m_field_size = 4;
			init_fields();
			reset();
		}
		/// <summary>
		/// Zeroes gold, exp and awardCopper. It disposes and clears the RetrieveItem list, then
		/// relinks slot 2 to itemList or clears the list left in it.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			gold = 0;
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_DOUBLE;
			field.double_value = 0.0;
			exp = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_OBJECT;
			field.field_type_name = "RetrieveItem";
			if(itemList != null && itemList.Count > 0){
				for(int i = 0; i < itemList.Count; i++){
					itemList[i].Dispose();
				}
				itemList.Clear();
			}
			if(field.object_value == null){
				field.object_value = itemList;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			awardCopper = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<GoldRetrieve>("GoldRetrieve",this);
		}
		/// <summary>
		/// List slot 2 is pointed at the live itemList, since Deserialize leaves that slot null.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].int32_value = gold;
			m_field_list[1].double_value = exp;
			m_field_list[2].object_value = itemList;
			m_field_list[3].int32_value = awardCopper;
			serialize_stream(stream);
		}
		/// <summary>
		/// The decoded items move from slot 2 into itemList, and the decoded list is emptied, so
		/// the next reset disposes exactly the items this message received.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			System.Collections.IList arr;
			field = m_field_list[0];
			gold = field.int32_value;
			field = m_field_list[1];
			exp = field.double_value;
			field = m_field_list[2];
			arr = field.object_value as System.Collections.IList;
			field.object_value = null;
			if(arr != null){
				for(int i = 0; i < arr.Count; i++){
					itemList.Add(arr[i] as RetrieveItem);
				}
				arr.Clear();
			}
			field = m_field_list[3];
			awardCopper = field.int32_value;
		}
	}
	/// <summary>
	/// 极限找回
	/// </summary>
	public class RetrieveInfoList : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 找回信息
		/// </summary>
		public  List<RetrieveInfo > retrieves = new List<RetrieveInfo >();
		/// <summary>
		/// One list slot, whose elements are RetrieveInfo messages.
		/// </summary>
		public RetrieveInfoList() {
			m_field_size = 1;
			init_fields();
			reset();
		}
		/// <summary>
		/// Disposes each RetrieveInfo back to the pool before clearing retrieves. It then links the
		/// slot to retrieves or clears whatever list the slot still holds.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_OBJECT;
			field.field_type_name = "RetrieveInfo";
			if(retrieves != null && retrieves.Count > 0){
				for(int i = 0; i < retrieves.Count; i++){
					retrieves[i].Dispose();
				}
				retrieves.Clear();
			}
			if(field.object_value == null){
				field.object_value = retrieves;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<RetrieveInfoList>("RetrieveInfoList",this);
		}
		/// <summary>
		/// The slot is re-pointed at retrieves before encoding, because Deserialize empties it.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].object_value = retrieves;
			serialize_stream(stream);
		}
		/// <summary>
		/// The decoded RetrieveInfo elements are moved into retrieves, with null for any element of
		/// another type. The slot and the decoded list are then emptied, so retrieves is the sole
		/// holder.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			System.Collections.IList arr;
			field = m_field_list[0];
			arr = field.object_value as System.Collections.IList;
			field.object_value = null;
			if(arr != null){
				for(int i = 0; i < arr.Count; i++){
					retrieves.Add(arr[i] as RetrieveInfo);
				}
				arr.Clear();
			}
		}
	}
	/// <summary>
	/// 找回信息
	/// </summary>
	public class RetrieveInfo : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 标识
		/// </summary>
		public  string key = "";
		/// <summary>
		/// 可以找回次数
		/// </summary>
		public  int totalCount = 0;
		/// <summary>
		/// 已使用次数
		/// </summary>
		public  int count = 0;
		/// <summary>
		/// 额外找回次数,加成
		/// </summary>
		public  int totalExtraCount = 0;
		/// <summary>
		/// 额外找回次数,已使用
		/// </summary>
		public  int extraCount = 0;
		/// <summary>
		/// 铜币找回
		/// </summary>
		public  CopperRetrieve  copperRetrieve = ProtoFactory.Instance().create_instance("CopperRetrieve") as CopperRetrieve;
		/// <summary>
		/// 铜币找回
		/// </summary>
		public  GoldRetrieve  goldRetrieve = ProtoFactory.Instance().create_instance("GoldRetrieve") as GoldRetrieve;
		/// <summary>
		/// Seven slots: key, totalCount, count, totalExtraCount and extraCount at 0 to 4, and the
		/// two nested messages at 5 and 6. Field initializers take both children from ProtoFactory
		/// before this body runs, so the reset call here resets them in place instead of creating
		/// new ones.
		/// </summary>
		public RetrieveInfo() {
			m_field_size = 7;
			init_fields();
			reset();
		}
		/// <summary>
		/// The scalar slots are zeroed as in the other types.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_STRING;
			field.string_value = "";
			key = "";
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			totalCount = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			count = 0;
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			totalExtraCount = 0;
			field = m_field_list[4];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			extraCount = 0;
			field = m_field_list[5];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_MESSAGE;
			field.field_type_name = "CopperRetrieve";
			// The nested message is reset in place if present, or taken from the pool if null. The
			// slot is then pointed at it either way, so slot 5 and copperRetrieve refer to the
			// same object after reset.
			if(copperRetrieve != null){
				copperRetrieve.reset();
			}else{
				copperRetrieve = ProtoFactory.Instance().create_instance("CopperRetrieve") as CopperRetrieve;
			}
			field.object_value = copperRetrieve;
			field = m_field_list[6];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_MESSAGE;
			field.field_type_name = "GoldRetrieve";
			// goldRetrieve follows the same rule in slot 6; resetting it also disposes its
			// RetrieveItem list.
			if(goldRetrieve != null){
				goldRetrieve.reset();
			}else{
				goldRetrieve = ProtoFactory.Instance().create_instance("GoldRetrieve") as GoldRetrieve;
			}
			field.object_value = goldRetrieve;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<RetrieveInfo>("RetrieveInfo",this);
		}
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].string_value = key;
			m_field_list[1].int32_value = totalCount;
			m_field_list[2].int32_value = count;
			m_field_list[3].int32_value = totalExtraCount;
			m_field_list[4].int32_value = extraCount;
			// Both nested slots are re-pointed at the current children, because Deserialize leaves
			// them null.
			m_field_list[5].object_value = copperRetrieve;
			m_field_list[6].object_value = goldRetrieve;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			key = field.string_value;
			field = m_field_list[1];
			totalCount = field.int32_value;
			field = m_field_list[2];
			count = field.int32_value;
			field = m_field_list[3];
			totalExtraCount = field.int32_value;
			field = m_field_list[4];
			extraCount = field.int32_value;
			field = m_field_list[5];
			// The child that reset prepared goes back to the pool before the decoded one replaces
			// it; without this it would not be returned.
			if(copperRetrieve != null){
				copperRetrieve.Dispose();
			}
			// If the slot does not hold a CopperRetrieve, the as cast leaves copperRetrieve null,
			// and the next reset then takes a fresh instance from the pool.
			copperRetrieve = field.object_value as CopperRetrieve;
			// The slot drops its reference so copperRetrieve is the only holder; reset and
			// Serialize both point it back.
			field.object_value = null;
			field = m_field_list[6];
			// goldRetrieve is swapped the same way: the old child is disposed, the decoded one is
			// taken, and the slot is emptied.
			if(goldRetrieve != null){
				goldRetrieve.Dispose();
			}
			goldRetrieve = field.object_value as GoldRetrieve;
			field.object_value = null;
		}
	}
	/// <summary>
	/// 找回
	/// </summary>
	public class Retrieve : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 货币，绑定铜币或绑定钻石
		/// </summary>
		public  bool gold = false;
		/// <summary>
		/// 栏位
		/// </summary>
		public  int count = 0;
		/// <summary>
		/// 找回标识
		/// </summary>
		public  string key = "";
		/// <summary>
		/// Three slots: key at 0, gold as a TYPE_BOOL int at 1, and count at 2. This order differs
		/// from the order in which the fields are declared.
		/// </summary>
		public Retrieve() {
			m_field_size = 3;
			init_fields();
			reset();
		}
		/// <summary>
		/// key, gold and count return to empty, false and 0.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_STRING;
			field.string_value = "";
			key = "";
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_BOOL;
			field.int32_value = 0;
			gold = false;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			count = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<Retrieve>("Retrieve",this);
		}
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].string_value = key;
			// gold is sent as 1 or 0.
			m_field_list[1].int32_value = gold ? 1 : 0;
			m_field_list[2].int32_value = count;
			serialize_stream(stream);
		}
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			key = field.string_value;
			field = m_field_list[1];
			// Any nonzero int reads back as true.
			gold = field.int32_value != 0;
			field = m_field_list[2];
			count = field.int32_value;
		}
	}
	/// <summary>
	/// 日常数据
	/// </summary>
	public class DailyInfo : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 日常任务
		/// </summary>
		public  List<DailyTask > dailyTask = new List<DailyTask >();
		/// <summary>
		/// 每日活跃度奖励
		/// </summary>
		public  DailyAward  dailyAward = ProtoFactory.Instance().create_instance("DailyAward") as DailyAward;
		/// <summary>
		/// 每日活跃度
		/// </summary>
		public  int score = 0;
		/// <summary>
		/// 时间
		/// </summary>
		public  DailyTime  dailyTime = ProtoFactory.Instance().create_instance("DailyTime") as DailyTime;
		/// <summary>
		/// 限时任务
		/// </summary>
		public  List<LimitTask > limitTask = new List<LimitTask >();
		/// <summary>
		/// 野外找回
		/// </summary>
		public  List<RetrieveInfo > retrieves = new List<RetrieveInfo >();
		/// <summary>
		/// 离线收益
		/// </summary>
		public  offlineIncome  income = ProtoFactory.Instance().create_instance("offlineIncome") as offlineIncome;
		/// <summary>
		/// The field initializers take dailyAward, dailyTime and income from ProtoFactory by type
		/// name. The reset call then resets them and links all seven slots.
		/// </summary>
		public DailyInfo() {
			m_field_size = 7;
			init_fields();
			reset();
		}
		/// <summary>
		/// List slots 0, 4 and 5 dispose their elements back to the pool and are cleared. Message
		/// slots 1, 3 and 6 are reset in place, or recreated if null. score in slot 2 is zeroed. A
		/// reused DailyInfo therefore releases its old DailyTask, LimitTask and RetrieveInfo
		/// children before new ones are decoded.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_OBJECT;
			field.field_type_name = "DailyTask";
			if(dailyTask != null && dailyTask.Count > 0){
				for(int i = 0; i < dailyTask.Count; i++){
					dailyTask[i].Dispose();
				}
				dailyTask.Clear();
			}
			// A null slot is linked to dailyTask; a slot still holding an earlier decoded list has
			// that list cleared instead.
			if(field.object_value == null){
				field.object_value = dailyTask;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_MESSAGE;
			field.field_type_name = "DailyAward";
			// dailyAward is reset in place rather than replaced, which also clears its
			// activeAwards list.
			if(dailyAward != null){
				dailyAward.reset();
			}else{
				dailyAward = ProtoFactory.Instance().create_instance("DailyAward") as DailyAward;
			}
			field.object_value = dailyAward;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			score = 0;
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_MESSAGE;
			field.field_type_name = "DailyTime";
			if(dailyTime != null){
				dailyTime.reset();
			}else{
				dailyTime = ProtoFactory.Instance().create_instance("DailyTime") as DailyTime;
			}
			field.object_value = dailyTime;
			field = m_field_list[4];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_OBJECT;
			field.field_type_name = "LimitTask";
			if(limitTask != null && limitTask.Count > 0){
				for(int i = 0; i < limitTask.Count; i++){
					limitTask[i].Dispose();
				}
				limitTask.Clear();
			}
			if(field.object_value == null){
				field.object_value = limitTask;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
			field = m_field_list[5];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_OBJECT;
			field.field_type_name = "RetrieveInfo";
			// retrieves is handled like dailyTask. Disposing each RetrieveInfo here is what
			// releases its nested CopperRetrieve and GoldRetrieve to the pool later.
			if(retrieves != null && retrieves.Count > 0){
				for(int i = 0; i < retrieves.Count; i++){
					retrieves[i].Dispose();
				}
				retrieves.Clear();
			}
			if(field.object_value == null){
				field.object_value = retrieves;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
			field = m_field_list[6];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_MESSAGE;
			field.field_type_name = "offlineIncome";
			// The offlineIncome child is reset or recreated, and then bound to slot 6 like the
			// other nested messages.
			if(income != null){
				income.reset();
			}else{
				income = ProtoFactory.Instance().create_instance("offlineIncome") as offlineIncome;
			}
			field.object_value = income;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<DailyInfo>("DailyInfo",this);
		}
		/// <summary>
		/// Every list and message slot is re-pointed at the live member objects before encoding,
		/// since Deserialize leaves those slots null.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].object_value = dailyTask;
			m_field_list[1].object_value = dailyAward;
			m_field_list[2].int32_value = score;
			m_field_list[3].object_value = dailyTime;
			m_field_list[4].object_value = limitTask;
			m_field_list[5].object_value = retrieves;
			m_field_list[6].object_value = income;
			serialize_stream(stream);
		}
		/// <summary>
		/// For the three list slots, decoded elements are moved into the member lists. For the
		/// three message slots, the old child is disposed and replaced by the decoded one. If a
		/// list slot holds no list after decoding, arr is null and the member list stays as empty
		/// as reset left it.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			System.Collections.IList arr;
			field = m_field_list[0];
			arr = field.object_value as System.Collections.IList;
			field.object_value = null;
			if(arr != null){
				for(int i = 0; i < arr.Count; i++){
					dailyTask.Add(arr[i] as DailyTask);
				}
				arr.Clear();
			}
			field = m_field_list[1];
			// Returning the reset dailyAward to the pool before the decoded one is assigned keeps
			// pooled instances from being dropped.
			if(dailyAward != null){
				dailyAward.Dispose();
			}
			dailyAward = field.object_value as DailyAward;
			field.object_value = null;
			field = m_field_list[2];
			score = field.int32_value;
			field = m_field_list[3];
			if(dailyTime != null){
				dailyTime.Dispose();
			}
			// A decoded slot that is not a DailyTime leaves dailyTime null until the next reset
			// creates one.
			dailyTime = field.object_value as DailyTime;
			field.object_value = null;
			field = m_field_list[4];
			arr = field.object_value as System.Collections.IList;
			field.object_value = null;
			if(arr != null){
				for(int i = 0; i < arr.Count; i++){
					limitTask.Add(arr[i] as LimitTask);
				}
				arr.Clear();
			}
			field = m_field_list[5];
			// Slot 5 is read into retrieves after limitTask in slot 4; the arr variable is reused
			// for each list, so it is reassigned before each use.
			arr = field.object_value as System.Collections.IList;
			field.object_value = null;
			if(arr != null){
				for(int i = 0; i < arr.Count; i++){
					retrieves.Add(arr[i] as RetrieveInfo);
				}
				arr.Clear();
			}
			field = m_field_list[6];
			// income is swapped the same way. If the decoded slot is not an offlineIncome, income
			// becomes null, and the next reset takes a new one from the pool.
			if(income != null){
				income.Dispose();
			}
			income = field.object_value as offlineIncome;
			field.object_value = null;
		}
	}
	/// <summary>
	/// 常规任务资源找回
	/// </summary>
	public class TaskGetResTips : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 1 铜币 2经验 3物品
		/// </summary>
		public  int code = 0;
		/// <summary>
		/// 标识
		/// </summary>
		public  string key = "";
		/// <summary>
		/// 目前可以找回的次数
		/// </summary>
		public  int totalCount = 0;
		/// <summary>
		/// 已使用次数
		/// </summary>
		public  int useTimes = 0;
		/// <summary>
		/// Four slots in declaration order: code, key, totalCount and useTimes.
		/// </summary>
		public TaskGetResTips() {
			m_field_size = 4;
			init_fields();
			reset();
		}
		/// <summary>
		/// code, totalCount and useTimes return to 0, and key returns to empty.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			code = 0;
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_STRING;
			field.string_value = "";
			key = "";
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			totalCount = 0;
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			useTimes = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<TaskGetResTips>("TaskGetResTips",this);
		}
		/// <summary>
		/// The slot order here must match reset and Deserialize, with key as the only string, in
		/// slot 1.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].int32_value = code;
			m_field_list[1].string_value = key;
			m_field_list[2].int32_value = totalCount;
			m_field_list[3].int32_value = useTimes;
			serialize_stream(stream);
		}
		/// <summary>
		/// The four values are copied back by slot index after decoding.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			key = field.string_value;
			field = m_field_list[2];
			totalCount = field.int32_value;
			field = m_field_list[3];
			useTimes = field.int32_value;
		}
	}
	/// <summary>
	/// 虚无资源找回
	/// </summary>
	public class XuwuResTips : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 1 铜币 2经验 3物品
		/// </summary>
		public  int code = 0;
		/// <summary>
		/// 最大可找回总次数
		/// </summary>
		public  int totalCount = 0;
		/// <summary>
		/// 已使用次数
		/// </summary>
		public  int useTimes = 0;
		/// <summary>
		/// Three int32 slots in declaration order: code, totalCount and useTimes.
		/// </summary>
		public XuwuResTips() {
			m_field_size = 3;
			init_fields();
			reset();
		}
		/// <summary>
		/// All three slots and fields return to 0.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			code = 0;
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			totalCount = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			useTimes = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<XuwuResTips>("XuwuResTips",this);
		}
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].int32_value = code;
			m_field_list[1].int32_value = totalCount;
			m_field_list[2].int32_value = useTimes;
			serialize_stream(stream);
		}
		/// <summary>
		/// Decoded values are copied back in the same 0-to-2 order.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			totalCount = field.int32_value;
			field = m_field_list[2];
			useTimes = field.int32_value;
		}
	}
	/// <summary>
	/// 辅助找回
	/// </summary>
	public class SupGetResTips : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 可找回次数
		/// </summary>
		public  int code = 0;
		/// <summary>
		/// 最大铜币找回总次数
		/// </summary>
		public  int copperTotal = 0;
		/// <summary>
		/// 铜币已使用次数
		/// </summary>
		public  int copperUseTims = 0;
		/// <summary>
		/// 最大经验找回总次数
		/// </summary>
		public  int expTotal = 0;
		/// <summary>
		/// 经验已使用次数
		/// </summary>
		public  int expUseTims = 0;
		/// <summary>
		/// Five int32 slots in declaration order: code at 0, the copper counts at 1 and 2, and the
		/// exp counts at 3 and 4.
		/// </summary>
		public SupGetResTips() {
			m_field_size = 5;
			init_fields();
			reset();
		}
		/// <summary>
		/// All five slots and fields return to 0.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			code = 0;
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			copperTotal = 0;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			copperUseTims = 0;
			field = m_field_list[3];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			expTotal = 0;
			field = m_field_list[4];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_INT32;
			field.int32_value = 0;
			expUseTims = 0;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<SupGetResTips>("SupGetResTips",this);
		}
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].int32_value = code;
			m_field_list[1].int32_value = copperTotal;
			m_field_list[2].int32_value = copperUseTims;
			m_field_list[3].int32_value = expTotal;
			m_field_list[4].int32_value = expUseTims;
			serialize_stream(stream);
		}
		/// <summary>
		/// The copper and exp pairs are read back from the slots they were written to in Serialize.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			code = field.int32_value;
			field = m_field_list[1];
			copperTotal = field.int32_value;
			field = m_field_list[2];
			copperUseTims = field.int32_value;
			field = m_field_list[3];
			expTotal = field.int32_value;
			field = m_field_list[4];
			expUseTims = field.int32_value;
		}
	}
	/// <summary>
	/// 虚无资源找回
	/// </summary>
	public class GetResTips : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 任务相关的资源找回
		/// </summary>
		public  List<TaskGetResTips > taskTips = new List<TaskGetResTips >();
		/// <summary>
		/// 虚无交易资源找回
		/// </summary>
		public  XuwuResTips  xuwu = ProtoFactory.Instance().create_instance("XuwuResTips") as XuwuResTips;
		/// <summary>
		/// 辅助找回
		/// </summary>
		public  SupGetResTips  sup = ProtoFactory.Instance().create_instance("SupGetResTips") as SupGetResTips;
		/// <summary>
		/// Field initializers take xuwu and sup from ProtoFactory before this body runs; reset then
		/// links the TaskGetResTips list to slot 0 and the two messages to slots 1 and 2.
		/// </summary>
		public GetResTips() {
			m_field_size = 3;
			init_fields();
			reset();
		}
		/// <summary>
		/// The taskTips elements are disposed back to the pool and the list is cleared. The xuwu
		/// and sup messages are reset in place, or recreated if null.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_LIST_OBJECT;
			field.field_type_name = "TaskGetResTips";
			if(taskTips != null && taskTips.Count > 0){
				for(int i = 0; i < taskTips.Count; i++){
					taskTips[i].Dispose();
				}
				taskTips.Clear();
			}
			if(field.object_value == null){
				field.object_value = taskTips;
			}else{
				System.Collections.IList arr = field.object_value as System.Collections.IList;
				arr.Clear();
			}
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_MESSAGE;
			field.field_type_name = "XuwuResTips";
			if(xuwu != null){
				xuwu.reset();
			}else{
				xuwu = ProtoFactory.Instance().create_instance("XuwuResTips") as XuwuResTips;
			}
			field.object_value = xuwu;
			field = m_field_list[2];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_MESSAGE;
			field.field_type_name = "SupGetResTips";
			if(sup != null){
				sup.reset();
			}else{
				sup = ProtoFactory.Instance().create_instance("SupGetResTips") as SupGetResTips;
			}
			field.object_value = sup;
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<GetResTips>("GetResTips",this);
		}
		/// <summary>
		/// All three slots are re-pointed at the live members, because Deserialize leaves them
		/// null.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].object_value = taskTips;
			m_field_list[1].object_value = xuwu;
			m_field_list[2].object_value = sup;
			serialize_stream(stream);
		}
		/// <summary>
		/// Decoded TaskGetResTips elements are moved into taskTips. xuwu and sup each have their
		/// old instance disposed before the decoded one takes their place; a slot of another type
		/// leaves the field null until the next reset recreates it.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			System.Collections.IList arr;
			field = m_field_list[0];
			arr = field.object_value as System.Collections.IList;
			field.object_value = null;
			if(arr != null){
				for(int i = 0; i < arr.Count; i++){
					taskTips.Add(arr[i] as TaskGetResTips);
				}
				arr.Clear();
			}
			field = m_field_list[1];
			if(xuwu != null){
				xuwu.Dispose();
			}
			xuwu = field.object_value as XuwuResTips;
			field.object_value = null;
			field = m_field_list[2];
			if(sup != null){
				sup.Dispose();
			}
			sup = field.object_value as SupGetResTips;
			field.object_value = null;
		}
	}
	/// <summary>
	/// 邮件内容
	/// </summary>
	public class EmailContent : ProtoMessage ,System.IDisposable,IObjectInPool{
		/// <summary>
		/// 标题
		/// </summary>
		public  string title = "";
		/// <summary>
		/// 正文
		/// </summary>
		public  string txt = "";
		/// <summary>
		/// Two string slots: title at 0 and txt at 1.
		/// </summary>
		public EmailContent() {
			m_field_size = 2;
			init_fields();
			reset();
		}
		/// <summary>
		/// Both slots and fields return to empty strings.
		/// </summary>
		public void reset(){
			ProtoField field = m_field_list[0];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_STRING;
			field.string_value = "";
			title = "";
			field = m_field_list[1];
			field.field_type = ProtoFactory.PROTO_DATA_TYPE.TYPE_STRING;
			field.string_value = "";
			txt = "";
		}
		public void Dispose(){
			ProtoFactory.Instance().recycle_instance<EmailContent>("EmailContent",this);
		}
		public override void Serialize(ProtoWriterStream stream)	{
			m_field_list[0].string_value = title;
			m_field_list[1].string_value = txt;
			serialize_stream(stream);
		}
		/// <summary>
		/// title and txt are copied back from their string slots after decoding; a slot left
		/// untouched by decoding stays as the empty string set by reset.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)	{
			reset();
			unserialize_stream(stream);
			ProtoField field;
			field = m_field_list[0];
			title = field.string_value;
			field = m_field_list[1];
			txt = field.string_value;
		}
	}
}

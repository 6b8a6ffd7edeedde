/*
 * Defines pooled message classes that move values between typed public fields and a per-message
 * list of generic slots, which ProtoMessage encodes and decodes. Each class follows the same
 * cycle. The constructor sets the slot count, calls init_fields and then reset. Serialize copies
 * the fields into the slots and calls serialize_stream; Deserialize resets, calls
 * unserialize_stream and copies the slots back into the fields. Nested messages and list elements
 * come from ProtoFactory by class name and go back to it through Dispose. Slot indices, not field
 * declaration order, decide where each value lives, and reset, Serialize and Deserialize must
 * agree on them.
 */
namespace msg {
    /// <summary>
    /// Message with five slots: a nested ActivityBase at 0, an int at 1, a list of doubles at 2, a
    /// list of LuckyPriceRecord messages at 3 and a nested LuckyPriceVale at 4. It holds the nested
    /// objects and list elements, and it disposes them to the factory when reset clears them or
    /// Deserialize replaces them.
    /// </summary>
    public class ActivityLuckyPrice : ProtoMessage, System.IDisposable, IObjectInPool {
        /// <summary>
        /// Created by type name through the factory. The `as` cast gives null if the factory
        /// returns anything other than an ActivityBase, and reset then creates a new one.
        /// </summary>
        public ActivityBase baseInfo = (object)ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
        public int onceGold;
        /// <summary>
        /// On each Deserialize this field is replaced by the list object that was in slot 2, so a
        /// reference to the old list taken before a read no longer tracks the message afterwards.
        /// </summary>
        public System.Collections.Generic.List<double> prizeList = new System.Collections.Generic.List<double>();
        /// <summary>
        /// Unlike prizeList, this list object is kept across Deserialize, and decoded records are
        /// moved into it. Its elements are pooled messages that reset disposes before clearing.
        /// </summary>
        public System.Collections.Generic.List<LuckyPriceRecord> @record = new System.Collections.Generic.List<LuckyPriceRecord>();
        public LuckyPriceVale info = (object)ProtoFactory.Instance().create_instance("LuckyPriceVale") as LuckyPriceVale;
        public ActivityLuckyPrice() {
            // Five slots means indices 0 through 4. The count is set before init_fields and must
            // cover every index that reset, Serialize and Deserialize use.
            m_field_size = (ulong)5L;
            // reset reads m_field_list by index, so it can only run once init_fields has prepared
            // the slots.
            init_fields();
            reset();
        }
        /// <summary>
        /// Returns the message to its empty state. Each slot gets its type code (plus a type name
        /// for message and message-list slots) and a default value, and each public field is zeroed
        /// or emptied. Nested messages are reset in place rather than replaced. Deserialize calls
        /// this first, so anything left here shows in a decoded message.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)8L;
            field.field_type_name = "ActivityBase";
            // The existing nested message is reused when there is one. A null here, from a failed
            // cast at construction or after Deserialize found no ActivityBase in slot 0, is
            // replaced by a fresh factory instance.
            if (baseInfo != null) {
                baseInfo.reset();
            } else {
                baseInfo = (object)ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
            }
            // After reset, slot 0 and baseInfo refer to the same object, so a Serialize straight
            // after reset encodes this instance.
            field.object_value = baseInfo;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            onceGold = 0;
            field = m_field_list[(int)2L];
            field.field_type = (ulong)106L;
            prizeList.Clear();
            // On the first reset the slot is empty and is pointed at prizeList itself. On later
            // resets the slot already holds a list, which is emptied instead of replaced.
            if (field.object_value == null) {
                field.object_value = prizeList;
            } else {
                (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[(int)3L];
            field.field_type = (ulong)108L;
            field.field_type_name = "LuckyPriceRecord";
            // Each record is a pooled message, so it is handed back to the factory through Dispose
            // before the list is emptied. For example, three records give three Dispose calls and
            // then Count becomes 0.
            if (@record != null && @record.Count > 0) {
                for (int i = 0; i < @record.Count; i++) {
                    @record[i].Dispose();
                }
                @record.Clear();
            }
            // Same linking rule as slot 2: an empty slot is pointed at @record, and a slot that
            // already holds a list only has that list cleared.
            if (field.object_value == null) {
                field.object_value = @record;
            } else {
                (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[(int)4L];
            field.field_type = (ulong)8L;
            field.field_type_name = "LuckyPriceVale";
            // Same reuse-or-create rule as baseInfo, here for the nested message in slot 4.
            if (info != null) {
                info.reset();
            } else {
                info = (object)ProtoFactory.Instance().create_instance("LuckyPriceVale") as LuckyPriceVale;
            }
            field.object_value = info;
        }
        /// <summary>
        /// Hands this object to ProtoFactory under the name it was created with. Only this instance
        /// is passed on here; baseInfo, info and the records are not disposed by this call.
        /// </summary>
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ActivityLuckyPrice>("ActivityLuckyPrice", this);
        }
        /// <summary>
        /// Copies the public fields into their slots immediately before encoding, so whatever was
        /// assigned to the fields since the last reset or Deserialize is what serialize_stream
        /// sees. Only references are stored, so the slots and the fields share the same list and
        /// message objects.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].object_value = baseInfo;
            m_field_list[(int)1L].int32_value = onceGold;
            m_field_list[(int)2L].object_value = prizeList;
            m_field_list[(int)3L].object_value = @record;
            m_field_list[(int)4L].object_value = info;
            serialize_stream(stream);
        }
        /// <summary>
        /// Reads one message from the stream into this instance. reset runs first so that anything
        /// missing from the stream comes out at its default. After unserialize_stream fills the
        /// slots, each value is pulled into its public field. Object slots are then set to null, so
        /// the decoded objects are held by the fields rather than the slots.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            System.Collections.IList t_list;
            field = m_field_list[(int)0L];
            // The previous nested message goes back to the factory before the decoded one from
            // slot 0 takes its place.
            if (baseInfo != null) {
                baseInfo.Dispose();
            }
            // If slot 0 holds nothing of type ActivityBase, the cast gives null and the next reset
            // creates a new one.
            baseInfo = field.object_value as ActivityBase;
            field.object_value = null;
            field = m_field_list[(int)1L];
            onceGold = field.int32_value;
            field = m_field_list[(int)2L];
            // prizeList becomes the decoded list object itself. With the slot then null, the next
            // reset attaches this same list to slot 2 again.
            prizeList = field.object_value as System.Collections.Generic.List<double>;
            field.object_value = null;
            field = m_field_list[(int)3L];
            // Records are moved one by one into the existing @record list. For example, a slot
            // list of two records adds two entries to @record, which reset had emptied, leaving
            // Count 2. The temporary list is then cleared. Elements of another type become null
            // entries through the cast.
            t_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            // If slot 3 held no list, @record stays empty from reset.
            if (t_list != null) {
                for (int i = 0; i < t_list.Count; ++i) {
                    @record.Add(t_list[i] as LuckyPriceRecord);
                }
                t_list.Clear();
            }
            field = m_field_list[(int)4L];
            // Same replace-and-dispose step as for slot 0, here for the nested message in slot 4.
            if (info != null) {
                info.Dispose();
            }
            info = field.object_value as LuckyPriceVale;
            field.object_value = null;
        }
    }
    /// <summary>
    /// Flat message with four scalar slots: name at 0, then cost, prize and num at 1 to 3. The slot
    /// order differs from the field declaration order, and Serialize and Deserialize use the same
    /// indices as reset.
    /// </summary>
    public class LuckyPriceRecord : ProtoMessage, System.IDisposable, IObjectInPool {
        public int cost;
        public string name = "";
        public int num;
        public int prize;
        public LuckyPriceRecord() {
            // Four slots, indices 0 to 3, matching the four assignments in Serialize.
            m_field_size = (ulong)4L;
            init_fields();
            reset();
        }
        /// <summary>
        /// Sets each slot's type code and clears both slot and field to "" or 0. Deserialize relies
        /// on this for any value the stream does not fill.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            name = "";
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            cost = 0;
            field = m_field_list[(int)2L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            prize = 0;
            field = m_field_list[(int)3L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            num = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LuckyPriceRecord>("LuckyPriceRecord", this);
        }
        /// <summary>
        /// The string goes through string_value and the three ints through int32_value. Each index
        /// matches the one reset gave that value.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].string_value = name;
            m_field_list[(int)1L].int32_value = cost;
            m_field_list[(int)2L].int32_value = prize;
            m_field_list[(int)3L].int32_value = num;
            serialize_stream(stream);
        }
        /// <summary>
        /// Decoded slots are copied back in the same order Serialize wrote them. A slot that
        /// unserialize_stream leaves untouched keeps the "" or 0 from reset.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            name = field.string_value;
            field = m_field_list[(int)1L];
            cost = field.int32_value;
            field = m_field_list[(int)2L];
            prize = field.int32_value;
            field = m_field_list[(int)3L];
            num = field.int32_value;
        }
    }
    /// <summary>
    /// Two int slots, count at 0 and remainCount at 1. ActivityLuckyPrice keeps one of these in its
    /// slot 4 and resets it in place rather than recreating it.
    /// </summary>
    public class LuckyPriceVale : ProtoMessage, System.IDisposable, IObjectInPool {
        public int count;
        public int remainCount;
        public LuckyPriceVale() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        /// <summary>
        /// Both slots use the int32 slot with the same type code, and both fields start at 0.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            count = 0;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            remainCount = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LuckyPriceVale>("LuckyPriceVale", this);
        }
        /// <summary>
        /// Both values are written into the slots just before serialize_stream, so the slots do not
        /// need to track the fields between calls.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].int32_value = count;
            m_field_list[(int)1L].int32_value = remainCount;
            serialize_stream(stream);
        }
        /// <summary>
        /// reset before unserialize_stream means a stream that carries only one of the two values
        /// leaves the other at 0.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            count = field.int32_value;
            field = m_field_list[(int)1L];
            remainCount = field.int32_value;
        }
    }
    /// <summary>
    /// Three int slots in declaration order: code at 0, index at 1, prize at 2.
    /// </summary>
    public class ActivityLuckyPrizeAward : ProtoMessage, System.IDisposable, IObjectInPool {
        public int code;
        public int index;
        public int prize;
        public ActivityLuckyPrizeAward() {
            m_field_size = (ulong)3L;
            init_fields();
            reset();
        }
        /// <summary>
        /// Every slot uses the same int type code, so the three defaults are all 0.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            code = 0;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            index = 0;
            field = m_field_list[(int)2L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            prize = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ActivityLuckyPrizeAward>("ActivityLuckyPrizeAward", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].int32_value = code;
            m_field_list[(int)1L].int32_value = index;
            m_field_list[(int)2L].int32_value = prize;
            serialize_stream(stream);
        }
        /// <summary>
        /// Reads the three ints back from indices 0, 1 and 2. These match the order Serialize
        /// writes them in, which is what keeps the values from trading places.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            code = field.int32_value;
            field = m_field_list[(int)1L];
            index = field.int32_value;
            field = m_field_list[(int)2L];
            prize = field.int32_value;
        }
    }
    /// <summary>
    /// Five slots: objId at 0 through the double slot, name at 1, then level, occ and tm as ints at
    /// 2 to 4. CharactorList holds these as the elements of its charList.
    /// </summary>
    public class CharactorInfo : ProtoMessage, System.IDisposable, IObjectInPool {
        public int level;
        public string name = "";
        public int occ;
        public double objId;
        public int tm;
        public CharactorInfo() {
            m_field_size = (ulong)5L;
            init_fields();
            reset();
        }
        /// <summary>
        /// objId uses double_value and name uses string_value. Reading either through the int32
        /// slot would give the wrong value, so the slot kind chosen here must match Serialize and
        /// Deserialize.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            name = "";
            field = m_field_list[(int)2L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            level = 0;
            field = m_field_list[(int)3L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            occ = 0;
            field = m_field_list[(int)4L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            tm = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<CharactorInfo>("CharactorInfo", this);
        }
        /// <summary>
        /// Indices follow reset: the double first, then the string, then the three ints.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = objId;
            m_field_list[(int)1L].string_value = name;
            m_field_list[(int)2L].int32_value = level;
            m_field_list[(int)3L].int32_value = occ;
            m_field_list[(int)4L].int32_value = tm;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            objId = field.double_value;
            field = m_field_list[(int)1L];
            name = field.string_value;
            field = m_field_list[(int)2L];
            level = field.int32_value;
            field = m_field_list[(int)3L];
            occ = field.int32_value;
            field = m_field_list[(int)4L];
            tm = field.int32_value;
        }
    }
    /// <summary>
    /// Seven slots in the order account, key, time, mac, platId, svrId, packetId: three strings and
    /// four ints. The slot order does not follow the field declarations.
    /// </summary>
    public class LoginFirst : ProtoMessage, System.IDisposable, IObjectInPool {
        public string account = "";
        public string key = "";
        public string mac = "";
        public int packetId;
        public int platId;
        public int svrId;
        public int time;
        public LoginFirst() {
            // Seven slots, indices 0 to 6. packetId at index 6 is the last one.
            m_field_size = (ulong)7L;
            init_fields();
            reset();
        }
        /// <summary>
        /// Strings and ints are interleaved here (time sits between key and mac). Each index given
        /// in reset must be the one Serialize and Deserialize use for the same field.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            account = "";
            field = m_field_list[(int)1L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            key = "";
            field = m_field_list[(int)2L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            time = 0;
            field = m_field_list[(int)3L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            mac = "";
            field = m_field_list[(int)4L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            platId = 0;
            field = m_field_list[(int)5L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            svrId = 0;
            field = m_field_list[(int)6L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            packetId = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LoginFirst>("LoginFirst", this);
        }
        /// <summary>
        /// Each field is written to the slot kind that reset chose for that index: string_value for
        /// 0, 1 and 3, and int32_value for the others.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].string_value = account;
            m_field_list[(int)1L].string_value = key;
            m_field_list[(int)2L].int32_value = time;
            m_field_list[(int)3L].string_value = mac;
            m_field_list[(int)4L].int32_value = platId;
            m_field_list[(int)5L].int32_value = svrId;
            m_field_list[(int)6L].int32_value = packetId;
            serialize_stream(stream);
        }
        /// <summary>
        /// After the reset, all three strings are "" rather than null, so a stream without them
        /// still leaves non-null values.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            account = field.string_value;
            field = m_field_list[(int)1L];
            key = field.string_value;
            field = m_field_list[(int)2L];
            time = field.int32_value;
            field = m_field_list[(int)3L];
            mac = field.string_value;
            field = m_field_list[(int)4L];
            platId = field.int32_value;
            field = m_field_list[(int)5L];
            svrId = field.int32_value;
            field = m_field_list[(int)6L];
            packetId = field.int32_value;
        }
    }
    /// <summary>
    /// code at slot 0, account at slot 1. This is the reverse of the field declaration order.
    /// </summary>
    public class LoginFirstR : ProtoMessage, System.IDisposable, IObjectInPool {
        public string account = "";
        public int code;
        public LoginFirstR() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        /// <summary>
        /// The int slot comes first and the string slot second, matching the two indices used in
        /// Serialize and Deserialize.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            code = 0;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            account = "";
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LoginFirstR>("LoginFirstR", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].int32_value = code;
            m_field_list[(int)1L].string_value = account;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            code = field.int32_value;
            field = m_field_list[(int)1L];
            account = field.string_value;
        }
    }
    /// <summary>
    /// Four slots: code, account, a list of CharactorInfo messages and psId. The list follows the
    /// same rules as ActivityLuckyPrice.@record: reset disposes its elements, and Deserialize moves
    /// decoded elements into the existing list.
    /// </summary>
    public class CharactorList : ProtoMessage, System.IDisposable, IObjectInPool {
        public string account = "";
        public System.Collections.Generic.List<CharactorInfo> charList = new System.Collections.Generic.List<CharactorInfo>();
        public int code;
        public int psId;
        public CharactorList() {
            m_field_size = (ulong)4L;
            init_fields();
            reset();
        }
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            code = 0;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            account = "";
            field = m_field_list[(int)2L];
            // This slot's type name tells which message class its list elements belong to, in the
            // same way @record's slot names LuckyPriceRecord.
            field.field_type = (ulong)108L;
            field.field_type_name = "CharactorInfo";
            // Each CharactorInfo is given back to the factory through Dispose before the list is
            // emptied. An empty list skips the loop and the Clear call.
            if (charList != null && charList.Count > 0) {
                for (int i = 0; i < charList.Count; i++) {
                    charList[i].Dispose();
                }
                charList.Clear();
            }
            // An empty slot is pointed at charList itself, while a slot that already holds a list
            // only has that list cleared.
            if (field.object_value == null) {
                field.object_value = charList;
            } else {
                (field.object_value as System.Collections.IList).Clear();
            }
            field = m_field_list[(int)3L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            psId = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<CharactorList>("CharactorList", this);
        }
        /// <summary>
        /// charList is stored by reference in slot 2, so the encoded list is the same object
        /// callers filled.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].int32_value = code;
            m_field_list[(int)1L].string_value = account;
            m_field_list[(int)2L].object_value = charList;
            m_field_list[(int)3L].int32_value = psId;
            serialize_stream(stream);
        }
        /// <summary>
        /// Scalars are copied straight out. The list slot is emptied into charList and then set to
        /// null.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            System.Collections.IList t_list;
            field = m_field_list[(int)0L];
            code = field.int32_value;
            field = m_field_list[(int)1L];
            account = field.string_value;
            field = m_field_list[(int)2L];
            // For example, a decoded list of four CharactorInfo gives charList four entries after
            // the loop. The temporary list is cleared, and the slot holds null until the next
            // reset links charList again.
            t_list = field.object_value as System.Collections.IList;
            field.object_value = null;
            if (t_list != null) {
                for (int i = 0; i < t_list.Count; ++i) {
                    charList.Add(t_list[i] as CharactorInfo);
                }
                t_list.Clear();
            }
            field = m_field_list[(int)3L];
            psId = field.int32_value;
        }
    }
    /// <summary>
    /// Two slots: name as a string at 0 and occ as an int at 1.
    /// </summary>
    public class CreateCharactor : ProtoMessage, System.IDisposable, IObjectInPool {
        public string name = "";
        public int occ;
        public CreateCharactor() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        /// <summary>
        /// Both values fall back to "" and 0, which Deserialize returns for anything the stream
        /// omits.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            name = "";
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            occ = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<CreateCharactor>("CreateCharactor", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].string_value = name;
            m_field_list[(int)1L].int32_value = occ;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            name = field.string_value;
            field = m_field_list[(int)1L];
            occ = field.int32_value;
        }
    }
    /// <summary>
    /// One slot carrying objId through the double slot.
    /// </summary>
    public class LoginSecond : ProtoMessage, System.IDisposable, IObjectInPool {
        public double objId;
        public LoginSecond() {
            m_field_size = (ulong)1L;
            init_fields();
            reset();
        }
        /// <summary>
        /// The single slot gets the double type code and 0 as its value.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LoginSecond>("LoginSecond", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = objId;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            objId = field.double_value;
        }
    }
    /// <summary>
    /// Five slots: code, objId, gateHost, gatePort and gateKey. The int, double and string slots
    /// are mixed in that order.
    /// </summary>
    public class LoginSecondR : ProtoMessage, System.IDisposable, IObjectInPool {
        public int code;
        public int gatePort;
        public string gateHost = "";
        public string gateKey = "";
        public double objId;
        public LoginSecondR() {
            m_field_size = (ulong)5L;
            init_fields();
            reset();
        }
        /// <summary>
        /// Index order here is code, objId, gateHost, gatePort, gateKey, not the field declaration
        /// order. Serialize and Deserialize both follow this order.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            code = 0;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
            field = m_field_list[(int)2L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            gateHost = "";
            field = m_field_list[(int)3L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            gatePort = 0;
            field = m_field_list[(int)4L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            gateKey = "";
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LoginSecondR>("LoginSecondR", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].int32_value = code;
            m_field_list[(int)1L].double_value = objId;
            m_field_list[(int)2L].string_value = gateHost;
            m_field_list[(int)3L].int32_value = gatePort;
            m_field_list[(int)4L].string_value = gateKey;
            serialize_stream(stream);
        }
        /// <summary>
        /// Every field is overwritten from its slot after unserialize_stream, so values set on this
        /// instance before the call do not survive it.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            code = field.int32_value;
            field = m_field_list[(int)1L];
            objId = field.double_value;
            field = m_field_list[(int)2L];
            gateHost = field.string_value;
            field = m_field_list[(int)3L];
            gatePort = field.int32_value;
            field = m_field_list[(int)4L];
            gateKey = field.string_value;
        }
    }
    /// <summary>
    /// One string slot holding gateKey.
    /// </summary>
    public class LoginThird : ProtoMessage, System.IDisposable, IObjectInPool {
        public string gateKey = "";
        public LoginThird() {
            m_field_size = (ulong)1L;
            init_fields();
            reset();
        }
        /// <summary>
        /// gateKey starts as "" rather than null, both in the slot and in the field.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            gateKey = "";
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LoginThird>("LoginThird", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].string_value = gateKey;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            gateKey = field.string_value;
        }
    }
    /// <summary>
    /// Two slots: code as an int at 0 and objId as a double at 1.
    /// </summary>
    public class LoginThirdR : ProtoMessage, System.IDisposable, IObjectInPool {
        public int code;
        public double objId;
        public LoginThirdR() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        /// <summary>
        /// The two slots take different slot kinds, int32_value and double_value, and each field is
        /// read back through the same kind.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            code = 0;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<LoginThirdR>("LoginThirdR", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].int32_value = code;
            m_field_list[(int)1L].double_value = objId;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            code = field.int32_value;
            field = m_field_list[(int)1L];
            objId = field.double_value;
        }
    }
    /// <summary>
    /// Fifteen slots of four kinds. objId, exp, maxExp and fight go through double_value; hp and mp
    /// go through uint32_value; name goes through string_value; the other eight ints go through
    /// int32_value.
    /// </summary>
    public class BaseInfo : ProtoMessage, System.IDisposable, IObjectInPool {
        public int copper;
        public double exp;
        public double fight;
        public int gold;
        public uint hp;
        public int level;
        public double maxExp;
        public int money;
        public uint mp;
        public string name = "";
        public int occ;
        public double objId;
        public int psId;
        public int title;
        public int vip;
        public BaseInfo() {
            // Fifteen slots, indices 0 to 14; gold is the last one, at 14.
            m_field_size = (ulong)15L;
            init_fields();
            reset();
        }
        /// <summary>
        /// The index order (objId, occ, name, level, exp, maxExp, hp, mp, fight, vip, title, psId,
        /// money, copper, gold) is the one Serialize and Deserialize use. Adding or moving a value
        /// means changing all three methods and the slot count together.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            occ = 0;
            field = m_field_list[(int)2L];
            field.field_type = (ulong)7L;
            field.string_value = "";
            name = "";
            field = m_field_list[(int)3L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            level = 0;
            field = m_field_list[(int)4L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            exp = 0d;
            field = m_field_list[(int)5L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            maxExp = 0d;
            field = m_field_list[(int)6L];
            // hp and mp are unsigned, so they use the uint32 slot with its own type code rather
            // than the int32 slot used by the other counters.
            field.field_type = (ulong)3L;
            field.uint32_value = (uint)0L;
            hp = (uint)0L;
            field = m_field_list[(int)7L];
            field.field_type = (ulong)3L;
            field.uint32_value = (uint)0L;
            mp = (uint)0L;
            field = m_field_list[(int)8L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            fight = 0d;
            field = m_field_list[(int)9L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            vip = 0;
            field = m_field_list[(int)10L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            title = 0;
            field = m_field_list[(int)11L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            psId = 0;
            field = m_field_list[(int)12L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            money = 0;
            field = m_field_list[(int)13L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            copper = 0;
            field = m_field_list[(int)14L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            gold = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<BaseInfo>("BaseInfo", this);
        }
        /// <summary>
        /// The fifteen assignments follow the same index order as reset, ending with gold at 14.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = objId;
            m_field_list[(int)1L].int32_value = occ;
            m_field_list[(int)2L].string_value = name;
            m_field_list[(int)3L].int32_value = level;
            m_field_list[(int)4L].double_value = exp;
            m_field_list[(int)5L].double_value = maxExp;
            m_field_list[(int)6L].uint32_value = hp;
            m_field_list[(int)7L].uint32_value = mp;
            m_field_list[(int)8L].double_value = fight;
            m_field_list[(int)9L].int32_value = vip;
            m_field_list[(int)10L].int32_value = title;
            m_field_list[(int)11L].int32_value = psId;
            m_field_list[(int)12L].int32_value = money;
            m_field_list[(int)13L].int32_value = copper;
            m_field_list[(int)14L].int32_value = gold;
            serialize_stream(stream);
        }
        /// <summary>
        /// Each value is read through the same slot kind it was written with. hp and mp come from
        /// uint32_value, the doubles from double_value.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            objId = field.double_value;
            field = m_field_list[(int)1L];
            occ = field.int32_value;
            field = m_field_list[(int)2L];
            name = field.string_value;
            field = m_field_list[(int)3L];
            level = field.int32_value;
            field = m_field_list[(int)4L];
            exp = field.double_value;
            field = m_field_list[(int)5L];
            maxExp = field.double_value;
            field = m_field_list[(int)6L];
            hp = field.uint32_value;
            field = m_field_list[(int)7L];
            mp = field.uint32_value;
            field = m_field_list[(int)8L];
            fight = field.double_value;
            field = m_field_list[(int)9L];
            vip = field.int32_value;
            field = m_field_list[(int)10L];
            title = field.int32_value;
            field = m_field_list[(int)11L];
            psId = field.int32_value;
            field = m_field_list[(int)12L];
            money = field.int32_value;
            field = m_field_list[(int)13L];
            copper = field.int32_value;
            field = m_field_list[(int)14L];
            gold = field.int32_value;
        }
    }
    /// <summary>
    /// Five slots: curExp at 0, the unsigned type at 1, then addExp, ratio and sp as doubles at 2
    /// to 4.
    /// </summary>
    public class UpdateHumanExp : ProtoMessage, System.IDisposable, IObjectInPool {
        public double addExp;
        public double curExp;
        public double ratio;
        public double sp;
        public uint type;
        public UpdateHumanExp() {
            m_field_size = (ulong)5L;
            init_fields();
            reset();
        }
        /// <summary>
        /// type is the only value that is not a double here, so index 1 is the only slot set to the
        /// uint32 type code.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            curExp = 0d;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)3L;
            field.uint32_value = (uint)0L;
            type = (uint)0L;
            field = m_field_list[(int)2L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            addExp = 0d;
            field = m_field_list[(int)3L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            ratio = 0d;
            field = m_field_list[(int)4L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            sp = 0d;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<UpdateHumanExp>("UpdateHumanExp", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = curExp;
            m_field_list[(int)1L].uint32_value = type;
            m_field_list[(int)2L].double_value = addExp;
            m_field_list[(int)3L].double_value = ratio;
            m_field_list[(int)4L].double_value = sp;
            serialize_stream(stream);
        }
        /// <summary>
        /// After reset, every value that unserialize_stream does not fill reads back as 0.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            curExp = field.double_value;
            field = m_field_list[(int)1L];
            type = field.uint32_value;
            field = m_field_list[(int)2L];
            addExp = field.double_value;
            field = m_field_list[(int)3L];
            ratio = field.double_value;
            field = m_field_list[(int)4L];
            sp = field.double_value;
        }
    }
    /// <summary>
    /// Two slots: objId as a double at 0 and level as an int at 1.
    /// </summary>
    public class ObjLevel : ProtoMessage, System.IDisposable, IObjectInPool {
        public int level;
        public double objId;
        public ObjLevel() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            level = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ObjLevel>("ObjLevel", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = objId;
            m_field_list[(int)1L].int32_value = level;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            objId = field.double_value;
            field = m_field_list[(int)1L];
            level = field.int32_value;
        }
    }
    /// <summary>
    /// Two slots: worldLevel as an int at 0 and expAddPer as a float at 1 through float_value.
    /// </summary>
    public class WorldLevel : ProtoMessage, System.IDisposable, IObjectInPool {
        public float expAddPer;
        public int worldLevel;
        public WorldLevel() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        /// <summary>
        /// The float slot gets its own type code and the value 0f. The (float) casts on 0f do not
        /// change the value.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            worldLevel = 0;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)5L;
            field.float_value = (float)0f;
            expAddPer = (float)0f;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<WorldLevel>("WorldLevel", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].int32_value = worldLevel;
            m_field_list[(int)1L].float_value = expAddPer;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            worldLevel = field.int32_value;
            field = m_field_list[(int)1L];
            expAddPer = field.float_value;
        }
    }
    /// <summary>
    /// One slot holding a list of ints. Like ActivityLuckyPrice.prizeList, the list object is
    /// replaced by the decoded one on each Deserialize.
    /// </summary>
    public class Remind : ProtoMessage, System.IDisposable, IObjectInPool {
        public System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
        public Remind() {
            m_field_size = (ulong)1L;
            init_fields();
            reset();
        }
        /// <summary>
        /// The list is cleared first. An empty slot is then pointed at it, or a slot that already
        /// holds a list has that list cleared.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)101L;
            list.Clear();
            if (field.object_value == null) {
                field.object_value = list;
            } else {
                (field.object_value as System.Collections.IList).Clear();
            }
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<Remind>("Remind", this);
        }
        /// <summary>
        /// The slot holds the same List&lt;int&gt; as the field, so the list is encoded without
        /// copying it.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].object_value = list;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            // list becomes the decoded List<int> itself, and the slot is set to null so the next
            // reset attaches this same list to slot 0.
            list = field.object_value as System.Collections.Generic.List<int>;
            field.object_value = null;
        }
    }
    /// <summary>
    /// Two slots: objId as a double at 0 and state as an int at 1.
    /// </summary>
    public class ObjState : ProtoMessage, System.IDisposable, IObjectInPool {
        public int state;
        public double objId;
        public ObjState() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            state = 0;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ObjState>("ObjState", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = objId;
            m_field_list[(int)1L].int32_value = state;
            serialize_stream(stream);
        }
        /// <summary>
        /// Both values are copied back from the indices reset and Serialize use: 0 for objId and 1
        /// for state.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            objId = field.double_value;
            field = m_field_list[(int)1L];
            state = field.int32_value;
        }
    }
    /// <summary>
    /// Two slots: objId as a double at 0 and attackSpeed as a float at 1.
    /// </summary>
    public class ObjAttackSpeed : ProtoMessage, System.IDisposable, IObjectInPool {
        public double objId;
        public float attackSpeed;
        public ObjAttackSpeed() {
            m_field_size = (ulong)2L;
            init_fields();
            reset();
        }
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)5L;
            field.float_value = (float)0f;
            attackSpeed = (float)0f;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ObjAttackSpeed>("ObjAttackSpeed", this);
        }
        /// <summary>
        /// attackSpeed goes through float_value, not double_value, matching the type code reset
        /// gave slot 1.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = objId;
            m_field_list[(int)1L].float_value = attackSpeed;
            serialize_stream(stream);
        }
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            objId = field.double_value;
            field = m_field_list[(int)1L];
            attackSpeed = field.float_value;
        }
    }
    /// <summary>
    /// Three slots: objId as a double at 0, type as an int at 1 and value as a float at 2. Each
    /// uses a different slot kind.
    /// </summary>
    public class ObjAttr : ProtoMessage, System.IDisposable, IObjectInPool {
        public int type;
        public double objId;
        public float value;
        public ObjAttr() {
            m_field_size = (ulong)3L;
            init_fields();
            reset();
        }
        /// <summary>
        /// Each slot gets the type code of its own kind, so the three defaults are 0d, 0 and 0f.
        /// </summary>
        public void reset() {
            ProtoField field;
            field = m_field_list[(int)0L];
            field.field_type = (ulong)6L;
            field.double_value = 0d;
            objId = 0d;
            field = m_field_list[(int)1L];
            field.field_type = (ulong)1L;
            field.int32_value = 0;
            type = 0;
            field = m_field_list[(int)2L];
            field.field_type = (ulong)5L;
            field.float_value = (float)0f;
            value = (float)0f;
        }
        public void Dispose() {
            ProtoFactory.Instance().recycle_instance<ObjAttr>("ObjAttr", this);
        }
        public override void Serialize(ProtoWriterStream stream) {
            m_field_list[(int)0L].double_value = objId;
            m_field_list[(int)1L].int32_value = type;
            m_field_list[(int)2L].float_value = value;
            serialize_stream(stream);
        }
        /// <summary>
        /// Values are read back through double_value, int32_value and float_value in index order,
        /// matching Serialize.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream) {
            reset();
            unserialize_stream(stream);
            ProtoField field;
            field = m_field_list[(int)0L];
            objId = field.double_value;
            field = m_field_list[(int)1L];
            type = field.int32_value;
            field = m_field_list[(int)2L];
            value = field.float_value;
        }
    }
}

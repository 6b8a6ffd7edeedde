/*
 * Defines pooled message classes that move values between their public fields and an indexed list
 * of ProtoField slots inherited from ProtoMessage. Each constructor sets m_field_size, calls
 * init_fields and then reset, so every slot has a type code and a default before first use.
 * Serialize copies the public fields into the slots and then calls serialize_stream. Deserialize
 * resets, calls unserialize_stream and copies the slots back, taking over nested messages and list
 * items from the slots. Dispose returns the instance to ProtoFactory's pool under its type name,
 * and reset disposes list elements the same way before clearing.
 */
namespace msg
{
    /// <summary>
    /// Two int32 slots: slot 0 carries index and slot 1 carries state, each with type code 1.
    /// </summary>
    public class ActivityExtraRewardState : ProtoMessage, System.IDisposable, IObjectInPool
    {
        public int index;
        public int state;

        /// <summary>
        /// The count of 2 must match the slot indices that reset, Serialize and Deserialize
        /// address. Adding a field means raising this count and extending all three methods at the
        /// same slot index.
        /// </summary>
        public ActivityExtraRewardState()
        {
            m_field_size = 2;
            init_fields();
            reset();
        }

        /// <summary>
        /// Writes the type code and a zero into each slot and zeroes the matching public field, so
        /// slot and field agree. Deserialize calls this first, so any slot that unserialize_stream
        /// leaves untouched reads back as 0.
        /// </summary>
        public void reset()
        {
            ProtoField _ProtoField = null;
            _ProtoField = m_field_list[0];
            _ProtoField.field_type = 1;
            _ProtoField.int32_value = 0;
            index = 0;

            _ProtoField = m_field_list[1];
            _ProtoField.field_type = 1;
            _ProtoField.int32_value = 0;
            state = 0;
        }

        /// <summary>
        /// Only hands this instance to the factory's recycle_instance under the same type name that
        /// create_instance calls use elsewhere in this document. It does not call reset itself.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<ActivityExtraRewardState>("ActivityExtraRewardState", this);
        }

        /// <summary>
        /// The slots are filled from the public fields right before encoding, so the fields are
        /// what gets sent. A value written straight into a slot is overwritten here.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = index;
            m_field_list[1].int32_value = state;
            serialize_stream(stream);
        }

        /// <summary>
        /// reset must run before unserialize_stream so values from an earlier message cannot leak
        /// into this one. The decoded slot values are then copied into the public fields in slot
        /// order.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);

            ProtoField _ProtoField = null;
            _ProtoField = m_field_list[0];
            index = _ProtoField.int32_value;
            _ProtoField = m_field_list[1];
            state = _ProtoField.int32_value;
        }
    }


    /// <summary>
    /// One slot of type code 108 whose field_type_name, "TopPrizeValue", names the element message.
    /// The public list topPrizeValue is what callers read and fill.
    /// </summary>
    public class TopPrizeList : ProtoMessage, System.IDisposable, IObjectInPool
    {
        public System.Collections.Generic.List<TopPrizeValue> topPrizeValue = new System.Collections.Generic.List<TopPrizeValue>();

        public TopPrizeList()
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        /// <summary>
        /// Sets the slot's type code and element name on every call, because the slot and its list
        /// binding are rebuilt here after Deserialize has nulled them.
        /// </summary>
        public void reset()
        {
            ProtoField _ProtoField = null;
            _ProtoField = m_field_list[0];
            _ProtoField.field_type = 108;
            _ProtoField.field_type_name = "TopPrizeValue";

            // Each old element is disposed back to the pool before the list is cleared, so this
            // list owns its elements and reset releases them exactly once.
            if (topPrizeValue != null && topPrizeValue.Count > 0)
            {
                for (int i = 0; i < topPrizeValue.Count; i++)
                {
                    topPrizeValue[i].Dispose();
                }
                topPrizeValue.Clear();
            }

            // On the first reset, and after Deserialize has nulled the slot, the slot is bound to
            // the public list. If the slot already holds a list, that list is cleared instead of
            // being replaced.
            if (_ProtoField.object_value == null)
            {
                _ProtoField.object_value = topPrizeValue;
            }
            else
            {
                (_ProtoField.object_value as System.Collections.IList).Clear();
            }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance<TopPrizeList>("TopPrizeList", this);
        }

        /// <summary>
        /// The slot is bound again to the current public list, because Deserialize leaves it null
        /// and a caller may have swapped the list.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = topPrizeValue;
            serialize_stream(stream);
        }

        /// <summary>
        /// After decoding, the items are moved from the slot's list into topPrizeValue, so the
        /// public list holds only what this message decoded.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);

            ProtoField _ProtoField = null;
            System.Collections.IList _IList = null;
            _ProtoField = m_field_list[0];

            // The slot is nulled right after its list is taken, so the public list is left as the
            // only holder of the decoded items and the next reset disposes them.
            _IList = _ProtoField.object_value as System.Collections.IList;
            _ProtoField.object_value = null; 
            if (_IList != null)
            {
                for (int i = 0; i < _IList.Count; ++i)
                {
                    // The "as" cast turns any element that is not a TopPrizeValue into a null
                    // entry, so the count of decoded items is kept either way.
                    topPrizeValue.Add(_IList[i] as TopPrizeValue);
                }
                // The slot's list is emptied after the copy, so it no longer refers to the items
                // now owned by topPrizeValue.
                _IList.Clear();
            }
        }
    }

    /// <summary>
    /// Eight slots in fixed order: 0 baseInfo (nested, type code 8), 1 eggGold, 2 eggCount, 3
    /// rEggGold (int32), 4 prizeList and 5 topPrize (nested PrizeItem), 6 extraReward and 7
    /// topPrizeValue (message lists, type code 108).
    /// </summary>
    public class ActivityEgg : ProtoMessage, System.IDisposable, IObjectInPool
	{
		/// <summary>
		/// Nested messages are taken from the factory when the object is built, so reset finds them
		/// non-null and only resets them rather than creating new ones.
		/// </summary>
		public ActivityBase baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase);
		public int eggGold;
		public int eggCount;
		public int rEggGold;
		public PrizeItem prizeList = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
		public PrizeItem topPrize = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
		public System.Collections.Generic.List<ActivityExtraReward> extraReward = new System.Collections.Generic.List<ActivityExtraReward>();
		public System.Collections.Generic.List<TopPrizeValue> topPrizeValue = new System.Collections.Generic.List<TopPrizeValue>();

        /// <summary>
        /// m_field_size of 8 covers slots 0 to 7. reset, Serialize and Deserialize each address all
        /// eight by index.
        /// </summary>
        public ActivityEgg()
        {
			m_field_size = 8;
			init_fields();
			reset();
		}

		/// <summary>
		/// For nested fields, reset reuses the existing child if there is one and otherwise creates
		/// one from the factory. The slot's object_value is then pointed at that same child, so
		/// slot and field share one instance.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 8;
			_ProtoField.field_type_name = "ActivityBase";
			// baseInfo can be null after Deserialize if the decoded slot held no ActivityBase.
			// This branch then creates a fresh one, so the field is non-null after every reset.
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			}
			// The slot refers to the same object as baseInfo, not a copy. This is the object
			// unserialize_stream finds in slot 0.
			_ProtoField.object_value = baseInfo;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			eggGold = 0;

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			eggCount = 0;

			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			rEggGold = 0;

			// Slots 4 and 5 both carry PrizeItem but are separate slots, so prizeList and topPrize
			// are decoded and owned independently.
			_ProtoField = m_field_list[4];
			_ProtoField.field_type = 8;
			_ProtoField.field_type_name = "PrizeItem";
			if(prizeList != null)
			{
				prizeList.reset();
			}
			else
			{
				prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			}
			_ProtoField.object_value = prizeList;

			_ProtoField = m_field_list[5];
			_ProtoField.field_type = 8;
			_ProtoField.field_type_name = "PrizeItem";
			if(topPrize != null)
			{
				topPrize.reset();
			}
			else
			{
				topPrize = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			}
			_ProtoField.object_value = topPrize;

			_ProtoField = m_field_list[6];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "ActivityExtraReward";
			// Each ActivityExtraReward is disposed back to the pool before the list is cleared, so
			// elements from the previous message are released here.
			if(extraReward != null && extraReward.Count > 0)
			{
				for(int i = 0; i < extraReward.Count; i++)
				{
					extraReward[i].Dispose();
				}
				extraReward.Clear();
			}
			// The slot is bound to extraReward only when it is empty, which happens on first
			// construction and after Deserialize has nulled it. Otherwise the list already in the
			// slot is cleared.
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = extraReward;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}

			_ProtoField = m_field_list[7];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "TopPrizeValue";

			// topPrizeValue is handled like extraReward: elements are disposed, the list is
			// cleared, and it is bound to slot 7 if the slot is empty.
			if (topPrizeValue != null && topPrizeValue.Count > 0)
			{
				for (int i = 0; i < topPrizeValue.Count; i++)
				{
					topPrizeValue[i].Dispose();
				}
				topPrizeValue.Clear();
			}

			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = topPrizeValue;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityEgg>("ActivityEgg", this);
		}

		/// <summary>
		/// Every slot is refreshed from its field, including the nested children and lists that
		/// Deserialize detached from the slots.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = baseInfo;
			m_field_list[1].int32_value = eggGold;
			m_field_list[2].int32_value = eggCount;
			m_field_list[3].int32_value = rEggGold;
			m_field_list[4].object_value = prizeList;
			m_field_list[5].object_value = topPrize;
			m_field_list[6].object_value = extraReward;
			m_field_list[7].object_value = topPrizeValue;
			serialize_stream(stream);
		}

		/// <summary>
		/// The order is reset, decode, then copy out. Nested children and list items are detached
		/// from their slots, so the slots keep no references after this returns.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			System.Collections.IList _IList = null; 
			_ProtoField = m_field_list[0];
			// The current baseInfo is disposed before the decoded one takes its place, so the old
			// child goes back to the pool rather than being dropped.
			if(baseInfo != null)
			{
				baseInfo.Dispose();
			}
			baseInfo = _ProtoField.object_value as ActivityBase; 
			// Nulling the slot leaves baseInfo as the only holder of the decoded child. The next
			// reset then resets that same object and binds it to slot 0 again.
			_ProtoField.object_value = null; 
			_ProtoField = m_field_list[1];
			eggGold = _ProtoField.int32_value;
			_ProtoField = m_field_list[2];
			eggCount = _ProtoField.int32_value;
			_ProtoField = m_field_list[3];
			rEggGold = _ProtoField.int32_value;
			_ProtoField = m_field_list[4];
			// prizeList and topPrize follow the same pattern as baseInfo: dispose the old child,
			// adopt the slot's object, null the slot.
			if(prizeList != null)
			{
				prizeList.Dispose();
			}
			prizeList = _ProtoField.object_value as PrizeItem; 
			_ProtoField.object_value = null; 
			_ProtoField = m_field_list[5];
			if(topPrize != null)
			{
				topPrize.Dispose();
			}
			topPrize = _ProtoField.object_value as PrizeItem; 
			_ProtoField.object_value = null; 
			_ProtoField = m_field_list[6];

			// List slots are moved item by item into the public lists, then the slot list is
			// cleared and the slot nulled, so each item has one owner.
			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					extraReward.Add(_IList[i] as ActivityExtraReward);
				}
				_IList.Clear();
			}

			// Slot 7 is handled in the same way as slot 6, filling topPrizeValue.
			_ProtoField = m_field_list[7];
			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null;
			if (_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					topPrizeValue.Add(_IList[i] as TopPrizeValue);
				}
				_IList.Clear();
			}
		}
	}

	/// <summary>
	/// Four slots: index and state as int32 (type code 1), then freeEgg and rare as bools carried
	/// in int32_value with type code 10.
	/// </summary>
	public class EggState : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int index;
		public int state;
		public bool freeEgg;
		public bool rare;

		public EggState()
		{
			m_field_size = 4;
			init_fields();
			reset();
		}

		/// <summary>
		/// The bool slots hold 0 in int32_value and their fields false, so an undecoded flag reads
		/// as false.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			index = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			state = 0;

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 10;
			_ProtoField.int32_value = 0;
			freeEgg = false;

			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 10;
			_ProtoField.int32_value = 0;
			rare = false;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EggState>("EggState", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].int32_value = state;
			// Bools go out as 0 or 1. For example, freeEgg true writes 1 into slot 2, and rare
			// false writes 0 into slot 3.
			m_field_list[2].int32_value = (freeEgg ? 1 : 0);
			m_field_list[3].int32_value = (rare ? 1 : 0);
			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			_ProtoField = m_field_list[0];
			index = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];
			state = _ProtoField.int32_value;
			_ProtoField = m_field_list[2];
			// Any nonzero value counts as true. A decoded 1 or 2 both give freeEgg true; only 0
			// gives false.
			freeEgg = _ProtoField.int32_value != 0;
			_ProtoField = m_field_list[3];
			rare = _ProtoField.int32_value != 0;
		}
	}

	/// <summary>
	/// Six slots: code, rFlushCount and eggCount as int32, rTime as a double in double_value (type
	/// code 6), then RewardStateList and eggList as message lists.
	/// </summary>
	public class ActivityEggValue : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public int rFlushCount;
		public int eggCount;
		public double rTime;
		public System.Collections.Generic.List<ActivityExtraRewardState> RewardStateList = new System.Collections.Generic.List<ActivityExtraRewardState>();
		public System.Collections.Generic.List<EggState> eggList = new System.Collections.Generic.List<EggState>();

        public ActivityEggValue()
        {
			m_field_size = 6;
			init_fields();
			reset();
		}

		/// <summary>
		/// Slot 3 zeroes double_value rather than int32_value, because rTime is written and read
		/// through double_value.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			code = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			rFlushCount = 0;

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			eggCount = 0;

			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 6;
			_ProtoField.double_value = 0;
			rTime = 0;

			_ProtoField = m_field_list[4];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "ActivityExtraRewardState";
			// Each ActivityExtraRewardState element is disposed to the pool before the list is
			// cleared. It is bound to slot 4 only when that slot is empty.
			if(RewardStateList != null && RewardStateList.Count > 0)
			{
				for(int i = 0; i < RewardStateList.Count; i++)
				{
					RewardStateList[i].Dispose();
				}
				RewardStateList.Clear();
			}
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = RewardStateList;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}

			_ProtoField = m_field_list[5];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "EggState";
			// eggList gets the same treatment for slot 5 with element name "EggState".
			if(eggList != null && eggList.Count > 0)
			{
				for(int i = 0; i < eggList.Count; i++)
				{
					eggList[i].Dispose();
				}
				eggList.Clear();
			}
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = eggList;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityEggValue>("ActivityEggValue", this);
		}

		/// <summary>
		/// rTime goes into double_value, while the first three fields go into int32_value. Mixing
		/// them would write 0 for the field.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].int32_value = rFlushCount;
			m_field_list[2].int32_value = eggCount;
			m_field_list[3].double_value = rTime;
			m_field_list[4].object_value = RewardStateList;
			m_field_list[5].object_value = eggList;
			serialize_stream(stream);
		}

		/// <summary>
		/// Scalars are copied first, then both lists are moved out of their slots, which are nulled
		/// so the public lists alone own the decoded items.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			System.Collections.IList _IList = null; 
			_ProtoField = m_field_list[0];
			code = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];
			rFlushCount = _ProtoField.int32_value;
			_ProtoField = m_field_list[2];
			eggCount = _ProtoField.int32_value;
			_ProtoField = m_field_list[3];
			rTime = _ProtoField.double_value;
			_ProtoField = m_field_list[4];

			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					RewardStateList.Add(_IList[i] as ActivityExtraRewardState);
				}
				_IList.Clear();
			}

			_ProtoField = m_field_list[5];

			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					eggList.Add(_IList[i] as EggState);
				}
				_IList.Clear();
			}
		}
	}

	/// <summary>
	/// Five slots: code (int32), itemId (double in double_value), count (int32), topPrize (bool in
	/// int32_value with type code 10) and index (int32).
	/// </summary>
	public class EggValue : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public double itemId;
		public int count;
		public bool topPrize;
		public int index;

        public EggValue()
        {
			m_field_size = 5;
			init_fields();
			reset();
		}

		/// <summary>
		/// itemId is a double, so its slot is typed 6 and zeroed through double_value. The other
		/// four slots are zeroed through int32_value.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			code = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 6;
			_ProtoField.double_value = 0;
			itemId = 0;

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			count = 0;

			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 10;
			_ProtoField.int32_value = 0;
			topPrize = false;

			_ProtoField = m_field_list[4];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			index = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EggValue>("EggValue", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].double_value = itemId;
			m_field_list[2].int32_value = count;
			// topPrize is encoded as 1 for true and 0 for false in slot 3.
			m_field_list[3].int32_value = (topPrize ? 1 : 0);
			m_field_list[4].int32_value = index;
			serialize_stream(stream);
		}

		/// <summary>
		/// After reset and decode, slot 3 is read back as true for any nonzero value, and itemId is
		/// taken from double_value.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			_ProtoField = m_field_list[0];
			code = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];
			itemId = _ProtoField.double_value;
			_ProtoField = m_field_list[2];
			count = _ProtoField.int32_value;
			_ProtoField = m_field_list[3];
			topPrize = _ProtoField.int32_value != 0;
			_ProtoField = m_field_list[4];
			index = _ProtoField.int32_value;
		}
	}

	/// <summary>
	/// Two slots: an int32 code and a list of EggValue messages (type code 108).
	/// </summary>
	public class EggValueList : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public System.Collections.Generic.List<EggValue> list = new System.Collections.Generic.List<EggValue>();

        public EggValueList()
        {
			m_field_size = 2;
			init_fields();
			reset();
		}

		/// <summary>
		/// Old EggValue elements are disposed to the pool and cleared, and slot 1 is bound to list
		/// when it is empty.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			code = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "EggValue";
			if(list != null && list.Count > 0)
			{
				for(int i = 0; i < list.Count; i++)
				{
					list[i].Dispose();
				}
				list.Clear();
			}
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = list;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<EggValueList>("EggValueList", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].object_value = list;
			serialize_stream(stream);
		}

		/// <summary>
		/// code is copied from slot 0, then the EggValue items are moved out of slot 1 into list
		/// and the slot is nulled.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			System.Collections.IList _IList = null; 
			_ProtoField = m_field_list[0];
			code = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];

			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					list.Add(_IList[i] as EggValue);
				}
				_IList.Clear();
			}
		}
	}

	/// <summary>
	/// Five slots: baseInfo (nested ActivityBase), bubble (string, type code 7), curDay (int32),
	/// list (ActivityKFCBItem messages) and isFirstLogin (int32).
	/// </summary>
	public class ActivityKFCB : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase);
		public string bubble = "";
		public int curDay;
		public System.Collections.Generic.List<ActivityKFCBItem> list = new System.Collections.Generic.List<ActivityKFCBItem>();
		public int isFirstLogin;

        public ActivityKFCB()
        {
			m_field_size = 5;
			init_fields();
			reset();
		}

		/// <summary>
		/// bubble is reset to the empty string in both string_value and the field, so an undecoded
		/// string reads as "" and not null.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 8;
			_ProtoField.field_type_name = "ActivityBase";
			// As in the other classes, an existing baseInfo is reset in place and a missing one is
			// created from the factory before being bound to slot 0.
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			}
			_ProtoField.object_value = baseInfo;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 7;
			_ProtoField.string_value = "";
			bubble = "";

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			curDay = 0;

			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "ActivityKFCBItem";
			// Each ActivityKFCBItem is disposed before clearing. Because each item holds its own
			// nested allServerCount, its own reset handles that child when the item is reused.
			if(list != null && list.Count > 0)
			{
				for(int i = 0; i < list.Count; i++)
				{
					list[i].Dispose();
				}
				list.Clear();
			}
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = list;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}

			// isFirstLogin is a plain int32 even though it sits after the list slot; slot order,
			// not field kind, fixes its index 4.
			_ProtoField = m_field_list[4];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			isFirstLogin = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityKFCB>("ActivityKFCB", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = baseInfo;
			m_field_list[1].string_value = bubble;
			m_field_list[2].int32_value = curDay;
			m_field_list[3].object_value = list;
			m_field_list[4].int32_value = isFirstLogin;
			serialize_stream(stream);
		}

		/// <summary>
		/// The list slot comes between scalar slots, so the copy-out reads slot 4 only after slot
		/// 3's items have been moved and the slot nulled.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			System.Collections.IList _IList = null; 
			_ProtoField = m_field_list[0];
			// The old baseInfo is disposed before the decoded one is adopted and slot 0 is nulled.
			if(baseInfo != null)
			{
				baseInfo.Dispose();
			}
			baseInfo = _ProtoField.object_value as ActivityBase; 
			_ProtoField.object_value = null; 
			_ProtoField = m_field_list[1];
			bubble = _ProtoField.string_value;
			_ProtoField = m_field_list[2];
			curDay = _ProtoField.int32_value;
			_ProtoField = m_field_list[3];

			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					list.Add(_IList[i] as ActivityKFCBItem);
				}
				_IList.Clear();
			}

			_ProtoField = m_field_list[4];
			isFirstLogin = _ProtoField.int32_value;
		}
	}

	/// <summary>
	/// Eight slots: index, name, caption, gold, itemId (double), endTm (double), personBuyMaxCount
	/// and a nested allServerCount in slot 7.
	/// </summary>
	public class ActivityKFCBItem : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int index;
		public string name = "";
		public string caption = "";
		public int gold;
		public double itemId;
		public double endTm;
		public int personBuyMaxCount;
		public ActivityKFCBAllServerCount allServerCount = (ProtoFactory.Instance().create_instance("ActivityKFCBAllServerCount") as ActivityKFCBAllServerCount);

        public ActivityKFCBItem()
        {
			m_field_size = 8;
			init_fields();
			reset();
		}

		/// <summary>
		/// name and caption are reset to "", the doubles through double_value, and allServerCount
		/// is reset in place or created from the factory.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			index = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 7;
			_ProtoField.string_value = "";
			name = "";

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 7;
			_ProtoField.string_value = "";
			caption = "";

			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			gold = 0;

			_ProtoField = m_field_list[4];
			_ProtoField.field_type = 6;
			_ProtoField.double_value = 0;
			itemId = 0;

			_ProtoField = m_field_list[5];
			_ProtoField.field_type = 6;
			_ProtoField.double_value = 0;
			endTm = 0;

			_ProtoField = m_field_list[6];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			personBuyMaxCount = 0;

			// The nested child is bound to slot 7 as the same object as the field, so
			// unserialize_stream finds it there.
			_ProtoField = m_field_list[7];
			_ProtoField.field_type = 8;
			_ProtoField.field_type_name = "ActivityKFCBAllServerCount";
			if(allServerCount != null)
			{
				allServerCount.reset();
			}
			else
			{
				allServerCount = ProtoFactory.Instance().create_instance("ActivityKFCBAllServerCount") as ActivityKFCBAllServerCount;
			}
			_ProtoField.object_value = allServerCount;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityKFCBItem>("ActivityKFCBItem", this);
		}

		/// <summary>
		/// itemId and endTm go through double_value while index, gold and personBuyMaxCount go
		/// through int32_value, matching the type codes reset assigns.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].string_value = name;
			m_field_list[2].string_value = caption;
			m_field_list[3].int32_value = gold;
			m_field_list[4].double_value = itemId;
			m_field_list[5].double_value = endTm;
			m_field_list[6].int32_value = personBuyMaxCount;
			m_field_list[7].object_value = allServerCount;
			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			_ProtoField = m_field_list[0];
			index = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];
			name = _ProtoField.string_value;
			_ProtoField = m_field_list[2];
			caption = _ProtoField.string_value;
			_ProtoField = m_field_list[3];
			gold = _ProtoField.int32_value;
			_ProtoField = m_field_list[4];
			itemId = _ProtoField.double_value;
			_ProtoField = m_field_list[5];
			endTm = _ProtoField.double_value;
			_ProtoField = m_field_list[6];
			personBuyMaxCount = _ProtoField.int32_value;
			_ProtoField = m_field_list[7];
			// The current allServerCount is disposed before the decoded one is adopted. If slot 7
			// holds no ActivityKFCBAllServerCount, the field becomes null until the next reset
			// creates one.
			if(allServerCount != null)
			{
				allServerCount.Dispose();
			}
			allServerCount = _ProtoField.object_value as ActivityKFCBAllServerCount; 
			_ProtoField.object_value = null; 
		}
	}

	/// <summary>
	/// Four slots: day, count and price as int32, and discount as a float in float_value with type
	/// code 5.
	/// </summary>
	public class ActivityKFCBRecord : ProtoMessage, System.IDisposable, IObjectInPool
    {
		public int day;
		public int count;
		public int price;
		public float discount;

        public ActivityKFCBRecord()
        {
			m_field_size = 4;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			day = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			count = 0;

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			price = 0;

			// discount is the only float in this document, so its slot is zeroed and read through
			// float_value.
			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 5;
			_ProtoField.float_value = 0;
			discount = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityKFCBRecord>("ActivityKFCBRecord", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = day;
			m_field_list[1].int32_value = count;
			m_field_list[2].int32_value = price;
			// discount is written through float_value. Writing it to int32_value would send the
			// default instead.
			m_field_list[3].float_value = discount;
			serialize_stream(stream);
		}

		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			_ProtoField = m_field_list[0];
			day = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];
			count = _ProtoField.int32_value;
			_ProtoField = m_field_list[2];
			price = _ProtoField.int32_value;
			_ProtoField = m_field_list[3];
			discount = _ProtoField.float_value;
		}
	}

	/// <summary>
	/// Two slots: an int32 code and a list of ActivityKFCBRecord messages.
	/// </summary>
	public class ActivityKFCBValue : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int code;
		public System.Collections.Generic.List<ActivityKFCBRecord> record = new System.Collections.Generic.List<ActivityKFCBRecord>();

        public ActivityKFCBValue()
        {
			m_field_size = 2;
			init_fields();
			reset();
		}

		/// <summary>
		/// Old records are disposed to the pool and cleared, and slot 1 is bound to record when it
		/// is empty.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			code = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "ActivityKFCBRecord";
			if(record != null && record.Count > 0)
			{
				for(int i = 0; i < record.Count; i++)
				{
					record[i].Dispose();
				}
				record.Clear();
			}
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = record;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityKFCBValue>("ActivityKFCBValue", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = code;
			m_field_list[1].object_value = record;
			serialize_stream(stream);
		}

		/// <summary>
		/// code is read from slot 0, then records are moved out of slot 1 into record and the slot
		/// is nulled.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			System.Collections.IList _IList = null; 
			_ProtoField = m_field_list[0];
			code = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];

			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					record.Add(_IList[i] as ActivityKFCBRecord);
				}
				_IList.Clear();
			}
		}
	}

	/// <summary>
	/// Two int32 slots: curCount in slot 0 and maxCount in slot 1. It is used as the nested child
	/// in slot 7 of ActivityKFCBItem.
	/// </summary>
	public class ActivityKFCBAllServerCount : ProtoMessage, System.IDisposable, IObjectInPool
    {
		public int curCount;
		public int maxCount;

        public ActivityKFCBAllServerCount()
        {
			m_field_size = 2;
			init_fields();
			reset();
		}

		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			curCount = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			maxCount = 0;
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityKFCBAllServerCount>("ActivityKFCBAllServerCount", this);
		}

		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = curCount;
			m_field_list[1].int32_value = maxCount;
			serialize_stream(stream);
		}

		/// <summary>
		/// Both counts are zeroed by reset and then copied from the decoded slots, so a missing
		/// slot reads as 0.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			_ProtoField = m_field_list[0];
			curCount = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];
			maxCount = _ProtoField.int32_value;
		}
	}

    /// <summary>
    /// Six slots: baseInfo (nested), gold and totalCount (int32), prizeList (nested PrizeItem),
    /// topPrize (list of ActivityFanpaiTopPrize, type code 108) and text (list of strings, type
    /// code 107).
    /// </summary>
    public class ActivityFanpai : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public ActivityBase baseInfo = (ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase);
		public int gold;
		public int totalCount;
		public PrizeItem prizeList = (ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem);
		public System.Collections.Generic.List<ActivityFanpaiTopPrize> topPrize = new System.Collections.Generic.List<ActivityFanpaiTopPrize>();
		public System.Collections.Generic.List<string> text = new System.Collections.Generic.List<string>();

        public ActivityFanpai()
        {
			m_field_size = 6;
			init_fields();
			reset();
		}

		/// <summary>
		/// Nested children are reset or created and bound to their slots. topPrize elements are
		/// disposed and cleared, and text is only cleared, since strings are not pooled.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 8;
			_ProtoField.field_type_name = "ActivityBase";
			if(baseInfo != null)
			{
				baseInfo.reset();
			}
			else
			{
				baseInfo = ProtoFactory.Instance().create_instance("ActivityBase") as ActivityBase;
			}
			_ProtoField.object_value = baseInfo;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			gold = 0;

			_ProtoField = m_field_list[2];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			totalCount = 0;

			_ProtoField = m_field_list[3];
			_ProtoField.field_type = 8;
			_ProtoField.field_type_name = "PrizeItem";
			if(prizeList != null)
			{
				prizeList.reset();
			}
			else
			{
				prizeList = ProtoFactory.Instance().create_instance("PrizeItem") as PrizeItem;
			}
			_ProtoField.object_value = prizeList;

			_ProtoField = m_field_list[4];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "ActivityFanpaiTopPrize";
			// Each ActivityFanpaiTopPrize is disposed to the pool before the list is cleared. Its
			// own luckyPrize list is released by its reset when it is reused.
			if(topPrize != null && topPrize.Count > 0)
			{
				for(int i = 0; i < topPrize.Count; i++)
				{
					topPrize[i].Dispose();
				}
				topPrize.Clear();
			}
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = topPrize;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}

			// Slot 5 has no field_type_name, unlike the message lists, because its elements are
			// plain strings.
			_ProtoField = m_field_list[5];
			_ProtoField.field_type = 107;
			text.Clear();
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = text;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityFanpai>("ActivityFanpai", this);
		}

		/// <summary>
		/// text is bound to slot 5 like the message lists, so the strings are encoded from the
		/// current public list.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].object_value = baseInfo;
			m_field_list[1].int32_value = gold;
			m_field_list[2].int32_value = totalCount;
			m_field_list[3].object_value = prizeList;
			m_field_list[4].object_value = topPrize;
			m_field_list[5].object_value = text;
			serialize_stream(stream);
		}

		/// <summary>
		/// baseInfo and prizeList are swapped for their decoded children after the old ones are
		/// disposed, and topPrize items are moved out of slot 4.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			System.Collections.IList _IList = null; 
			_ProtoField = m_field_list[0];
			if(baseInfo != null)
			{
				baseInfo.Dispose();
			}
			baseInfo = _ProtoField.object_value as ActivityBase; 
			_ProtoField.object_value = null; 
			_ProtoField = m_field_list[1];
			gold = _ProtoField.int32_value;
			_ProtoField = m_field_list[2];
			totalCount = _ProtoField.int32_value;
			_ProtoField = m_field_list[3];
			if(prizeList != null)
			{
				prizeList.Dispose();
			}
			prizeList = _ProtoField.object_value as PrizeItem; 
			_ProtoField.object_value = null; 
			_ProtoField = m_field_list[4];

			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					topPrize.Add(_IList[i] as ActivityFanpaiTopPrize);
				}
				_IList.Clear();
			}

			_ProtoField = m_field_list[5];
			// Unlike the message lists, text is not copied item by item: the field takes the
			// slot's list object directly and the slot is nulled. The "as" cast yields null if the
			// slot does not hold a List<string>.
			text = _ProtoField.object_value as System.Collections.Generic.List<string>; 
			_ProtoField.object_value = null; 
		}
	}

	/// <summary>
	/// Two slots: an int32 index and a list of ActivityFanpaiLuckyPrize messages. It is the element
	/// type of ActivityFanpai.topPrize, so it is nested one level inside that list.
	/// </summary>
	public class ActivityFanpaiTopPrize : ProtoMessage, System.IDisposable, IObjectInPool
	{
		public int index;
		public System.Collections.Generic.List<ActivityFanpaiLuckyPrize> luckyPrize = new System.Collections.Generic.List<ActivityFanpaiLuckyPrize>();

        public ActivityFanpaiTopPrize()
        {
			m_field_size = 2;
			init_fields();
			reset();
		}

		/// <summary>
		/// Old ActivityFanpaiLuckyPrize elements are disposed to the pool and cleared, and slot 1
		/// is bound to luckyPrize when it is empty.
		/// </summary>
		public void reset()
		{
			ProtoField _ProtoField = null;
			_ProtoField = m_field_list[0];
			_ProtoField.field_type = 1;
			_ProtoField.int32_value = 0;
			index = 0;

			_ProtoField = m_field_list[1];
			_ProtoField.field_type = 108;
			_ProtoField.field_type_name = "ActivityFanpaiLuckyPrize";
			if(luckyPrize != null && luckyPrize.Count > 0)
			{
				for(int i = 0; i < luckyPrize.Count; i++)
				{
					luckyPrize[i].Dispose();
				}
				luckyPrize.Clear();
			}
			if (_ProtoField.object_value == null)
			{
				_ProtoField.object_value = luckyPrize;
			}
			else
			{
				(_ProtoField.object_value as System.Collections.IList).Clear();
			}
		}

		public void Dispose()
		{
			ProtoFactory.Instance().recycle_instance<ActivityFanpaiTopPrize>("ActivityFanpaiTopPrize", this);
		}

		/// <summary>
		/// The slot is bound again to luckyPrize before encoding, because Deserialize leaves it
		/// null.
		/// </summary>
		public override void Serialize(ProtoWriterStream stream)
		{
			m_field_list[0].int32_value = index;
			m_field_list[1].object_value = luckyPrize;
			serialize_stream(stream);
		}

		/// <summary>
		/// index is copied from slot 0, then the lucky prizes are moved out of slot 1, the slot
		/// list is cleared and the slot nulled, so luckyPrize alone owns them.
		/// </summary>
		public override void Deserialize(ProtoReaderStream stream)
		{
			reset();
			unserialize_stream(stream);

			ProtoField _ProtoField = null; 
			System.Collections.IList _IList = null; 
			_ProtoField = m_field_list[0];
			index = _ProtoField.int32_value;
			_ProtoField = m_field_list[1];

			_IList = _ProtoField.object_value as System.Collections.IList;
			_ProtoField.object_value = null; 
			if(_IList != null)
			{
				for (int i = 0; i < _IList.Count; ++i)
				{
					luckyPrize.Add(_IList[i] as ActivityFanpaiLuckyPrize);
				}
				_IList.Clear();
			}
		}
	}
}

/*
 * Defines pooled message classes for mail, team and faction-member data. Each class mirrors its
 * public members into an indexed list of ProtoField slots, and the ProtoMessage base writes those
 * slots to a stream or reads them back. Each constructor sets the slot count, builds the slots and
 * calls reset, which stamps each slot with a type code and zeroes both the slot and the member.
 * Serialize copies members into slots and then calls serialize_stream; Deserialize resets, runs
 * unserialize_stream, copies the slots back and detaches nested objects from their slots. Nested
 * messages and list elements come from ProtoFactory and go back to it under their class name, so
 * reset, Deserialize and Dispose together decide which object owns each pooled instance.
 */
using System;
using System.Collections;
namespace msg
{
    /// <summary>
    /// Carries three currency amounts and a list of pooled SingleItem messages in four slots: three
    /// unsigned integers and one message list.
    /// </summary>
    public class EmailAttachment:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 金币数量
        /// </summary>
        public uint gold = 0;

        /// <summary>
        /// 绑定金币数量
        /// </summary>
        public uint bindGold = 0;

        /// <summary>
        /// 铜币数量
        /// </summary>
        public uint copper = 0;

        /// <summary>
        /// 物品
        /// </summary>
        public System.Collections.Generic.List<SingleItem> itemList = new System.Collections.Generic.List<SingleItem>();

        /// <summary>
        /// m_field_size is assigned before init_fields runs, and reset then indexes slots 0 to 3,
        /// so the count and the highest index must stay in step; a new member needs a higher count
        /// and the same new index in reset, Serialize and Deserialize.
        /// </summary>
        public EmailAttachment()
        {
            m_field_size = 4;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 金币数量
            /// </summary>
            node = m_field_list[0];
                // Type code 3 is paired with uint32_value in every currency slot of this class,
                // and reset writes the slot and the public member together so both start equal at
                // 0.
                node.field_type = 3;
                node.uint32_value = 0;
                gold = 0;

            /// <summary>
            /// 绑定金币数量
            /// </summary>
            node = m_field_list[1];
                node.field_type = 3;
                node.uint32_value = 0;
                bindGold = 0;

            /// <summary>
            /// 铜币数量
            /// </summary>
            node = m_field_list[2];
                node.field_type = 3;
                node.uint32_value = 0;
                copper = 0;

            /// <summary>
            /// 物品
            /// </summary>
            node = m_field_list[3];
                // The item slot records a type code and the element class name SingleItem, and it
                // also holds the list object itself.
                node.field_type = 108;
                node.field_type_name = "SingleItem";
                // Before the list is cleared, each held item goes back to the pool through its own
                // Dispose, so a recycled attachment keeps no items from its previous use; with an
                // empty list the loop is skipped.
                if (itemList != null && itemList.Count > 0)
                {
                    for (int i = 0; i < itemList.Count; ++ i)
                    {
                        itemList[i].Dispose();
                    }
                    itemList.Clear();
                }
                // On the first reset the slot is pointed at itemList itself. Later, if the slot
                // still holds a list, that list is cleared in place instead. Deserialize nulls the
                // slot, so the next reset links it to itemList again.
                if (node.object_value == null)
                {
                    node.object_value = itemList;
                }
                else
                {
                    ((IList)node.object_value).Clear();
                }
        }

        /// <summary>
        /// Nothing is released here: the instance is handed to ProtoFactory's recycle_instance
        /// under the key EmailAttachment, the same string Email passes to create_instance.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("EmailAttachment", this);
        }

        /// <summary>
        /// Slots are filled immediately before serialize_stream so the stream sees current member
        /// values; the item slot receives the live itemList reference.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].uint32_value = this.gold;
            m_field_list[1].uint32_value = this.bindGold;
            m_field_list[2].uint32_value = this.copper;
            m_field_list[3].object_value = this.itemList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            // reset runs first so old items are disposed and every slot holds its zero value; any
            // slot that unserialize_stream does not assign keeps that zero.
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList list = null;
            field = m_field_list[0];
            this.gold = field.uint32_value;
            field = m_field_list[1];
            this.bindGold = field.uint32_value;
            field = m_field_list[2];
            this.copper = field.uint32_value;
            field = m_field_list[3];
            // The decoded list is taken out of the slot and the slot emptied, so the next reset
            // links the slot to itemList instead of clearing this incoming list.
            list = field.object_value as IList;
            field.object_value = null;
            if (list != null)
            {
                // Each element is cast with as, so an element of another type is added as null.
                // Afterwards the source list is cleared so only itemList refers to the items.
                // Example: a slot list of three items leaves itemList with three entries and the
                // source list empty.
                for (int i = 0; i < list.Count; ++i)
                {
                    this.itemList.Add(list[i] as SingleItem);
                }
                list.Clear();
            }
        }
    }
    /// <summary>
    /// Eight-slot mail record holding two strings, a signed state, a flag, two unsigned times, and
    /// two nested pooled messages, EmailContent and EmailAttachment.
    /// </summary>
    public class Email:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// uuid
        /// </summary>
        public string uuid = "";

        /// <summary>
        /// 发件人
        /// </summary>
        public string sender = "";

        /// <summary>
        /// 邮件状态
        /// </summary>
        public int state = 0;

        /// <summary>
        /// 是否有附件
        /// </summary>
        public bool isAttach = false;

        /// <summary>
        /// 创建时间
        /// </summary>
        public uint createTm = 0;

        /// <summary>
        /// 读取时间
        /// </summary>
        public uint readTm = 0;

        /// <summary>
        /// 邮件内容
        /// </summary>
        public EmailContent content = ProtoFactory.Instance().create_instance("EmailContent") as EmailContent;

        /// <summary>
        /// 附件列表
        /// </summary>
        public EmailAttachment attachment = ProtoFactory.Instance().create_instance("EmailAttachment") as EmailAttachment;

        /// <summary>
        /// The content and attachment initializers have already taken instances from ProtoFactory
        /// when this reset runs, so reset resets those instances instead of creating new ones.
        /// </summary>
        public Email()
        {
            m_field_size = 8;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// uuid
            /// </summary>
            node = m_field_list[0];
                // Type code 7 is paired with string_value, and both the slot and the member start
                // as the empty string, not null.
                node.field_type = 7;
                node.string_value = "";
                uuid = "";

            /// <summary>
            /// 发件人
            /// </summary>
            node = m_field_list[1];
                node.field_type = 7;
                node.string_value = "";
                sender = "";

            /// <summary>
            /// 邮件状态
            /// </summary>
            node = m_field_list[2];
                node.field_type = 1;
                node.int32_value = 0;
                state = 0;

            /// <summary>
            /// 是否有附件
            /// </summary>
            node = m_field_list[3];
                // The flag is stored in an integer slot; reset writes 0, which Deserialize reads
                // back as false.
                node.field_type = 10;
                node.int32_value = 0;
                isAttach = false;

            /// <summary>
            /// 创建时间
            /// </summary>
            node = m_field_list[4];
                node.field_type = 3;
                node.uint32_value = 0;
                createTm = 0;

            /// <summary>
            /// 读取时间
            /// </summary>
            node = m_field_list[5];
                node.field_type = 3;
                node.uint32_value = 0;
                readTm = 0;

            /// <summary>
            /// 邮件内容
            /// </summary>
            node = m_field_list[6];
                // For a nested message, reset keeps the existing instance and resets it in place,
                // and asks the factory for a new EmailContent only when the member is null. Either
                // way the slot ends up pointing at the member, so both refer to one object.
                node.field_type = 8;
                node.field_type_name = "EmailContent";
                if (content != null)
                {
                    content.reset();
                }
                else
                {
                    content = ProtoFactory.Instance().create_instance("EmailContent") as EmailContent;
                }
                node.object_value = content;

            /// <summary>
            /// 附件列表
            /// </summary>
            node = m_field_list[7];
                node.field_type = 8;
                node.field_type_name = "EmailAttachment";
                // The attachment follows the same keep-or-create rule. Resetting an existing
                // attachment also disposes the items it holds.
                if (attachment != null)
                {
                    attachment.reset();
                }
                else
                {
                    attachment = ProtoFactory.Instance().create_instance("EmailAttachment") as EmailAttachment;
                }
                node.object_value = attachment;
        }

        /// <summary>
        /// Only the Email itself is recycled here. Its content and attachment stay referenced by
        /// its members, and the next reset of this Email resets them rather than disposing them.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("Email", this);
        }

        /// <summary>
        /// Strings go into their slots by reference and the flag is converted to an integer, while
        /// slots 6 and 7 receive the live nested instances, so serialize_stream reaches them
        /// through these references.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = this.uuid;
            m_field_list[1].string_value = this.sender;
            m_field_list[2].int32_value = this.state;
            // The flag is encoded as 1 for true and 0 for false.
            m_field_list[3].int32_value = this.isAttach ? 1 : 0;
            m_field_list[4].uint32_value = this.createTm;
            m_field_list[5].uint32_value = this.readTm;
            m_field_list[6].object_value = this.content;
            m_field_list[7].object_value = this.attachment;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.uuid = field.string_value;
            field = m_field_list[1];
            this.sender = field.string_value;
            field = m_field_list[2];
            this.state = field.int32_value;
            field = m_field_list[3];
            // Any non-zero value decodes as true; a stream value of 2, for example, gives isAttach
            // == true.
            this.isAttach = field.int32_value != 0;
            field = m_field_list[4];
            this.createTm = field.uint32_value;
            field = m_field_list[5];
            this.readTm = field.uint32_value;
            field = m_field_list[6];
            // The current content is handed back to the pool before the member takes whatever
            // object slot 6 now holds. The slot is then cleared so the next reset links it to the
            // member again.
            if (this.content != null)
            {
                this.content.Dispose();
            }
            this.content = field.object_value as EmailContent;
            field.object_value = null;
            field = m_field_list[7];
            // The attachment is handed over the same way: the old instance goes back to the pool,
            // the object in slot 7 becomes the member, and the slot is nulled.
            if (this.attachment != null)
            {
                this.attachment.Dispose();
            }
            this.attachment = field.object_value as EmailAttachment;
            field.object_value = null;
        }
    }
    /// <summary>
    /// Single-slot wrapper around a list of pooled Email messages.
    /// </summary>
    public class EmailList:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 邮件列表
        /// </summary>
        public System.Collections.Generic.List<Email> emailList = new System.Collections.Generic.List<Email>();

        public EmailList()
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 邮件列表
            /// </summary>
            node = m_field_list[0];
                node.field_type = 108;
                node.field_type_name = "Email";
                // Each Email is disposed back to the pool before the list is cleared. That Dispose
                // recycles only the Email, which keeps its nested content and attachment.
                if (emailList != null && emailList.Count > 0)
                {
                    for (int i = 0; i < emailList.Count; ++ i)
                    {
                        emailList[i].Dispose();
                    }
                    emailList.Clear();
                }
                // The first reset links the slot to emailList; later calls clear whatever list the
                // slot holds instead.
                if (node.object_value == null)
                {
                    node.object_value = emailList;
                }
                else
                {
                    ((IList)node.object_value).Clear();
                }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("EmailList", this);
        }

        /// <summary>
        /// With only one slot, Serialize hands the live emailList to the slot and writes.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = this.emailList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList list = null;
            field = m_field_list[0];
            // The decoded list is detached from the slot, and each element, cast to Email, is
            // appended to emailList, which reset has just emptied. The decoded list is then
            // cleared so the emails belong to emailList alone.
            list = field.object_value as IList;
            field.object_value = null;
            if (list != null)
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    this.emailList.Add(list[i] as Email);
                }
                list.Clear();
            }
        }
    }
    /// <summary>
    /// Single string slot carrying one identifier; no other class in this file embeds it.
    /// </summary>
    public class EmailUuid:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// uuid
        /// </summary>
        public string uuid = "";

        public EmailUuid()
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// uuid
            /// </summary>
            node = m_field_list[0];
                // The slot and the member are both set to the empty string, so a pooled instance
                // carries no identifier from its previous use.
                node.field_type = 7;
                node.string_value = "";
                uuid = "";
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("EmailUuid", this);
        }

        /// <summary>
        /// The member is copied into slot 0 and written; nothing else is involved.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = this.uuid;
            serialize_stream(stream);
        }

        /// <summary>
        /// Because reset runs first, if unserialize_stream leaves the slot unassigned the uuid
        /// comes back empty instead of keeping an old value.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.uuid = field.string_value;
        }
    }
    /// <summary>
    /// Holds a plain list of strings in one slot; unlike the message lists here, its elements are
    /// not pooled.
    /// </summary>
    public class EmailIdList:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// uuid列表
        /// </summary>
        public System.Collections.Generic.List<string> uuidList = new System.Collections.Generic.List<string>();

        public EmailIdList()
        {
            m_field_size = 1;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// uuid列表
            /// </summary>
            node = m_field_list[0];
                // Strings have no Dispose, so the list is simply cleared. Code 107 is used here
                // with a list of strings, while the message lists use 108 together with a
                // field_type_name.
                node.field_type = 107;
                uuidList.Clear();
                if (node.object_value == null)
                {
                    node.object_value = uuidList;
                }
                else
                {
                    ((IList)node.object_value).Clear();
                }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("EmailIdList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].object_value = this.uuidList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            // The member is not refilled element by element. It is replaced by the list object the
            // slot holds, and the slot is emptied so the next reset links the slot to this new
            // list.
            this.uuidList = (field.object_value as System.Collections.Generic.List<string>);
            field.object_value = null;
        }
    }
    /// <summary>
    /// Ten-slot record for one team member: a double id, a name string, seven integers and a flag.
    /// </summary>
    public class TeamMember:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 对象id
        /// </summary>
        public double objId = 0;

        /// <summary>
        /// 队伍成员状态 1-未进副本 2-进副本 3-离线
        /// </summary>
        public int state = 0;

        /// <summary>
        /// 对象名称
        /// </summary>
        public string name = "";

        /// <summary>
        /// 职业
        /// </summary>
        public int occ = 0;

        /// <summary>
        /// 等级
        /// </summary>
        public int level = 0;

        /// <summary>
        /// 地图表id
        /// </summary>
        public int entryId = 0;

        /// <summary>
        /// 队伍头衔
        /// </summary>
        public int title = 0;

        /// <summary>
        /// 是否允许协助过本
        /// </summary>
        public int help = 0;

        /// <summary>
        /// 战斗力
        /// </summary>
        public int fight = 0;

        /// <summary>
        /// This flag occupies slot 9 and travels as an integer, 1 or 0.
        /// </summary>
        public bool isRobot = false;

        public TeamMember()
        {
            m_field_size = 10;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 对象id
            /// </summary>
            node = m_field_list[0];
                // Type code 6 is paired with double_value, so the id is carried as a double when
                // written and when read back.
                node.field_type = 6;
                node.double_value = 0;
                objId = 0;

            /// <summary>
            /// 队伍成员状态 1-未进副本 2-进副本 3-离线
            /// </summary>
            node = m_field_list[1];
                node.field_type = 1;
                node.int32_value = 0;
                state = 0;

            /// <summary>
            /// 对象名称
            /// </summary>
            node = m_field_list[2];
                node.field_type = 7;
                node.string_value = "";
                name = "";

            /// <summary>
            /// 职业
            /// </summary>
            node = m_field_list[3];
                node.field_type = 1;
                node.int32_value = 0;
                occ = 0;

            /// <summary>
            /// 等级
            /// </summary>
            node = m_field_list[4];
                node.field_type = 1;
                node.int32_value = 0;
                level = 0;

            /// <summary>
            /// 地图表id
            /// </summary>
            node = m_field_list[5];
                node.field_type = 1;
                node.int32_value = 0;
                entryId = 0;

            /// <summary>
            /// 队伍头衔
            /// </summary>
            node = m_field_list[6];
                node.field_type = 1;
                node.int32_value = 0;
                title = 0;

            /// <summary>
            /// 是否允许协助过本
            /// </summary>
            node = m_field_list[7];
                node.field_type = 1;
                node.int32_value = 0;
                help = 0;

            /// <summary>
            /// 战斗力
            /// </summary>
            node = m_field_list[8];
                node.field_type = 1;
                node.int32_value = 0;
                fight = 0;

            // Slot 9 is the last one; the count of 10 set in the constructor covers indices 0 to
            // 9.
            node = m_field_list[9];
                node.field_type = 10;
                node.int32_value = 0;
                isRobot = false;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamMember", this);
        }

        /// <summary>
        /// Members map to slots 0 to 9 in the same order reset uses, from objId through isRobot.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].double_value = this.objId;
            m_field_list[1].int32_value = this.state;
            m_field_list[2].string_value = this.name;
            m_field_list[3].int32_value = this.occ;
            m_field_list[4].int32_value = this.level;
            m_field_list[5].int32_value = this.entryId;
            m_field_list[6].int32_value = this.title;
            m_field_list[7].int32_value = this.help;
            m_field_list[8].int32_value = this.fight;
            m_field_list[9].int32_value = this.isRobot ? 1 : 0;
            serialize_stream(stream);
        }

        /// <summary>
        /// Every member is a scalar, so Deserialize only copies slots back after reset and
        /// unserialize_stream, with nothing to dispose or detach.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.objId = field.double_value;
            field = m_field_list[1];
            this.state = field.int32_value;
            field = m_field_list[2];
            this.name = field.string_value;
            field = m_field_list[3];
            this.occ = field.int32_value;
            field = m_field_list[4];
            this.level = field.int32_value;
            field = m_field_list[5];
            this.entryId = field.int32_value;
            field = m_field_list[6];
            this.title = field.int32_value;
            field = m_field_list[7];
            this.help = field.int32_value;
            field = m_field_list[8];
            this.fight = field.int32_value;
            field = m_field_list[9];
            this.isRobot = field.int32_value != 0;
        }
    }
    /// <summary>
    /// Team snapshot with eleven slots, mixing scalars, a list of pooled TeamMember messages and
    /// one nested TeamCopyList.
    /// </summary>
    public class TeamList:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int code = 0;

        /// <summary>
        /// 队伍目的地 1-世界 2-副本
        /// </summary>
        public int kind = 0;

        /// <summary>
        /// 队长id
        /// </summary>
        public double leaderId = 0;

        /// <summary>
        /// 队员列表
        /// </summary>
        public System.Collections.Generic.List<TeamMember> memberList = new System.Collections.Generic.List<TeamMember>();

        /// <summary>
        /// 队伍id
        /// </summary>
        public string teamId = "";

        /// <summary>
        /// 最小队伍等级
        /// </summary>
        public int minLevel = 0;

        /// <summary>
        /// 最大队伍等级
        /// </summary>
        public int maxLevel = 0;

        /// <summary>
        /// 返回经验倍率
        /// </summary>
        public float expPer = 0;

        /// <summary>
        /// 是否是匹配中的队伍
        /// </summary>
        public bool isMatching = false;

        /// <summary>
        /// 附件队副本列表
        /// </summary>
        public TeamCopyList copyList = ProtoFactory.Instance().create_instance("TeamCopyList") as TeamCopyList;

        /// <summary>
        /// 自动接收
        /// </summary>
        public int autoAccept = 0;

        /// <summary>
        /// The copyList initializer has already fetched a TeamCopyList from the factory, so this
        /// reset resets that instance in place.
        /// </summary>
        public TeamList()
        {
            m_field_size = 11;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 返回码
            /// </summary>
            node = m_field_list[0];
                node.field_type = 1;
                node.int32_value = 0;
                code = 0;

            /// <summary>
            /// 队伍id
            /// </summary>
            node = m_field_list[1];
                // Slot order differs from declaration order here: teamId sits in slot 1 although
                // it is declared after memberList, so the index used in reset, Serialize and
                // Deserialize, not declaration order, decides placement.
                node.field_type = 7;
                node.string_value = "";
                teamId = "";

            /// <summary>
            /// 队伍目的地 1-世界 2-副本
            /// </summary>
            node = m_field_list[2];
                node.field_type = 1;
                node.int32_value = 0;
                kind = 0;

            /// <summary>
            /// 队长id
            /// </summary>
            node = m_field_list[3];
                node.field_type = 6;
                node.double_value = 0;
                leaderId = 0;

            /// <summary>
            /// 队员列表
            /// </summary>
            node = m_field_list[4];
                // Members go back to the pool one by one before the list is cleared; then the slot
                // is linked to memberList, or the list it holds is cleared.
                node.field_type = 108;
                node.field_type_name = "TeamMember";
                if (memberList != null && memberList.Count > 0)
                {
                    for (int i = 0; i < memberList.Count; ++ i)
                    {
                        memberList[i].Dispose();
                    }
                    memberList.Clear();
                }
                if (node.object_value == null)
                {
                    node.object_value = memberList;
                }
                else
                {
                    ((IList)node.object_value).Clear();
                }

            /// <summary>
            /// 最小队伍等级
            /// </summary>
            node = m_field_list[5];
                node.field_type = 1;
                node.int32_value = 0;
                minLevel = 0;

            /// <summary>
            /// 最大队伍等级
            /// </summary>
            node = m_field_list[6];
                node.field_type = 1;
                node.int32_value = 0;
                maxLevel = 0;

            /// <summary>
            /// 返回经验倍率
            /// </summary>
            node = m_field_list[7];
                // Type code 5 is paired with float_value; expPer is the only float in this file.
                node.field_type = 5;
                node.float_value = 0f;
                expPer = 0f;

            /// <summary>
            /// 是否是匹配中的队伍
            /// </summary>
            node = m_field_list[8];
                node.field_type = 10;
                node.int32_value = 0;
                isMatching = false;

            /// <summary>
            /// 附件队副本列表
            /// </summary>
            node = m_field_list[9];
                // The nested copy list is kept and reset when present, which clears its
                // acceptList, or created from the factory when null.
                node.field_type = 8;
                node.field_type_name = "TeamCopyList";
                if (copyList != null)
                {
                    copyList.reset();
                }
                else
                {
                    copyList = ProtoFactory.Instance().create_instance("TeamCopyList") as TeamCopyList;
                }
                node.object_value = copyList;

            /// <summary>
            /// 自动接收
            /// </summary>
            node = m_field_list[10];
                node.field_type = 1;
                node.int32_value = 0;
                autoAccept = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamList", this);
        }

        /// <summary>
        /// Slots 0 to 10 are filled in index order, with memberList and copyList passed into their
        /// slots by reference.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].string_value = this.teamId;
            m_field_list[2].int32_value = this.kind;
            m_field_list[3].double_value = this.leaderId;
            m_field_list[4].object_value = this.memberList;
            m_field_list[5].int32_value = this.minLevel;
            m_field_list[6].int32_value = this.maxLevel;
            m_field_list[7].float_value = this.expPer;
            m_field_list[8].int32_value = this.isMatching ? 1 : 0;
            m_field_list[9].object_value = this.copyList;
            m_field_list[10].int32_value = this.autoAccept;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList list = null;
            field = m_field_list[0];
            this.code = field.int32_value;
            field = m_field_list[1];
            this.teamId = field.string_value;
            field = m_field_list[2];
            this.kind = field.int32_value;
            field = m_field_list[3];
            this.leaderId = field.double_value;
            // The decoded member list is detached from slot 4, and each element, cast to
            // TeamMember, is appended to memberList before the source list is cleared. Example: if
            // the slot holds two members, memberList ends with those two and slot 4 is left null.
            field = m_field_list[4];
            list = field.object_value as IList;
            field.object_value = null;
            if (list != null)
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    this.memberList.Add(list[i] as TeamMember);
                }
                list.Clear();
            }
            field = m_field_list[5];
            this.minLevel = field.int32_value;
            field = m_field_list[6];
            this.maxLevel = field.int32_value;
            field = m_field_list[7];
            this.expPer = field.float_value;
            field = m_field_list[8];
            this.isMatching = field.int32_value != 0;
            field = m_field_list[9];
            // The old copyList is recycled before the decoded one is taken from slot 9, and the
            // slot is nulled so the next reset links it to the member again.
            if (this.copyList != null)
            {
                this.copyList.Dispose();
            }
            this.copyList = field.object_value as TeamCopyList;
            field.object_value = null;
            field = m_field_list[10];
            this.autoAccept = field.int32_value;
        }
    }
    /// <summary>
    /// Short team description: an id string, a nested pooled TeamMember for the leader and an
    /// integer count.
    /// </summary>
    public class TeamInfo:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 队伍id
        /// </summary>
        public string teamId = "";

        /// <summary>
        /// 队长信息
        /// </summary>
        public TeamMember leader = ProtoFactory.Instance().create_instance("TeamMember") as TeamMember;

        /// <summary>
        /// 队伍人数
        /// </summary>
        public int count = 0;

        public TeamInfo()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 队伍id
            /// </summary>
            node = m_field_list[0];
                node.field_type = 7;
                node.string_value = "";
                teamId = "";

            /// <summary>
            /// 队长信息
            /// </summary>
            node = m_field_list[1];
                // The leader is kept and reset when present, otherwise taken from the factory;
                // resetting a TeamMember zeroes all ten of its slots.
                node.field_type = 8;
                node.field_type_name = "TeamMember";
                if (leader != null)
                {
                    leader.reset();
                }
                else
                {
                    leader = ProtoFactory.Instance().create_instance("TeamMember") as TeamMember;
                }
                node.object_value = leader;

            /// <summary>
            /// 队伍人数
            /// </summary>
            node = m_field_list[2];
                node.field_type = 1;
                node.int32_value = 0;
                count = 0;
        }

        /// <summary>
        /// Only this TeamInfo is recycled. The leader member keeps its TeamMember, which the next
        /// reset zeroes instead of disposing.
        /// </summary>
        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamInfo", this);
        }

        /// <summary>
        /// The leader goes into slot 1 as the live instance, between the id and the count.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = this.teamId;
            m_field_list[1].object_value = this.leader;
            m_field_list[2].int32_value = this.count;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.teamId = field.string_value;
            field = m_field_list[1];
            // The previous leader goes back to the pool and is replaced by the decoded TeamMember
            // from slot 1, whose slot is then cleared.
            if (this.leader != null)
            {
                this.leader.Dispose();
            }
            this.leader = field.object_value as TeamMember;
            field.object_value = null;
            field = m_field_list[2];
            this.count = field.int32_value;
        }
    }
    /// <summary>
    /// Three-slot result list: a code and a kind, followed by a list of pooled TeamInfo messages.
    /// </summary>
    public class TeamInfoList:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int code = 0;

        /// <summary>
        /// 队伍目的地
        /// </summary>
        public int kind = 0;

        /// <summary>
        /// 队伍信息
        /// </summary>
        public System.Collections.Generic.List<TeamInfo> infoList = new System.Collections.Generic.List<TeamInfo>();

        public TeamInfoList()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 返回码
            /// </summary>
            node = m_field_list[0];
                node.field_type = 1;
                node.int32_value = 0;
                code = 0;

            /// <summary>
            /// 队伍目的地
            /// </summary>
            node = m_field_list[1];
                node.field_type = 1;
                node.int32_value = 0;
                kind = 0;

            /// <summary>
            /// 队伍信息
            /// </summary>
            node = m_field_list[2];
                node.field_type = 108;
                node.field_type_name = "TeamInfo";
                // Disposing each TeamInfo recycles it but not its leader, which stays referenced
                // by that TeamInfo.
                if (infoList != null && infoList.Count > 0)
                {
                    for (int i = 0; i < infoList.Count; ++ i)
                    {
                        infoList[i].Dispose();
                    }
                    infoList.Clear();
                }
                if (node.object_value == null)
                {
                    node.object_value = infoList;
                }
                else
                {
                    ((IList)node.object_value).Clear();
                }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamInfoList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].int32_value = this.kind;
            m_field_list[2].object_value = this.infoList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList list = null;
            field = m_field_list[0];
            this.code = field.int32_value;
            field = m_field_list[1];
            this.kind = field.int32_value;
            field = m_field_list[2];
            // This follows the same take, copy and clear steps as the other message lists: the
            // slot is emptied, the elements cast to TeamInfo are appended, and the decoded list is
            // cleared.
            list = field.object_value as IList;
            field.object_value = null;
            if (list != null)
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    this.infoList.Add(list[i] as TeamInfo);
                }
                list.Clear();
            }
        }
    }
    /// <summary>
    /// Three scalar slots, a team id string and two integers, with no nested objects, so reset,
    /// Serialize and Deserialize only copy values.
    /// </summary>
    public class TeamRequest:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 队伍id
        /// </summary>
        public string teamId = "";

        /// <summary>
        /// 队伍目的地
        /// </summary>
        public int kind = 0;

        /// <summary>
        /// 地图副本表id期望帮忙打的副本
        /// </summary>
        public int help = 0;

        public TeamRequest()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 队伍id
            /// </summary>
            node = m_field_list[0];
                node.field_type = 7;
                node.string_value = "";
                teamId = "";

            /// <summary>
            /// 队伍目的地
            /// </summary>
            node = m_field_list[1];
                node.field_type = 1;
                node.int32_value = 0;
                kind = 0;

            /// <summary>
            /// 地图副本表id期望帮忙打的副本
            /// </summary>
            node = m_field_list[2];
                node.field_type = 1;
                node.int32_value = 0;
                help = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamRequest", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].string_value = this.teamId;
            m_field_list[1].int32_value = this.kind;
            m_field_list[2].int32_value = this.help;
            serialize_stream(stream);
        }

        /// <summary>
        /// After reset zeroes everything, unserialize_stream fills the slots and each member is
        /// copied back by index, with help taken from slot 2.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.teamId = field.string_value;
            field = m_field_list[1];
            this.kind = field.int32_value;
            field = m_field_list[2];
            this.help = field.int32_value;
        }
    }
    /// <summary>
    /// Two-integer message for a level range; nothing here checks that minLevel does not exceed
    /// maxLevel.
    /// </summary>
    public class TeamLimit:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 最小等级
        /// </summary>
        public int minLevel = 0;

        /// <summary>
        /// 最大等级
        /// </summary>
        public int maxLevel = 0;

        public TeamLimit()
        {
            m_field_size = 2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 最小等级
            /// </summary>
            node = m_field_list[0];
                node.field_type = 1;
                node.int32_value = 0;
                minLevel = 0;

            /// <summary>
            /// 最大等级
            /// </summary>
            node = m_field_list[1];
                node.field_type = 1;
                node.int32_value = 0;
                maxLevel = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamLimit", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.minLevel;
            m_field_list[1].int32_value = this.maxLevel;
            serialize_stream(stream);
        }

        /// <summary>
        /// Both bounds read back as 0 if unserialize_stream does not assign their slots, because
        /// reset zeroes them first.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.minLevel = field.int32_value;
            field = m_field_list[1];
            this.maxLevel = field.int32_value;
        }
    }
    /// <summary>
    /// Five-slot request entry made only of scalars: a double id, a type integer, a name string and
    /// two integers.
    /// </summary>
    public class TeamAsk:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 对象id
        /// </summary>
        public double objId = 0;

        /// <summary>
        /// 请求类型 1-队长邀请玩家 2-玩家申请
        /// </summary>
        public int type = 0;

        /// <summary>
        /// 对象名称
        /// </summary>
        public string name = "";

        /// <summary>
        /// 职业
        /// </summary>
        public int occ = 0;

        /// <summary>
        /// 等级
        /// </summary>
        public int level = 0;

        public TeamAsk()
        {
            m_field_size = 5;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 对象id
            /// </summary>
            node = m_field_list[0];
                // The id uses a double slot like TeamMember.objId, so the same value can move
                // between the two classes without conversion.
                node.field_type = 6;
                node.double_value = 0;
                objId = 0;

            /// <summary>
            /// 请求类型 1-队长邀请玩家 2-玩家申请
            /// </summary>
            node = m_field_list[1];
                node.field_type = 1;
                node.int32_value = 0;
                type = 0;

            /// <summary>
            /// 对象名称
            /// </summary>
            node = m_field_list[2];
                node.field_type = 7;
                node.string_value = "";
                name = "";

            /// <summary>
            /// 职业
            /// </summary>
            node = m_field_list[3];
                node.field_type = 1;
                node.int32_value = 0;
                occ = 0;

            /// <summary>
            /// 等级
            /// </summary>
            node = m_field_list[4];
                node.field_type = 1;
                node.int32_value = 0;
                level = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamAsk", this);
        }

        /// <summary>
        /// Slots are written in the order objId, type, name, occ, level, matching reset and
        /// Deserialize.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].double_value = this.objId;
            m_field_list[1].int32_value = this.type;
            m_field_list[2].string_value = this.name;
            m_field_list[3].int32_value = this.occ;
            m_field_list[4].int32_value = this.level;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.objId = field.double_value;
            field = m_field_list[1];
            this.type = field.int32_value;
            field = m_field_list[2];
            this.name = field.string_value;
            field = m_field_list[3];
            this.occ = field.int32_value;
            field = m_field_list[4];
            this.level = field.int32_value;
        }
    }
    /// <summary>
    /// Pairs a code and a team id with a list of pooled TeamAsk entries, in three slots.
    /// </summary>
    public class TeamAskList:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int code = 0;

        /// <summary>
        /// 队伍id
        /// </summary>
        public string teamId = "";

        /// <summary>
        /// 申请列表
        /// </summary>
        public System.Collections.Generic.List<TeamAsk> askList = new System.Collections.Generic.List<TeamAsk>();

        public TeamAskList()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 返回码
            /// </summary>
            node = m_field_list[0];
                node.field_type = 1;
                node.int32_value = 0;
                code = 0;

            /// <summary>
            /// 队伍id
            /// </summary>
            node = m_field_list[1];
                node.field_type = 7;
                node.string_value = "";
                teamId = "";

            /// <summary>
            /// 申请列表
            /// </summary>
            node = m_field_list[2];
                node.field_type = 108;
                node.field_type_name = "TeamAsk";
                // Entries are recycled before the list is emptied, so a reused TeamAskList starts
                // with no entries and holds none of the old ones.
                if (askList != null && askList.Count > 0)
                {
                    for (int i = 0; i < askList.Count; ++ i)
                    {
                        askList[i].Dispose();
                    }
                    askList.Clear();
                }
                if (node.object_value == null)
                {
                    node.object_value = askList;
                }
                else
                {
                    ((IList)node.object_value).Clear();
                }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamAskList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].string_value = this.teamId;
            m_field_list[2].object_value = this.askList;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            IList list = null;
            field = m_field_list[0];
            this.code = field.int32_value;
            field = m_field_list[1];
            this.teamId = field.string_value;
            field = m_field_list[2];
            // The decoded list is detached, copied into askList with each element cast to TeamAsk,
            // and then cleared.
            list = field.object_value as IList;
            field.object_value = null;
            if (list != null)
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    this.askList.Add(list[i] as TeamAsk);
                }
                list.Clear();
            }
        }
    }
    /// <summary>
    /// Two integer members, a time and a kind, read and written through slots 0 and 1.
    /// </summary>
    public class TeamPush:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 时间
        /// </summary>
        public int tm = 0;

        /// <summary>
        /// 副本队伍类型
        /// </summary>
        public int kind = 0;

        public TeamPush()
        {
            m_field_size = 3;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 时间
            /// </summary>
            node = m_field_list[0];
                node.field_type = 1;
                node.int32_value = 0;
                tm = 0;

            /// <summary>
            /// 副本队伍类型
            /// </summary>
            node = m_field_list[1];
                node.field_type = 1;
                node.int32_value = 0;
                kind = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamPush", this);
        }

        /// <summary>
        /// Only slots 0 and 1 are filled before serialize_stream.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.tm;
            m_field_list[1].int32_value = this.kind;
            serialize_stream(stream);
        }

        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.tm = field.int32_value;
            field = m_field_list[1];
            this.kind = field.int32_value;
        }
    }
    /// <summary>
    /// A flag plus a plain list of doubles; TeamList embeds it as its copyList.
    /// </summary>
    public class TeamCopyList:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 队伍中是否有已进入副本的队员
        /// </summary>
        public bool isEnterCopy = false;

        /// <summary>
        /// 副本接受人列表
        /// </summary>
        public System.Collections.Generic.List<double> acceptList = new System.Collections.Generic.List<double>();

        public TeamCopyList()
        {
            m_field_size = 2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 队伍中是否有已进入副本的队员
            /// </summary>
            node = m_field_list[0];
                node.field_type = 10;
                node.int32_value = 0;
                isEnterCopy = false;

            /// <summary>
            /// 副本接受人列表
            /// </summary>
            node = m_field_list[1];
                // Type code 106 is used with the list of doubles; doubles need no disposal, so
                // acceptList is just cleared.
                node.field_type = 106;
                acceptList.Clear();
                if (node.object_value == null)
                {
                    node.object_value = acceptList;
                }
                else
                {
                    ((IList)node.object_value).Clear();
                }
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamCopyList", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.isEnterCopy ? 1 : 0;
            m_field_list[1].object_value = this.acceptList;
            serialize_stream(stream);
        }

        /// <summary>
        /// Any non-zero integer decodes as true for the flag. acceptList is then replaced by the
        /// slot's list object instead of being refilled, and the slot is cleared.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.isEnterCopy = field.int32_value != 0;
            field = m_field_list[1];
            this.acceptList = (field.object_value as System.Collections.Generic.List<double>);
            field.object_value = null;
        }
    }
    /// <summary>
    /// Two integer slots, a return code and a matching state, with no nested data.
    /// </summary>
    public class TeamMatching:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int code = 0;

        /// <summary>
        /// 队伍匹配状态 1-开启 0-关闭
        /// </summary>
        public int state = 0;

        public TeamMatching()
        {
            m_field_size = 2;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 返回码
            /// </summary>
            node = m_field_list[0];
                node.field_type = 1;
                node.int32_value = 0;
                code = 0;

            /// <summary>
            /// 队伍匹配状态 1-开启 0-关闭
            /// </summary>
            node = m_field_list[1];
                node.field_type = 1;
                node.int32_value = 0;
                state = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("TeamMatching", this);
        }

        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].int32_value = this.code;
            m_field_list[1].int32_value = this.state;
            serialize_stream(stream);
        }

        /// <summary>
        /// reset zeroes both slots, unserialize_stream fills them, and the two values are copied
        /// back by index.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.code = field.int32_value;
            field = m_field_list[1];
            this.state = field.int32_value;
        }
    }
    /// <summary>
    /// Ten-slot record for a faction member made of two doubles, two strings and six integers; all
    /// are scalars, so nothing pooled hangs beneath it.
    /// </summary>
    public class FactionMember:ProtoMessage,IDisposable,IObjectInPool
    {
        /// <summary>
        /// 对象id
        /// </summary>
        public double objId = 0;

        /// <summary>
        /// 对象名称
        /// </summary>
        public string name = "";

        /// <summary>
        /// 等级
        /// </summary>
        public int level = 0;

        /// <summary>
        /// 职业
        /// </summary>
        public int occ = 0;

        /// <summary>
        /// 职位
        /// </summary>
        public int position = 0;

        /// <summary>
        /// 是否点过周贡
        /// </summary>
        public int zhougong = 0;

        /// <summary>
        /// 离线1天内离线时间为0否则存具体离线时间
        /// </summary>
        public int offlineTm = 0;

        /// <summary>
        /// 队伍id
        /// </summary>
        public string teamId = "";

        /// <summary>
        /// 战斗力
        /// </summary>
        public int title = 0;

        /// <summary>
        /// 入会时间
        /// </summary>
        public double time = 0;

        public FactionMember()
        {
            m_field_size = 10;
            init_fields();
            reset();
        }

        public void reset()
        {
            ProtoField node = null;

            /// <summary>
            /// 对象id
            /// </summary>
            node = m_field_list[0];
                node.field_type = 6;
                node.double_value = 0;
                objId = 0;

            /// <summary>
            /// 对象名称
            /// </summary>
            node = m_field_list[1];
                node.field_type = 7;
                node.string_value = "";
                name = "";

            /// <summary>
            /// 等级
            /// </summary>
            node = m_field_list[2];
                node.field_type = 1;
                node.int32_value = 0;
                level = 0;

            /// <summary>
            /// 职业
            /// </summary>
            node = m_field_list[3];
                node.field_type = 1;
                node.int32_value = 0;
                occ = 0;

            /// <summary>
            /// 职位
            /// </summary>
            node = m_field_list[4];
                node.field_type = 1;
                node.int32_value = 0;
                position = 0;

            /// <summary>
            /// 是否点过周贡
            /// </summary>
            node = m_field_list[5];
                node.field_type = 1;
                node.int32_value = 0;
                zhougong = 0;

            /// <summary>
            /// 离线1天内离线时间为0否则存具体离线时间
            /// </summary>
            node = m_field_list[6];
                node.field_type = 1;
                node.int32_value = 0;
                offlineTm = 0;

            /// <summary>
            /// 队伍id
            /// </summary>
            node = m_field_list[7];
                node.field_type = 7;
                node.string_value = "";
                teamId = "";

            /// <summary>
            /// 战斗力
            /// </summary>
            node = m_field_list[8];
                node.field_type = 1;
                node.int32_value = 0;
                title = 0;

            /// <summary>
            /// 入会时间
            /// </summary>
            node = m_field_list[9];
                // Slot 9 holds a second double alongside objId in slot 0; both use type code 6 and
                // double_value.
                node.field_type = 6;
                node.double_value = 0;
                time = 0;
        }

        public void Dispose()
        {
            ProtoFactory.Instance().recycle_instance("FactionMember", this);
        }

        /// <summary>
        /// Members go to slots 0 to 9 in the same order reset assigns them, strings by reference
        /// and numbers by value.
        /// </summary>
        public override void Serialize(ProtoWriterStream stream)
        {
            m_field_list[0].double_value = this.objId;
            m_field_list[1].string_value = this.name;
            m_field_list[2].int32_value = this.level;
            m_field_list[3].int32_value = this.occ;
            m_field_list[4].int32_value = this.position;
            m_field_list[5].int32_value = this.zhougong;
            m_field_list[6].int32_value = this.offlineTm;
            m_field_list[7].string_value = this.teamId;
            m_field_list[8].int32_value = this.title;
            m_field_list[9].double_value = this.time;
            serialize_stream(stream);
        }

        /// <summary>
        /// reset first clears both strings to empty and every number to 0; then unserialize_stream
        /// fills the slots and each member is copied back by index 0 to 9.
        /// </summary>
        public override void Deserialize(ProtoReaderStream stream)
        {
            reset();
            unserialize_stream(stream);
            ProtoField field = null;
            field = m_field_list[0];
            this.objId = field.double_value;
            field = m_field_list[1];
            this.name = field.string_value;
            field = m_field_list[2];
            this.level = field.int32_value;
            field = m_field_list[3];
            this.occ = field.int32_value;
            field = m_field_list[4];
            this.position = field.int32_value;
            field = m_field_list[5];
            this.zhougong = field.int32_value;
            field = m_field_list[6];
            this.offlineTm = field.int32_value;
            field = m_field_list[7];
            this.teamId = field.string_value;
            field = m_field_list[8];
            this.title = field.int32_value;
            field = m_field_list[9];
            this.time = field.double_value;
        }
    }
}

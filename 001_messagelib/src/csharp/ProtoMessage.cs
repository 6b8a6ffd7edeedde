/*
 * Base of the generated messages: a fixed array of ProtoField slots, one per field, plus the code
 * that turns them into tagged wire entries and back. A subclass sets m_field_size, calls
 * init_fields and assigns each slot's type, and its Serialize and Deserialize overrides copy its
 * members to and from the slots around serialize_stream and unserialize_stream. Slot i is wire
 * field i + 1. Encoding walks the slots in order and hands each one to a write helper chosen by
 * its base type, while decoding loops over keys, sending known field numbers to read helpers and
 * skipping the rest by wire type.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

using System;


namespace msg
{
    public class ProtoMessage
    {
        /// <summary>
        /// Slots are indexed from 0, and their order fixes the field numbers, so reordering slots
        /// changes the wire format.
        /// </summary>
        protected ProtoField[] m_field_list;
        /// <summary>
        /// Slot count; it must be set before init_fields, and it also bounds the field numbers that
        /// check_flag_index accepts.
        /// </summary>
        protected UInt64 m_field_size;
        // field types (EDataType) under the names some generated messages use
        public const UInt64 PROTO_INT32 = EDataType.DT_INT32, PROTO_DOUBLE = EDataType.DT_DOUBLE, PROTO_STRING_UTF8 = EDataType.DT_STRING, PROTO_OBJECT = EDataType.DT_MESSAGE, PROTO_LIST_INT32 = EDataType.DT_ARRAY + EDataType.DT_INT32, PROTO_LIST_STRING_UTF8 = EDataType.DT_ARRAY + EDataType.DT_STRING, PROTO_LIST_OBJECT = EDataType.DT_ARRAY + EDataType.DT_MESSAGE;
        /// <summary>
        /// Protected aliases for the same EDataType values. Array types are formed by adding
        /// DT_ARRAY to the element type, for example ARRAY_TYPE_INT32 = DT_ARRAY + DT_INT32.
        /// </summary>
        protected const UInt64 FIELD_TYPE_INT32 = EDataType.DT_INT32, FIELD_TYPE_UINT32 = EDataType.DT_UINT32, FIELD_TYPE_STRING = EDataType.DT_STRING, FIELD_TYPE_BOOL = EDataType.DT_BOOL, ARRAY_TYPE_INT32 = EDataType.DT_ARRAY + EDataType.DT_INT32, ARRAY_TYPE_MESSAGE = EDataType.DT_ARRAY + EDataType.DT_MESSAGE;

        /// <summary>
        /// Allocates a fresh ProtoField for each slot and discards any previous array. Call it
        /// after m_field_size is set and before reset, since reset indexes m_field_list directly.
        /// </summary>
        public void init_fields()
        {
            m_field_list = new ProtoField[m_field_size];
            for(UInt64 i = 0; i < m_field_size; ++i){
                m_field_list[i] = new ProtoField();
            }
        }

        /// <summary>
        /// Only stored and returned here; nothing in this class reads it.
        /// </summary>
        protected bool m_is_from_pool = false;

        public void set_is_from_pool(bool flag)
        {
            m_is_from_pool = flag;
        }

        public bool is_from_pool()
        {
            return m_is_from_pool;
        }

        /// <summary>
        /// Base no-op; each message overrides it to copy its members into the slots and then call
        /// serialize_stream.
        /// </summary>
        public virtual void Serialize(ProtoWriterStream stream)
        {
        }

        /// <summary>
        /// Writes the slots in index order, so entries appear in ascending field number.
        /// </summary>
        protected void serialize_stream(ProtoWriterStream stream)
        {
            // The field number written with each value counts 1, 2, 3 in step with the slot index,
            // so slot 0 is field 1.
            UInt64 flag_index = 0;
            for(int l_index = 0; l_index < m_field_list.Length; ++l_index){
                ProtoField field = m_field_list[l_index];
                ++flag_index;
                // Each write helper below handles both a single value and a list, and tells them
                // apart with is_array.
                UInt64 field_type = field.base_field_type();
                switch (field_type) {
                case ProtoField.TYPE_BOOL:
                    // A bool list is written as one int32 entry per element, 1 for true and 0 for
                    // false, all under the same field number. A single bool goes through
                    // write_int32_value from int32_value, so false writes nothing.
                    if (field.is_array() && field.object_value is List<bool>) {
                        List<bool> bool_vec = (List<bool>)field.object_value;
                        for (int v_index = 0; v_index < bool_vec.Count; ++v_index) {
                            stream.write_proto_int32(flag_index, bool_vec[v_index] ? 1 : 0);
                        }
                    } else {
                        write_int32_value(stream, flag_index, field);
                    }
                    break;
                case ProtoField.TYPE_INT32:
                    write_int32_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_UINT32:
                    write_uint32_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_INT64:
                    write_int64_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_UINT64:
                    write_uint64_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_FLOAT:
                    write_float_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_DOUBLE:
                    write_double_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_STRING:
                    write_string_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_MESSAGE:
                    write_message_value(stream, flag_index, field);
                    break;
                case ProtoField.TYPE_BYTES:
                    write_bytes_value(stream, flag_index, field);
                    break;
                // A slot whose type matches no case is not written.
                default:
                    break;
                }
            }
        }

        /// <summary>
        /// A list writes one entry per element under the same field number, repeating the key; an
        /// empty or missing list writes nothing.
        /// </summary>
        protected void write_int32_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<Int32> vec = field.object_value as List<Int32>;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    stream.write_proto_int32(flag_index, vec[v_index]);
                }
                return;
            }
            Int32 value = field.int32_value;
            // Zero is omitted, so the reader must start from zeroed slots: int32_value 0 produces
            // no bytes, while 5 produces one entry.
            if (value == 0) {
                return;
            }
            stream.write_proto_int32(flag_index, value);
        }

        protected void write_uint32_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<UInt32> vec = field.object_value as List<UInt32>;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    stream.write_protoe_uint32(flag_index, vec[v_index]);
                }
                return;
            }
            UInt32 value = field.uint32_value;
            if (value == 0) {
                return;
            }
            stream.write_protoe_uint32(flag_index, value);
        }

        /// <summary>
        /// Same zero omission and list handling as write_int32_value, for 64-bit values read from
        /// int64_value.
        /// </summary>
        protected void write_int64_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<Int64> vec = field.object_value as List<Int64>;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    stream.write_proto_int64(flag_index, vec[v_index]);
                }
                return;
            }
            Int64 value = field.int64_value;
            if (value == 0) {
                return;
            }
            stream.write_proto_int64(flag_index, value);
        }

        protected void write_uint64_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<UInt64> vec = field.object_value as List<UInt64>;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    stream.write_proto_uint64(flag_index, vec[v_index]);
                }
                return;
            }
            UInt64 value = field.uint64_value;
            if (value == 0) {
                return;
            }
            stream.write_proto_uint64(flag_index, value);
        }

        protected void write_float_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<float> vec = field.object_value as List<float>;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    stream.write_proto_float(flag_index, vec[v_index]);
                }
                return;
            }
            // Unlike the integer helpers, this writes a single float even when it is 0.
            stream.write_proto_float(flag_index, field.float_value);
        }

        protected void write_double_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<double> vec = field.object_value as List<double>;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    stream.write_proto_double(flag_index, vec[v_index]);
                }
                return;
            }
            // A single double is written every time, 0.0 included, so a scalar double slot adds an
            // entry on each encode.
            stream.write_proto_double(flag_index, field.double_value);
        }

        protected void write_string_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<string> vec = field.object_value as List<string>;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    stream.write_proto_string(flag_index, vec[v_index]);
                }
                return;
            }
            string value = field.string_value;
            // Null and empty strings are both omitted, so both arrive as no entry at all.
            if (value == null || value.Length <= 0) {
                return;
            }
            stream.write_proto_string(flag_index, field.string_value);
        }

        protected void write_bytes_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                List<byte[]> vec = field.object_value as List<byte[]> ;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    byte[] bytes = vec[v_index];
                    // A null element is passed with length 0 rather than skipped.
                    int len = 0;
                    if (bytes != null) {
                        len = bytes.Length;
                    }
                    stream.write_proto_bytes(flag_index, bytes, 0, len);
                }
                return;
            }
            // A single bytes value is held in object_value, not in a typed slot member.
            byte[] value = field.object_value as byte[];
            if (value == null || value.Length <= 0) {
                return;
            }
            stream.write_proto_bytes(flag_index, value, 0, value.Length);
        }

        protected void write_message_value(ProtoWriterStream stream, UInt64 flag_index, ProtoField field)
        {
            if (field.is_array()) {
                IList vec = field.object_value as  IList;
                if (vec == null || vec.Count <= 0) {
                    return;
                }
                // Each element is encoded by write_proto_message under the same field number. An
                // element that is not a ProtoMessage ends the loop, and the elements after it are
                // not written.
                for (int v_index = 0; v_index < vec.Count; ++v_index) {
                    ProtoMessage msg = vec[v_index] as ProtoMessage;
                    if (msg == null) {
                        return;
                    }
                    stream.write_proto_message(flag_index, msg);
                }
                return;
            }
            // A null nested message writes nothing, so the reader sees the field as absent.
            ProtoMessage value = field.object_value as ProtoMessage;
            if (value == null) {
                return;
            }
            stream.write_proto_message(flag_index, value);
        }

        /// <summary>
        /// Base no-op; overrides reset, call unserialize_stream, then copy the slots back into
        /// their members.
        /// </summary>
        public virtual void Deserialize(ProtoReaderStream stream)
        {
        }

        /// <summary>
        /// Entries may come in any order and may repeat. Each is routed by its own key, so list
        /// fields accumulate and single fields keep the last value.
        /// </summary>
        protected void unserialize_stream(ProtoReaderStream stream)
        {
            // Runs until the reader reports no bytes left; each pass reads one key, which gives
            // the field number and the wire type.
            while(stream.readable_bytes() > 0) {
                UInt64 wire_type = 0;
                UInt64 flag_index = 0;
                stream.read_key(ref flag_index, ref wire_type);
                // Field numbers 1 to m_field_size go to slot flag_index - 1; with six slots, for
                // example, field 6 lands in m_field_list[5]. The slot's declared type, not the
                // wire type from the key, selects the reader.
                if (check_flag_index(flag_index)) {
                    int l_index = (int)(flag_index);
                    ProtoField field = m_field_list[l_index - 1];
                    UInt64 field_type = field.base_field_type();
                    switch (field_type) {
                    case ProtoField.TYPE_BOOL:
                        read_bool_value(stream, field);
                        break;
                    case ProtoField.TYPE_INT32:
                        read_int32_value(stream, field);
                        break;
                    case ProtoField.TYPE_UINT32:
                        read_uint32_value(stream, field);
                        break;
                    case ProtoField.TYPE_INT64:
                        read_int64_value(stream, field);
                        break;
                    case ProtoField.TYPE_UINT64:
                        read_uint64_value(stream, field);
                        break;
                    case ProtoField.TYPE_FLOAT:
                        read_float_value(stream, field);
                        break;
                    case ProtoField.TYPE_DOUBLE:
                        read_double_value(stream, field);
                        break;
                    case ProtoField.TYPE_STRING:
                        read_string_value(stream, field);
                        break;
                    case ProtoField.TYPE_MESSAGE:
                        read_message_value(stream, field);
                        break;
                    case ProtoField.TYPE_BYTES:
                        read_bytes_value(stream, field);
                        break;
                    default:
                        break;
                    }
                } else {
                    // An unknown field number is skipped by consuming a value of the size its wire
                    // type implies: a varint, an 8-byte value, a length-prefixed block whose
                    // buffer goes back to the block pool, or a 4-byte value.
                    switch (wire_type) {
                    case ProtoWriterStream.VARINT:
                        stream.read_int64();
                        break;
                    case ProtoWriterStream.I64:
                        stream.read_double();
                        break;
                    case ProtoWriterStream.LEN:
                    {
                        byte[] bytes = stream.read_array_bytes();
                        ProtoFactory.Instance().block_pool().push(bytes);
                        break;
                    }
                    case ProtoWriterStream.I32:
                        stream.read_float();
                        break;
                    // Any other wire type consumes nothing here.
                    default:
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts 1 through m_field_size inclusive and treats 0 or anything larger as unknown.
        /// With m_field_size = 3, fields 1, 2 and 3 pass and 4 is skipped.
        /// </summary>
        protected bool check_flag_index(UInt64 flag_index)
        {
            if (flag_index > 0 && flag_index <= m_field_size)
                return true;
            return false;
        }

        protected void read_bool_value(ProtoReaderStream stream, ProtoField field)
        {
            // Each call reads one entry, so a repeated field grows its list by one element per
            // key. The list is created on the first entry if the slot holds none.
            if (field.is_array()) {
                List<bool> vec = null;
                if (field.object_value == null) {
                    vec = new List<bool>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<bool>;
                }
                // Any nonzero int32 becomes true.
                vec.Add(stream.read_int32() != 0 ? true : false);
                return;
            }
            // A single bool is kept as the received int32 in int32_value, which matches how
            // serialize_stream writes it.
            field.int32_value = stream.read_int32();
        }

        protected void read_int32_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<Int32> vec = null;
                if (field.object_value == null) {
                    vec = new List<Int32>();
                    field.object_value = vec;
                } else {
                    // If the slot already holds a list, such as a message's own list bound by
                    // reset, entries are appended to it, so the subclass sees them without
                    // copying.
                    vec = field.object_value as List<Int32>;
                }
                vec.Add(stream.read_int32());
                return;
            }
            // A later entry for the same field overwrites an earlier one.
            field.int32_value = stream.read_int32();
        }

        protected void read_uint32_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<UInt32> vec = null;
                if (field.object_value == null) {
                    vec = new List<UInt32>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<UInt32>;
                }
                vec.Add(stream.read_uint32());
                return;
            }
            field.uint32_value = stream.read_uint32();
        }

        protected void read_int64_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<Int64> vec = null;
                if (field.object_value == null) {
                    vec = new List<Int64>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<Int64>;
                }
                vec.Add(stream.read_int64());
                return;
            }
            field.int64_value = stream.read_int64();
        }

        protected void read_uint64_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<UInt64> vec = null;
                if (field.object_value == null) {
                    vec = new List<UInt64>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<UInt64>;
                }
                vec.Add(stream.read_uint64());
                return;
            }
            field.uint64_value = stream.read_uint64();
        }

        protected void read_float_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<float> vec = null;
                if (field.object_value == null) {
                    vec = new List<float>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<float>;
                }
                vec.Add(stream.read_float());
                return;
            }
            field.float_value = stream.read_float();
        }

        /// <summary>
        /// Reads one double per entry into double_value or, for an array slot, appends it to a
        /// List&lt;double&gt;; this is how YulingNode's mId is filled.
        /// </summary>
        protected void read_double_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<double> vec = null;
                if (field.object_value == null) {
                    vec = new List<double>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<double>;
                }
                vec.Add(stream.read_double());
                return;
            }
            field.double_value = stream.read_double();
        }

        protected void read_string_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<string> vec = null;
                if (field.object_value == null) {
                    vec = new List<string>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<string>;
                }
                // Strings are appended like the other scalar lists, and ActivityList relies on
                // this to fill its bound list.
                vec.Add(stream.read_string());
                return;
            }
            field.string_value = stream.read_string();
        }

        protected void read_bytes_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                List<byte[]> vec = null;
                if (field.object_value == null) {
                    vec = new List<byte[]>();
                    field.object_value = vec;
                } else {
                    vec = field.object_value as List<byte[]>;
                }
                vec.Add(stream.read_array_bytes());
                return;
            }
            // A single bytes value replaces object_value with the newly read array.
            field.object_value = stream.read_array_bytes();
       }

        protected void read_message_value(ProtoReaderStream stream, ProtoField field)
        {
            if (field.is_array()) {
                // Repeated messages collect in an ArrayList. A slot holding any other list type,
                // such as a generic List of messages, fails this cast and is replaced by a new
                // ArrayList.
                ArrayList vec = field.object_value as ArrayList;
                if (vec == null) {
                    vec = new ArrayList();
                    field.object_value = vec;
                }
                int offset = 0;
                int len = 0;
                // read_message_byte returns a buffer plus the offset and length of the nested
                // message inside it; a null buffer or zero length adds no element.
                byte[] bytes = stream.read_message_byte(ref offset, ref len);
                if (bytes == null || len <= 0) {
                    return;
                }
                // Wraps only that slice of the buffer, writable and with the buffer exposed, so
                // the nested reader works without copying the bytes.
                System.IO.MemoryStream readstream = new System.IO.MemoryStream(bytes, offset, len, true, true);
                ProtoFactory factory = ProtoFactory.Instance();
                // The element type comes from the field_type_name set in the subclass's reset. The
                // factory builds the instance, which decodes itself through a pooled reader that
                // is disposed afterwards.
                ProtoMessage msg = factory.create_instance(field.field_type_name);
                ProtoReaderStream tmp_stream = factory.reader_pool().pop() as ProtoReaderStream;
                tmp_stream.set_stream(readstream, offset, len);
                msg.Deserialize(tmp_stream);
                tmp_stream.Dispose();
                if (msg != null) {
                    vec.Add(msg);
                }
                return;
            }
            int l_offset = 0;
            int l_len = 0;
            // The single-message path mirrors the list path but stores the new instance straight
            // into object_value, replacing whatever object the slot held; an empty nested message
            // leaves the slot unchanged.
            byte[] bytes1 = stream.read_message_byte(ref l_offset, ref l_len);
            if (bytes1 == null || l_len <= 0) {
                return;
            }
            System.IO.MemoryStream readstream1 = new System.IO.MemoryStream(bytes1, l_offset, l_len, true, true);
            ProtoFactory factory1 = ProtoFactory.Instance();
            ProtoMessage msg1 = factory1.create_instance(field.field_type_name);
            ProtoReaderStream tmp_stream1 = factory1.reader_pool().pop() as ProtoReaderStream;
            tmp_stream1.set_stream(readstream1, l_offset, l_len);
            msg1.Deserialize(tmp_stream1);
            tmp_stream1.Dispose();
            field.object_value = msg1;
        }
    }
}

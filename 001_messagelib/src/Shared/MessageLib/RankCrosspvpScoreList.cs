/*
 * Wraps a list of RankCrosspvpScore messages as one pooled message with a single list slot. reset
 * disposes every held element and empties the list, and Serialize points the slot at the list.
 * Deserialize rebuilds the list from the IList that unserialize_stream leaves in the slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace msg{
public class RankCrosspvpScoreList : ProtoMessage, IDisposable, IObjectInPool{
	public List<msg.RankCrosspvpScore> list= new List<msg.RankCrosspvpScore>();
	public RankCrosspvpScoreList(){
		m_field_size=1;
		init_fields();
		reset();
	}

	public void reset(){
		ProtoField field = m_field_list[0];
		field.field_type=108;//list
		field.field_type_name="RankCrosspvpScore";
		if(list!=null && list.Count>0){
			for(int i=0; i<list.Count; i++){
				list[i].Dispose();
			}
			list.Clear();
		}
		// Deserialize nulls the slot, so this branch links it back to list on the next reset. A
		// slot that still holds a list has that list emptied instead.
		if(field.object_value==null){
			field.object_value=list;
		}else{
			(field.object_value as IList).Clear();
		}
	}

	public void Dispose(){
		ProtoFactory.Instance().recycle_instance<RankCrosspvpScoreList>("RankCrosspvpScoreList", this);
	}

	public override void Serialize(ProtoWriterStream stream){
		m_field_list[0].object_value=list;
		serialize_stream(stream);
	}

	public override void Deserialize(ProtoReaderStream stream){
		reset();
		unserialize_stream(stream);
		ProtoField field = null;

		field= m_field_list[0];
		// Elements are cast with as, so an entry of another type is added as null. With three
		// entries in the slot, list ends with three and the source is cleared to zero.
		IList _object_value = field.object_value as IList;
		field.object_value=null;
		if(_object_value!=null){
			for(int i=0;i<_object_value.Count; i++){
				list.Add(_object_value[i] as msg.RankCrosspvpScore);
			}
			_object_value.Clear();
		}
	}
}

}

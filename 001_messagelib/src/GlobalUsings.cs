// Field-type class names some generated messages use for msg.EDataType
global using PDT = msg.EDataType;
global using FieldType = msg.EDataType;
global using SERIALIZE_FIELD_TYPE = msg.EDataType;
global using Descriptor = msg.EDataType;
global using ProtoFieldType = msg.EDataType;

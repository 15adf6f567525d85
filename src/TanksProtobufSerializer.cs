/*
 * Converts five vector_data types to and from the protobuf wire format by hand-written
 * field-by-field writers and readers plugged into protobuf-net's TypeModel. The library asks
 * GetKeyImpl for a type's key, which is the type's index in knownTypes. It then calls Serialize or
 * Deserialize with that key, and each switch sends the call to the matching static Write or Read
 * overload. Data is the root message: it nests one Header, a sequence of NodeData and a sequence
 * of WayData, and each WayData nests its own TagData entries, all as length-delimited sub-items.
 * Every reader loops over field headers, creates its target object lazily on the first field,
 * registers it with NoteObject, and keeps unrecognised fields as extension data that the writer
 * appends again.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A stateless model: its only state is the static knownTypes table, so one instance can be shared.
/// </summary>
public sealed class TanksProtobufSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes all seven Header fields in order 1 to 7, including zero values, with no
	/// default-skipping. Ints use SignedVariant (zigzag varint), doubles use Fixed64 and the float
	/// uses Fixed32.
	/// </summary>
	private static void Write(global::vector_data.Header obj, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact Header type is accepted; a subclass instance throws instead of losing its
		// extra members silently.
		if (obj.GetType() != typeof(global::vector_data.Header))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::vector_data.Header), obj.GetType());
		}
		// Zigzag encoding keeps small negative values short: -1 goes on the wire as varint 1 and 1
		// as varint 2.
		int num = obj.CLEANED_DATA_SAVE_BINARY_MAGIC;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		double num2 = obj.minlat;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
		global::ProtoBuf.ProtoWriter.WriteDouble(num2, dest);
		double num3 = obj.minlon;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
		global::ProtoBuf.ProtoWriter.WriteDouble(num3, dest);
		double num4 = obj.maxlat;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
		global::ProtoBuf.ProtoWriter.WriteDouble(num4, dest);
		double num5 = obj.maxlon;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, dest);
		global::ProtoBuf.ProtoWriter.WriteDouble(num5, dest);
		int num6 = obj.biggest_network_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.SignedVariant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
		float num7 = obj.biggest_network_length;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(num7, dest);
		// Re-emits any unknown fields that Read stored on this object, so fields this model does
		// not know survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fills obj, or a new Header when obj is null, from fields until ReadFieldHeader returns 0 at
	/// the end of the sub-item or stream. Fields may arrive in any order. A field number that
	/// repeats overwrites the earlier value.
	/// </summary>
	private static global::vector_data.Header Read(global::vector_data.Header obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										// Unknown field numbers are not skipped and lost; they are
										// stored on the object as extension data for the writer to
										// append.
										if (obj == null)
										{
											global::vector_data.Header header = new global::vector_data.Header();
											// NoteObject registers the new instance with the
											// reader before any value is assigned. Every branch
											// repeats this lazy create-and-register step.
											global::ProtoBuf.ProtoReader.NoteObject(header, source);
											obj = header;
										}
										source.AppendExtensionData(obj);
									}
									else
									{
										if (obj == null)
										{
											global::vector_data.Header header2 = new global::vector_data.Header();
											global::ProtoBuf.ProtoReader.NoteObject(header2, source);
											obj = header2;
										}
										obj.biggest_network_length = source.ReadSingle();
									}
								}
								else
								{
									if (obj == null)
									{
										global::vector_data.Header header3 = new global::vector_data.Header();
										global::ProtoBuf.ProtoReader.NoteObject(header3, source);
										obj = header3;
									}
									// The hint makes ReadInt32 undo the zigzag encoding that Write
									// applied to field 6, so negative ids decode to the same
									// value.
									source.Hint(global::ProtoBuf.WireType.SignedVariant);
									obj.biggest_network_id = source.ReadInt32();
								}
							}
							else
							{
								if (obj == null)
								{
									global::vector_data.Header header4 = new global::vector_data.Header();
									global::ProtoBuf.ProtoReader.NoteObject(header4, source);
									obj = header4;
								}
								obj.maxlon = source.ReadDouble();
							}
						}
						else
						{
							if (obj == null)
							{
								global::vector_data.Header header5 = new global::vector_data.Header();
								global::ProtoBuf.ProtoReader.NoteObject(header5, source);
								obj = header5;
							}
							obj.maxlat = source.ReadDouble();
						}
					}
					else
					{
						if (obj == null)
						{
							global::vector_data.Header header6 = new global::vector_data.Header();
							global::ProtoBuf.ProtoReader.NoteObject(header6, source);
							obj = header6;
						}
						obj.minlon = source.ReadDouble();
					}
				}
				else
				{
					if (obj == null)
					{
						global::vector_data.Header header7 = new global::vector_data.Header();
						global::ProtoBuf.ProtoReader.NoteObject(header7, source);
						obj = header7;
					}
					obj.minlat = source.ReadDouble();
				}
			}
			else
			{
				if (obj == null)
				{
					global::vector_data.Header header8 = new global::vector_data.Header();
					global::ProtoBuf.ProtoReader.NoteObject(header8, source);
					obj = header8;
				}
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				obj.CLEANED_DATA_SAVE_BINARY_MAGIC = source.ReadInt32();
			}
		}
		// A message with no fields at all still returns a fresh Header rather than null, so
		// callers can rely on a non-null result.
		if (obj == null)
		{
			global::vector_data.Header header9 = new global::vector_data.Header();
			global::ProtoBuf.ProtoReader.NoteObject(header9, source);
			obj = header9;
		}
		return obj;
	}

	/// <summary>
	/// Writes the four NodeData fields unconditionally: the two ids as zigzag varints and the
	/// coordinates as Fixed64 doubles.
	/// </summary>
	private static void Write(global::vector_data.NodeData obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::vector_data.NodeData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::vector_data.NodeData), obj.GetType());
		}
		int num = obj.m_NetworkID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		int num2 = obj.node_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		double num3 = obj.loc_lat;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
		global::ProtoBuf.ProtoWriter.WriteDouble(num3, dest);
		double num4 = obj.loc_lon;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed64, dest);
		global::ProtoBuf.ProtoWriter.WriteDouble(num4, dest);
		// Unknown fields captured by Read are written back after the known ones.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Same lazy-create loop as the Header reader, for fields 1 to 4; any other field number goes
	/// to extension data.
	/// </summary>
	private static global::vector_data.NodeData Read(global::vector_data.NodeData obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (obj == null)
							{
								global::vector_data.NodeData nodeData = new global::vector_data.NodeData();
								global::ProtoBuf.ProtoReader.NoteObject(nodeData, source);
								obj = nodeData;
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								global::vector_data.NodeData nodeData2 = new global::vector_data.NodeData();
								global::ProtoBuf.ProtoReader.NoteObject(nodeData2, source);
								obj = nodeData2;
							}
							obj.loc_lon = source.ReadDouble();
						}
					}
					else
					{
						if (obj == null)
						{
							global::vector_data.NodeData nodeData3 = new global::vector_data.NodeData();
							global::ProtoBuf.ProtoReader.NoteObject(nodeData3, source);
							obj = nodeData3;
						}
						obj.loc_lat = source.ReadDouble();
					}
				}
				else
				{
					if (obj == null)
					{
						global::vector_data.NodeData nodeData4 = new global::vector_data.NodeData();
						global::ProtoBuf.ProtoReader.NoteObject(nodeData4, source);
						obj = nodeData4;
					}
					// Field 2 was written as SignedVariant, so the reader must be hinted the same
					// way before ReadInt32.
					source.Hint(global::ProtoBuf.WireType.SignedVariant);
					obj.node_id = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					global::vector_data.NodeData nodeData5 = new global::vector_data.NodeData();
					global::ProtoBuf.ProtoReader.NoteObject(nodeData5, source);
					obj = nodeData5;
				}
				// Field 1 is also zigzag-encoded and needs the same hint as field 2.
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				obj.m_NetworkID = source.ReadInt32();
			}
		}
		// Guarantees a non-null NodeData even for an empty sub-item.
		if (obj == null)
		{
			global::vector_data.NodeData nodeData6 = new global::vector_data.NodeData();
			global::ProtoBuf.ProtoReader.NoteObject(nodeData6, source);
			obj = nodeData6;
		}
		return obj;
	}

	/// <summary>
	/// Unlike the other writers, this one skips default values. fnv_k is always written as an
	/// unsigned plain varint (no zigzag). name is written only when non-null and non-empty, and
	/// layer and thing only when non-zero.
	/// </summary>
	private static void Write(global::vector_data.TagData obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::vector_data.TagData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::vector_data.TagData), obj.GetType());
		}
		// Field 1 uses Variant rather than SignedVariant because the value is unsigned; its reader
		// therefore needs no hint.
		uint num = obj.fnv_k;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
		string name = obj.name;
		if (name != null)
		{
			// An empty name produces no field, so after a read name keeps whatever value the
			// TagData instance already had.
			if (name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
		}
		uint num2 = obj.layer;
		// With layer 0 nothing is written; with layer 3 the writer emits field header 3 and varint
		// 3. The reader then leaves an absent field untouched.
		if (num2 > 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
		}
		uint num3 = obj.thing;
		if (num3 > 0u)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(num3, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads TagData fields 1 to 4 into obj, or into a new instance; any other field goes to
	/// extension data.
	/// </summary>
	private static global::vector_data.TagData Read(global::vector_data.TagData obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (obj == null)
							{
								global::vector_data.TagData tagData = new global::vector_data.TagData();
								global::ProtoBuf.ProtoReader.NoteObject(tagData, source);
								obj = tagData;
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								global::vector_data.TagData tagData2 = new global::vector_data.TagData();
								global::ProtoBuf.ProtoReader.NoteObject(tagData2, source);
								obj = tagData2;
							}
							obj.thing = source.ReadUInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							global::vector_data.TagData tagData3 = new global::vector_data.TagData();
							global::ProtoBuf.ProtoReader.NoteObject(tagData3, source);
							obj = tagData3;
						}
						obj.layer = source.ReadUInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						global::vector_data.TagData tagData4 = new global::vector_data.TagData();
						global::ProtoBuf.ProtoReader.NoteObject(tagData4, source);
						obj = tagData4;
					}
					// Only a non-null string replaces name, so the existing value stays otherwise.
					string text = source.ReadString();
					if (text != null)
					{
						obj.name = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::vector_data.TagData tagData5 = new global::vector_data.TagData();
					global::ProtoBuf.ProtoReader.NoteObject(tagData5, source);
					obj = tagData5;
				}
				obj.fnv_k = source.ReadUInt32();
			}
		}
		// An empty TagData sub-item still yields a new instance; the WayData reader relies on this
		// when it adds tags to its list.
		if (obj == null)
		{
			global::vector_data.TagData tagData6 = new global::vector_data.TagData();
			global::ProtoBuf.ProtoReader.NoteObject(tagData6, source);
			obj = tagData6;
		}
		return obj;
	}

	/// <summary>
	/// way_id is always written. validity is written only when false, so a true value is encoded by
	/// the field's absence. Node ids are written unpacked, each as its own field 3 entry. Tags are
	/// written as nested field 4 sub-items.
	/// </summary>
	private static void Write(global::vector_data.WayData obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::vector_data.WayData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::vector_data.WayData), obj.GetType());
		}
		int num = obj.way_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		// A true validity writes nothing, and Read then leaves validity as the WayData instance
		// already holds it.
		if (!obj.validity)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(obj.validity, dest);
		}
		List<int> interconnected_node_ids = obj.interconnected_node_ids;
		if (interconnected_node_ids != null)
		{
			// One field header per id; the reader accepts this unpacked form as well as a packed
			// block.
			foreach (int num2 in interconnected_node_ids)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
			}
		}
		List<global::vector_data.TagData> tags = obj.tags;
		if (tags != null)
		{
			foreach (global::vector_data.TagData tagData in tags)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem must bracket the nested Write so the length prefix
				// of the field 4 sub-item covers exactly the tag's bytes.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tagData, dest);
				TanksProtobufSerializer.Write(tagData, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads WayData fields. Repeated fields 3 and 4 are collected in batches of consecutive
	/// entries with the same field number. Field 3 also accepts the packed, length-delimited form.
	/// </summary>
	private static global::vector_data.WayData Read(global::vector_data.WayData obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (obj == null)
							{
								global::vector_data.WayData wayData = new global::vector_data.WayData();
								global::ProtoBuf.ProtoReader.NoteObject(wayData, source);
								obj = wayData;
							}
							source.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								global::vector_data.WayData wayData2 = new global::vector_data.WayData();
								global::ProtoBuf.ProtoReader.NoteObject(wayData2, source);
								obj = wayData2;
							}
							List<global::vector_data.TagData> list = obj.tags;
							if (list == null)
							{
								list = new List<global::vector_data.TagData>();
							}
							// The current field number is kept so TryReadFieldHeader consumes only
							// further consecutive field 4 entries. A different field ends the
							// batch and the outer loop handles it.
							int num = source.FieldNumber;
							do
							{
								global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
								// Passing null makes the TagData reader build a fresh instance for
								// each sub-item instead of merging into a previous tag.
								global::vector_data.TagData tagData = TanksProtobufSerializer.Read((global::vector_data.TagData)null, source);
								global::ProtoBuf.ProtoReader.EndSubItem(token, source);
								list.Add(tagData);
							}
							while (source.TryReadFieldHeader(num));
						}
					}
					else
					{
						if (obj == null)
						{
							global::vector_data.WayData wayData3 = new global::vector_data.WayData();
							global::ProtoBuf.ProtoReader.NoteObject(wayData3, source);
							obj = wayData3;
						}
						List<int> list2 = obj.interconnected_node_ids;
						if (list2 == null)
						{
							list2 = new List<int>();
						}
						// Wire type String means field 3 arrived packed, as one length-delimited
						// block of zigzag varints. Any other wire type means a single id per field
						// header.
						if (source.WireType != global::ProtoBuf.WireType.String)
						{
							int num = source.FieldNumber;
							do
							{
								// Each id was zigzag-encoded by Write, so the hint is needed
								// before every ReadInt32.
								source.Hint(global::ProtoBuf.WireType.SignedVariant);
								list2.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(num));
						}
						else
						{
							global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// HasSubValue reads ids until the packed block's length is used up;
							// EndSubItem then returns the reader to the outer message.
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.SignedVariant, source))
							{
								source.Hint(global::ProtoBuf.WireType.SignedVariant);
								list2.Add(source.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
						}
					}
				}
				else
				{
					if (obj == null)
					{
						global::vector_data.WayData wayData4 = new global::vector_data.WayData();
						global::ProtoBuf.ProtoReader.NoteObject(wayData4, source);
						obj = wayData4;
					}
					// A false from the writer, or an explicit true from another encoder,
					// overwrites validity directly.
					obj.validity = source.ReadBoolean();
				}
			}
			else
			{
				if (obj == null)
				{
					global::vector_data.WayData wayData5 = new global::vector_data.WayData();
					global::ProtoBuf.ProtoReader.NoteObject(wayData5, source);
					obj = wayData5;
				}
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				obj.way_id = source.ReadInt32();
			}
		}
		// An empty WayData sub-item still yields a new instance.
		if (obj == null)
		{
			global::vector_data.WayData wayData6 = new global::vector_data.WayData();
			global::ProtoBuf.ProtoReader.NoteObject(wayData6, source);
			obj = wayData6;
		}
		return obj;
	}

	/// <summary>
	/// Writes the header as a field 1 sub-item when present, then every node as a field 2 sub-item,
	/// then every way as a field 3 sub-item. Null lists are skipped, so an empty or null collection
	/// writes nothing.
	/// </summary>
	private static void Write(global::vector_data.Data obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::vector_data.Data))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::vector_data.Data), obj.GetType());
		}
		global::vector_data.Header header = obj.header;
		if (header != null)
		{
			// Field 1 uses the String wire type because a nested message is length-delimited on
			// the wire.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(header, dest);
			TanksProtobufSerializer.Write(header, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		List<global::vector_data.NodeData> node_data = obj.node_data;
		if (node_data != null)
		{
			foreach (global::vector_data.NodeData nodeData in node_data)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(nodeData, dest);
				TanksProtobufSerializer.Write(nodeData, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
			}
		}
		List<global::vector_data.WayData> way_data = obj.way_data;
		if (way_data != null)
		{
			foreach (global::vector_data.WayData wayData in way_data)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(wayData, dest);
				TanksProtobufSerializer.Write(wayData, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
			}
		}
		// Unknown top-level fields kept by Read are written after the known ones.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the root message. Node and way sub-items are collected in batches of consecutive
	/// same-numbered fields, and a header sub-item is merged into any existing header.
	/// </summary>
	private static global::vector_data.Data Read(global::vector_data.Data obj, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (obj == null)
						{
							global::vector_data.Data data = new global::vector_data.Data();
							global::ProtoBuf.ProtoReader.NoteObject(data, source);
							obj = data;
						}
						source.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							global::vector_data.Data data2 = new global::vector_data.Data();
							global::ProtoBuf.ProtoReader.NoteObject(data2, source);
							obj = data2;
						}
						List<global::vector_data.WayData> list = obj.way_data;
						if (list == null)
						{
							list = new List<global::vector_data.WayData>();
						}
						// Keeps reading field 3 entries while they follow one another. Each entry
						// is a WayData sub-item read into a new instance.
						int num = source.FieldNumber;
						do
						{
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							global::vector_data.WayData wayData = TanksProtobufSerializer.Read((global::vector_data.WayData)null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							list.Add(wayData);
						}
						while (source.TryReadFieldHeader(num));
					}
				}
				else
				{
					if (obj == null)
					{
						global::vector_data.Data data3 = new global::vector_data.Data();
						global::ProtoBuf.ProtoReader.NoteObject(data3, source);
						obj = data3;
					}
					List<global::vector_data.NodeData> list2 = obj.node_data;
					if (list2 == null)
					{
						list2 = new List<global::vector_data.NodeData>();
					}
					// The same batching as for ways, using field 2 and new NodeData instances.
					int num = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::vector_data.NodeData nodeData = TanksProtobufSerializer.Read((global::vector_data.NodeData)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
						list2.Add(nodeData);
					}
					while (source.TryReadFieldHeader(num));
				}
			}
			else
			{
				if (obj == null)
				{
					global::vector_data.Data data4 = new global::vector_data.Data();
					global::ProtoBuf.ProtoReader.NoteObject(data4, source);
					obj = data4;
				}
				// The existing header is passed in, so a header split across several field 1
				// entries merges field by field rather than being replaced.
				global::vector_data.Header header = obj.header;
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::vector_data.Header value = TanksProtobufSerializer.Read(header, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
				// Read(Header) always returns an instance, so in practice this assignment always
				// happens.
				if (value != null)
				{
					obj.header = value;
				}
			}
		}
		// An empty input stream still returns a new Data root.
		if (obj == null)
		{
			global::vector_data.Data data6 = new global::vector_data.Data();
			global::ProtoBuf.ProtoReader.NoteObject(data6, source);
			obj = data6;
		}
		return obj;
	}

	/// <summary>
	/// The key is the type's index in knownTypes, for example WayData gives 3. A type not in the
	/// table gives -1, which no switch case handles.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		return Array.IndexOf<Type>(TanksProtobufSerializer.knownTypes, type);
	}

	/// <summary>
	/// The key selects the writer by the same index order as knownTypes. A key outside 0 to 4
	/// writes nothing at all.
	/// </summary>
	protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
	{
		switch (key)
		{
		case 0:
			TanksProtobufSerializer.Write((global::vector_data.Header)value, dest);
			break;
		case 1:
			TanksProtobufSerializer.Write((global::vector_data.NodeData)value, dest);
			break;
		case 2:
			TanksProtobufSerializer.Write((global::vector_data.TagData)value, dest);
			break;
		case 3:
			TanksProtobufSerializer.Write((global::vector_data.WayData)value, dest);
			break;
		case 4:
			TanksProtobufSerializer.Write((global::vector_data.Data)value, dest);
			break;
		}
	}

	/// <summary>
	/// value is either null or an existing instance to merge into; each reader handles both cases.
	/// An unrecognised key returns null.
	/// </summary>
	protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
	{
		switch (key)
		{
		case 0:
			return TanksProtobufSerializer.Read((global::vector_data.Header)value, source);
		case 1:
			return TanksProtobufSerializer.Read((global::vector_data.NodeData)value, source);
		case 2:
			return TanksProtobufSerializer.Read((global::vector_data.TagData)value, source);
		case 3:
			return TanksProtobufSerializer.Read((global::vector_data.WayData)value, source);
		case 4:
			return TanksProtobufSerializer.Read((global::vector_data.Data)value, source);
		default:
			return null;
		}
	}

	public TanksProtobufSerializer()
	{
	}

	/// <summary>
	/// The order of this array defines the keys 0 to 4 used by both switches. Reordering or
	/// inserting types here without changing the case labels would send values to the wrong Write
	/// or Read overload.
	/// </summary>
	private static readonly Type[] knownTypes = new Type[]
	{
		typeof(global::vector_data.Header),
		typeof(global::vector_data.NodeData),
		typeof(global::vector_data.TagData),
		typeof(global::vector_data.WayData),
		typeof(global::vector_data.Data)
	};
}

/*
 * Round-trips vector_data objects through TanksProtobufSerializer using in-memory byte arrays.
 * Write serializes any object to bytes and Read deserializes bytes as a given type, each with a
 * fresh serializer. The tests check four things: a full map survives field for field, a way
 * produces exact protobuf bytes, packed node ids are accepted with unknown fields preserved, and
 * subclasses are refused.
 */
using System;
using System.IO;
using Xunit;

public class TanksProtobufSerializerTests
{
	/// <summary>
	/// Exists only so a NodeData subclass can be put in a list and refused when written.
	/// </summary>
	private class SubNodeData : global::vector_data.NodeData
	{
	}

	private static byte[] Write(object value)
	{
		MemoryStream stream = new MemoryStream();
		new TanksProtobufSerializer().Serialize(stream, value);
		return stream.ToArray();
	}

	private static T Read<T>(byte[] bytes)
	{
		return (T)new TanksProtobufSerializer().Deserialize(new MemoryStream(bytes), null, typeof(T));
	}

	[Fact]
	public void MapComesBackFieldForField()
	{
		global::vector_data.Data data = new global::vector_data.Data();
		data.header = new global::vector_data.Header { CLEANED_DATA_SAVE_BINARY_MAGIC = 0x7A4B, minlat = -33.5, minlon = 151.25, maxlat = -33.25, maxlon = 151.5, biggest_network_id = 3, biggest_network_length = 12.5f };
		data.node_data.Add(new global::vector_data.NodeData { m_NetworkID = 3, node_id = -7, loc_lat = -33.4, loc_lon = 151.3 });
		data.node_data.Add(new global::vector_data.NodeData { m_NetworkID = -1, node_id = 8, loc_lat = -33.3, loc_lon = 151.4 });
		global::vector_data.WayData way = new global::vector_data.WayData { way_id = 11, validity = false };
		way.interconnected_node_ids.AddRange(new[] { -7, 8 });
		way.tags.Add(new global::vector_data.TagData { fnv_k = 0xDEADBEEF, name = "highway", layer = 2, thing = 5 });
		way.tags.Add(new global::vector_data.TagData { fnv_k = 9 });
		data.way_data.Add(way);
		data.way_data.Add(new global::vector_data.WayData { way_id = -12 });

		global::vector_data.Data read = Read<global::vector_data.Data>(Write(data));

		global::vector_data.Header h = read.header;
		Assert.Equal((0x7A4B, -33.5, 151.25, -33.25, 151.5, 3, 12.5f), (h.CLEANED_DATA_SAVE_BINARY_MAGIC, h.minlat, h.minlon, h.maxlat, h.maxlon, h.biggest_network_id, h.biggest_network_length));
		Assert.Equal(new[] { (3, -7, -33.4, 151.3), (-1, 8, -33.3, 151.4) }, read.node_data.ConvertAll(n => (n.m_NetworkID, n.node_id, n.loc_lat, n.loc_lon)));
		Assert.Equal(new[] { (11, false), (-12, true) }, read.way_data.ConvertAll(w => (w.way_id, w.validity)));
		Assert.Equal(new[] { -7, 8 }, read.way_data[0].interconnected_node_ids);
		Assert.Empty(read.way_data[1].interconnected_node_ids);
		Assert.Equal(new[] { (0xDEADBEEF, "highway", 2u, 5u), (9u, "", 0u, 0u) }, read.way_data[0].tags.ConvertAll(t => (t.fnv_k, t.name, t.layer, t.thing)));
	}

	[Fact]
	public void WayIsWrittenWithItsFieldNumbersAndWireTypesAndNoDefaults()
	{
		global::vector_data.WayData way = new global::vector_data.WayData { way_id = 1 };
		way.interconnected_node_ids.AddRange(new[] { -1, 2 });
		way.tags.Add(new global::vector_data.TagData { fnv_k = 5 });

		// Field 1 holds way_id 1, zigzag-encoded as 0x02. Each node id goes out as its own field-3
		// varint: -1 as 0x01 and 2 as 0x04. The tag is field 4 with length 2 and holds fnv_k 5.
		// The true validity and the empty name are not written.
		Assert.Equal(new byte[] { 0x08, 0x02, 0x18, 0x01, 0x18, 0x04, 0x22, 0x02, 0x08, 0x05 }, Write(way));
	}

	[Fact]
	public void PackedNodeIdsAreReadAndUnknownFieldsAreWrittenAgain()
	{
		// Field 3 arrives packed: 0x1A, length 3, then the zigzag bytes 01 04 03 for -1, 2 and -2.
		// Field 9 (0x48), with value 7, is not a WayData field.
		byte[] sent = { 0x08, 0x02, 0x1A, 0x03, 0x01, 0x04, 0x03, 0x48, 0x07 };

		global::vector_data.WayData way = Read<global::vector_data.WayData>(sent);

		Assert.Equal(new[] { -1, 2, -2 }, way.interconnected_node_ids);
		// When written again, the ids come out unpacked as separate 0x18 entries, and the unknown
		// field 9 follows them.
		Assert.Equal(new byte[] { 0x08, 0x02, 0x18, 0x01, 0x18, 0x04, 0x18, 0x03, 0x48, 0x07 }, Write(way));
	}

	[Fact]
	public void SubclassOfAMessageIsRefused()
	{
		global::vector_data.Data data = new global::vector_data.Data();
		data.node_data.Add(new SubNodeData());

		InvalidOperationException error = Assert.Throws<InvalidOperationException>(() => Write(data));
		Assert.Equal("Unexpected sub-type: " + typeof(SubNodeData).FullName, error.Message);
	}
}

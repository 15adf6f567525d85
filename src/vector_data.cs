/*
 * Declares the map model that TanksProtobufSerializer writes and reads. A Data root holds one
 * Header and lists of nodes and ways, and each way lists node ids and carries TagData entries.
 * Every class derives from ProtoBuf.Extensible, which the tests show keeps unknown fields read
 * from input so they are written out again.
 */
using System.Collections.Generic;

namespace vector_data
{
	public class Header : global::ProtoBuf.Extensible
	{
		public int CLEANED_DATA_SAVE_BINARY_MAGIC;

		public double minlat;

		public double minlon;

		public double maxlat;

		public double maxlon;

		public int biggest_network_id;

		public float biggest_network_length;
	}

	public class NodeData : global::ProtoBuf.Extensible
	{
		public int m_NetworkID;

		public int node_id;

		public double loc_lat;

		public double loc_lon;
	}

	public class TagData : global::ProtoBuf.Extensible
	{
		public uint fnv_k;

		/// <summary>
		/// Starts as an empty string, so a tag read back without a name yields "" rather than null.
		/// </summary>
		public string name = "";

		public uint layer;

		public uint thing;
	}

	public class WayData : global::ProtoBuf.Extensible
	{
		public int way_id;

		/// <summary>
		/// Defaults to true; the tests show a true value is not written and still comes back true.
		/// </summary>
		public bool validity = true;

		public List<int> interconnected_node_ids = new List<int>();

		public List<global::vector_data.TagData> tags = new List<global::vector_data.TagData>();
	}

	public class Data : global::ProtoBuf.Extensible
	{
		public global::vector_data.Header header;

		public List<global::vector_data.NodeData> node_data = new List<global::vector_data.NodeData>();

		public List<global::vector_data.WayData> way_data = new List<global::vector_data.WayData>();
	}
}

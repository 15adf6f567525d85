/*
 * Builds a small map of three nodes and two ways joined at node 2. It writes the map with
 * TanksProtobufSerializer to the file named by the first command-line argument, then reads that
 * file back into a new Data object. Finally it prints the node and way counts, plus each way's
 * node ids and tag names. The same path is used for both streams, and the write stream is closed
 * before the read stream opens.
 */
using System;
using System.IO;

public static class Program
{
	public static void Main(string[] args)
	{
		global::vector_data.Data map = new global::vector_data.Data();
		map.header = new global::vector_data.Header { CLEANED_DATA_SAVE_BINARY_MAGIC = 1, minlat = 51.50, minlon = -0.13, maxlat = 51.51, maxlon = -0.12, biggest_network_id = 1, biggest_network_length = 1.4f };
		map.node_data.Add(new global::vector_data.NodeData { m_NetworkID = 1, node_id = 1, loc_lat = 51.500, loc_lon = -0.130 });
		map.node_data.Add(new global::vector_data.NodeData { m_NetworkID = 1, node_id = 2, loc_lat = 51.505, loc_lon = -0.125 });
		map.node_data.Add(new global::vector_data.NodeData { m_NetworkID = 1, node_id = 3, loc_lat = 51.510, loc_lon = -0.120 });
		global::vector_data.WayData highStreet = new global::vector_data.WayData { way_id = 1 };
		highStreet.interconnected_node_ids.AddRange(new[] { 1, 2 });
		highStreet.tags.Add(new global::vector_data.TagData { fnv_k = 1, name = "High Street", layer = 1 });
		global::vector_data.WayData bridge = new global::vector_data.WayData { way_id = 2 };
		bridge.interconnected_node_ids.AddRange(new[] { 2, 3 });
		bridge.tags.Add(new global::vector_data.TagData { fnv_k = 2, name = "Tower Bridge", layer = 2, thing = 1 });
		map.way_data.Add(highStreet);
		map.way_data.Add(bridge);

		TanksProtobufSerializer model = new TanksProtobufSerializer();
		// The first argument must be present; with no arguments, indexing args throws before any
		// file is created.
		using (FileStream file = File.Create(args[0]))
		{
			model.Serialize(file, map);
		}
		global::vector_data.Data read;
		using (FileStream file = File.OpenRead(args[0]))
		{
			read = (global::vector_data.Data)model.Deserialize(file, null, typeof(global::vector_data.Data));
		}

		Console.WriteLine("{0} nodes, {1} ways", read.node_data.Count, read.way_data.Count);
		foreach (global::vector_data.WayData way in read.way_data)
		{
			// For the map built above this prints lines such as "way 2: nodes 2, 3; tags Tower
			// Bridge".
			Console.WriteLine("way {0}: nodes {1}; tags {2}", way.way_id, string.Join(", ", way.interconnected_node_ids), string.Join(", ", way.tags.ConvertAll(tag => tag.name)));
		}
	}
}

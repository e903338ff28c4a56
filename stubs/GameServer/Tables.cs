// Part of the game-server stand-in: the game's own DB tables (Resources/DB/<table>.json beside the program, one row a
// property keyed by its seq, each cell Base64 of its UTF-8 text), which the server answers costs, rewards and limits from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace GameServer
{
	public static class Tables
	{
		/// <summary>The folder the tables are read from.</summary>
		public static string Path = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", "DB");

		static readonly Dictionary<string, SortedDictionary<int, string[]>> s_tables = new Dictionary<string, SortedDictionary<int, string[]>>();

		/// <summary>Every row of the table by its seq, in seq order (none when the table is not shipped).</summary>
		public static SortedDictionary<int, string[]> Rows(string table)
		{
			lock (s_tables)
			{
				SortedDictionary<int, string[]> rows;
				if (s_tables.TryGetValue(table, out rows)) return rows;
				rows = new SortedDictionary<int, string[]>();
				string file = System.IO.Path.Combine(Path, table + ".json");
				if (File.Exists(file))
				{
					using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
					{
						foreach (JsonProperty row in doc.RootElement.EnumerateObject())
							rows[int.Parse(row.Name)] = row.Value.EnumerateArray()
								.Select(c => c.ValueKind == JsonValueKind.String ? Encoding.UTF8.GetString(Convert.FromBase64String(c.GetString())) : null).ToArray();
					}
				}
				return s_tables[table] = rows;
			}
		}

		/// <summary>The row with this seq, or null.</summary>
		public static string[] Row(string table, int seq)
		{
			string[] row;
			return Rows(table).TryGetValue(seq, out row) ? row : null;
		}

		/// <summary>A cell of the row with this seq, or null.</summary>
		public static string Cell(string table, int seq, int column)
		{
			return Cell(Row(table, seq), column);
		}

		public static string Cell(string[] row, int column)
		{
			return row != null && column < row.Length ? row[column] : null;
		}

		/// <summary>A number cell, 0 where it is empty or missing.</summary>
		public static int Int(string table, int seq, int column)
		{
			return Int(Row(table, seq), column);
		}

		public static int Int(string[] row, int column)
		{
			int value;
			return int.TryParse(Cell(row, column), out value) ? value : 0;
		}
	}
}

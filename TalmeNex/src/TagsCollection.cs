/*
 * Keeps an in-memory sorted set of tags loaded from the comma-separated "tags" parameter and
 * writes changes back to it. The shared Instance is created on first use, and its constructor
 * fills the dictionary from storage. AddTag updates memory and appends to the stored string, while
 * SaveCollection rewrites the whole stored list only after AddTag has cleared the up-to-date flag.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;

using TalmeNex.DataSetSqlLiteTableAdapters;

namespace TalmeNex
{
	public class TagsCollection
	{
		private SortedDictionary<string, string> tags;
		private bool upToDate;

		private static TagsCollection instance;
		public static TagsCollection Instance
		{
			get
			{
				if (instance == null)
					instance = new TagsCollection();
				return instance;
			}
		}

		private void InitCollection()
		{
			try
			{
				ParamsTableAdapter adapter = new ParamsTableAdapter();
				string all = (string)adapter.GetParamValue("tags");
				if (all == null)
					return;

				// Pieces are stored untrimmed, and "a,,b" yields an empty-string tag.
				string[] tags = all.Split(',');
				foreach (string tag in tags)
				{
					if (tag == null)
						continue;

					this.tags[tag] = tag;
				}
			}
			catch (Exception x)
			{
				Debug.Print(x.ToString());
			}
		}
		
		public TagsCollection()
		{
			this.tags = new SortedDictionary<string, string>();

			this.upToDate = true;

			this.InitCollection();
		}

		public void  AddTag(string tag)
		{
			try
			{
				// A null tag throws here, and the empty catch swallows the exception.
				if (this.tags.ContainsKey(tag) || tag.Contains("Add your Tags"))
					return;

				// Clearing the flag makes a later SaveCollection rewrite the full list from
				// memory.
				this.upToDate = false;

				this.tags.Add(tag, tag);

				ParamsTableAdapter adapter = new ParamsTableAdapter();
				string all = (string)adapter.GetParamValue("tags");
				if (all != null)
					all += ",";
				// A stored "a,b" plus " c " becomes "a,b,c", but the in-memory key stays " c ".
				all += tag.Trim();
				
				string currentAll = (string)adapter.GetParamValue("tags");

				// The write is skipped when the trimmed tag is already one of the stored tags.
				if (currentAll != null && Array.IndexOf(currentAll.Split(','), tag.Trim()) >= 0)
					return;

				adapter.UpdateParam(all, "tags");
			}
			catch (Exception)
			{
			}
		}

		public List<string> GetAll()
		{
			List<string> result = new List<string>();
			
			foreach (KeyValuePair<string, string> p in this.tags)
			{
				if (!result.Contains(p.Value))
					result.Add(p.Value);
			}

			return result;
		}

		public List<string> GetTagsByPrefix(string prefix)
		{
			List<string> result = new List<string>();

			if (prefix == null)
				return result;

			string extracted;
			foreach (KeyValuePair<string, string> p in this.tags)
			{
				// Tags shorter than the prefix are skipped, and the match ignores case, so "re"
				// matches "Red".
				if (prefix.Length <= p.Value.Length)
				{
					extracted = p.Value.Substring(0, prefix.Length);
					if (prefix.Equals(extracted, StringComparison.OrdinalIgnoreCase))
						result.Add(p.Value);
				}
			}

			return result;
		}

		public void SaveCollection()
		{
			try
			{
				if (this.upToDate)
					return;

				string all = null;
				foreach (KeyValuePair<string, string> p in this.tags)
				{
					if (p.Value == null)
						continue;

					all += p.Value + ',';
				}
				
				if (all == null)
				    return;
				
				// This drops the trailing comma, so "a,b," becomes "a,b".
				if (all[all.Length - 1] == ',')
				    all = all.Substring(0, all.Length - 1);

				ParamsTableAdapter adapter = new ParamsTableAdapter();
				adapter.UpdateParam(all, "tags");

				this.upToDate = true;
			}
			catch (Exception x)
			{
				Debug.Print(x.ToString());
			}
		}
	}
}

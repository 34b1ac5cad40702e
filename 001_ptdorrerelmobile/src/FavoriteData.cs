/*
 * Keeps the user's favorites in an in-memory HashSet that is loaded from a JSON file and rewritten
 * in full after every add or remove. The file lives one folder above the personal folder. One
 * shared instance is created lazily the first time SharedInstance is read. Lookups match a
 * favorite whose ID equals the given id, ignoring case under the current culture, and whose Type
 * is the same.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace pt.dorrerel.mobile
{
	public class FavoriteData
	{
		private static object locker = new object();
		HashSet<Favorite> favourites;
		private string[] FileName = new string[] { "favorites.json" };

		static FavoriteData sharedInstance;

		private FavoriteData()
		{
			string folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// Save builds the same path, so the file that is read here is the one that gets
			// overwritten later.
			string filePath = Path.Combine(folderPath, "..", this.FileName[0]);

			if (File.Exists(filePath))
			{
				favourites = JsonConvert.DeserializeObject<HashSet<Favorite>>(File.ReadAllText(filePath, Encoding.UTF8));
			}
			else
			{
				favourites = new HashSet<Favorite>();
			}
		}

		private void Save()
		{
			string folderPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string filePath = Path.Combine(folderPath, "..", this.FileName[0]);

			File.WriteAllText(filePath, JsonConvert.SerializeObject(favourites), Encoding.UTF8);
		}

		public static FavoriteData SharedInstance
		{
			get
			{
				// The outer check skips the lock once the instance exists; the inner check stops
				// two threads that both passed the outer check from each running the constructor.
				if (sharedInstance == null)
				{
					lock (locker)
					{
						if (sharedInstance == null)
						{
							sharedInstance = new FavoriteData();
						}
					}
					
				}

				return sharedInstance;
			}
		}

		public Favorite this[string id, FavoriteType type]
		{
			get
			{
				return favourites.FirstOrDefault(favourite => favourite.ID.Equals(id, StringComparison.CurrentCultureIgnoreCase) && favourite.Type == type);
			}
			// The id and type arguments are ignored: value is added as given and the whole set is
			// saved, even when Add finds an equal entry and changes nothing.
			set
			{
				favourites.Add(value);
				Save();
			}
		}

		public bool TryRemove(string id, FavoriteType type)
		{
			// RemoveWhere drops every match, and the file is rewritten even when the count is
			// zero.
			bool removed = favourites.RemoveWhere(favourite => favourite.ID.Equals(id, StringComparison.CurrentCultureIgnoreCase) && favourite.Type == type) > 0;
			Save();

			return removed;
		}

		public bool Contains(string id, FavoriteType type)
		{
			return this[id, type] != null;
		}

		public List<Favorite> GetAll()
		{
			// ToList returns a new list, so callers can change it without touching the stored set.
			return favourites.ToList();
		}
	}
}

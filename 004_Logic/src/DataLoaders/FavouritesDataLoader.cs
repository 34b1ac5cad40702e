/*
 * Keeps a set of Favorite items in a JSON stream. The set is read lazily on first access and
 * looked up by case-insensitive ID plus type. The whole set is written back to the same stream
 * after every add or removal, so the stream must stay open for the loader's lifetime.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DataLoaders
{
    public class FavouritesDataLoader : Logic.DataLoaders.AbstractDataLoader<IEnumerable<Favorite>>
    {
        private Lazy<HashSet<Favorite>> Favourites;
        private Stream FavouritesStream;

        public FavouritesDataLoader(Stream favouritesFileStream)
        {
            FavouritesStream = favouritesFileStream;
            // Unreadable, unseekable, blank or undeserializable content all yield an empty set,
            // because any exception thrown while loading is swallowed here.
            Favourites = new Lazy<HashSet<Favorite>>(() =>
                    {
                        try
                        {
                            if (FavouritesStream.CanRead && FavouritesStream.CanSeek)
                            {
                                FavouritesStream.Position = 0;
                                string favourites = new StreamReader(favouritesFileStream, encoding: System.Text.Encoding.UTF8).ReadToEnd();
                                if(!String.IsNullOrWhiteSpace(favourites))
                                    return Newtonsoft.Json.JsonConvert.DeserializeObject<HashSet<Favorite>>(favourites);
                            }
                        }
                        catch{}
                        return new HashSet<Favorite>();
                    });
        }

        private void Save()
        {
            if(FavouritesStream.CanWrite && FavouritesStream.CanSeek)
            {
                FavouritesStream.Position = 0;
                var writer = new StreamWriter(FavouritesStream, encoding: Encoding.UTF8);
                writer.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(Favourites.Value));
                writer.Flush();
                // Truncates whatever is left over from a longer earlier write: 500 bytes of old
                // JSON replaced by 300 bytes leave only those 300 bytes plus the line ending.
                FavouritesStream.SetLength(FavouritesStream.Position);
            }
        }

        public Favorite this[string id, FavoriteType type]
        {
            get
            {
                return Favourites.Value.FirstOrDefault(favourite => favourite.ID.Equals(id,StringComparison.OrdinalIgnoreCase) && favourite.Type == type);
            }
            set
            {
                // The id and type arguments are ignored and the value itself is added. A Favorite
                // that is equal, by Favorite's own equality, to one already present is not added
                // twice.
                Favourites.Value.Add(value);
                Save();
            }
        }

        public bool TryRemove(string id, FavoriteType type)
        {
            // Removes every match, not just the first, and saves even when nothing matched.
            var result = Favourites.Value.RemoveWhere(favourite => favourite.ID.Equals(id,StringComparison.OrdinalIgnoreCase) && favourite.Type == type) > 0;
            Save();
            return result;
        }

        public bool Contains(string id, FavoriteType type)
        {
            return this[id,type]!=null;
        }

        public List<Favorite> GetAll()
        {
            return Favourites.Value.ToList();
        }
    }
}

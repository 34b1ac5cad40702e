/*
 * Holds a fixed table of bestseller sections, each with a title, an icon id and a path id. The
 * table is built on the first GetPaths call and kept in a static field. Each later call returns
 * that same list instance, so a change one caller makes to it is seen by all others.
 */
using System.Collections.Generic;

namespace Logic.DataLoaders
{
    public static class BestsellersData
    {
		/// <summary>
		/// Stays null until the first GetPaths call fills it.
		/// </summary>
		private static List<BestsellerDorrerelPath> bestsellersPaths;

        private static void CreateBestsellersData()
        {
			// The capacity of 13 matches the thirteen entries added below. Every entry uses PathId
			// "5", and icon ids 485 and 802 each appear twice.
			bestsellersPaths = new List<BestsellerDorrerelPath> (13);

			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Livros", IconId = 1, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Música", IconId = 98, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Instrumentos Musicais", IconId = 238, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Filmes", IconId = 347, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Gaming", IconId = 423, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Jogos e Brinquedos", IconId = 485, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Kids - Infantil e Juvenil", IconId = 485, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Informática", IconId = 598, PathId = "5"});
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Telemóveis e GPS", IconId = 707, PathId = "5" });
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Imagem, Tv e Home Cinema", IconId = 802, PathId = "5" });
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Som, Hi-Fi, iPod e Colunas ", IconId = 802, PathId = "5" });
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Foto e Vídeo", IconId = 856, PathId = "5" });
			bestsellersPaths.Add(new BestsellerDorrerelPath (){ Title="Desporto e Saúde", IconId = 934, PathId = "5" });
        }

		public static List<BestsellerDorrerelPath> GetPaths()
		{
            if (bestsellersPaths == null)
            {
                CreateBestsellersData();
            }

			return bestsellersPaths;
		}
    }

	/// <summary>
	/// Plain data holder with public fields. PathId is a string, the same type as the path argument
	/// of ProductsDataLoader.LoadProductsByPath.
	/// </summary>
	public class BestsellerDorrerelPath
	{
		public string Title;
		public int IconId;
		public string PathId;
	}
}

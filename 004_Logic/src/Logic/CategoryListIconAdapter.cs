/*
 * Builds a list of the given categories in their input order. Before adding each category it sets
 * the category's icon from the callback applied to its id, so the caller's category objects are
 * changed too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Model;

namespace Logic
{
	public class CategoryListIconAdapter: List<Category>
	{
		public CategoryListIconAdapter(IEnumerable<Category> categories, Func<int, string> iconPathForId)		
        {
			foreach (Category category in categories)
			{
				category.icon = iconPathForId(category.id);
				this.Add(category);
            }
		}
	}
}

/*
 * Groups home-screen content: a numeric type and order, a highlights list and one campaign
 * Highlight.
 */
namespace Model
{
    using System.Collections.Generic;

    public class TemporaryHomeScreenData
    {
        public int Type { get; set; }

        public List<SiteHomeHighlight> Highlights { get; set; }

        public Model.Highlight Campaign { get; set; }

        public int Order { get; set; }
    }
}

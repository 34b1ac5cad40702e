using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// One block of the home layout holding its cells in list order.
    /// </summary>
    public class PageTemplateSource
    {
        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PageTemplateSource" /> class.
        /// </summary>
        public PageTemplateSource()
        {
            // Both constructors go through Initialize so CellSources is never null after
            // construction.
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageTemplateSource" /> class.
        /// </summary>
        /// <param name="pageTemplateType">Type of the page template.</param>
        /// <param name="positionOrder">The position order.</param>
        public PageTemplateSource(PageTemplateType pageTemplateType, int positionOrder)
        {
            Initialize();
            // Setters are private, so type and order are fixed after construction.
            PositionOrder = positionOrder;
            PageTemplateType = pageTemplateType;
        }
        #endregion

        #region Accessors

        public List<PageTemplateCellSource> CellSources { get; private set; }

        public PageTemplateType PageTemplateType { get; private set; }

        public int PositionOrder { get; private set; }

        #endregion

        #region Initialization

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            // Starts empty; callers add cells to this list.
            CellSources = new List<PageTemplateCellSource>();
        }
        #endregion
    }
}

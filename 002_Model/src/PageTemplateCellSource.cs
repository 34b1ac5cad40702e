using System;

namespace Model
{
    /// <summary>
    /// One cell of a page layout: position, target, image, highlight and up to two text lines.
    /// </summary>
    public class PageTemplateCellSource
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PageTemplateCellSource" /> class.
        /// </summary>
        public PageTemplateCellSource() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageTemplateCellSource" /> class.
        /// </summary>
        /// <param name="position">The position of the cell.</param>
        /// <param name="targetId">The target identifier.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="imageUrl">The image URL.</param>
        /// <param name="highlight">The highlight.</param>
        public PageTemplateCellSource(int position,
                                      string targetId,
                                      CellTargetType targetType,
                                      string imageUrl,
                                      string highlight)
        {
            // Texts stay null with this constructor.
            Position = position;
            TargetId = targetId;
            TargetType = targetType;
            ImageUrl = imageUrl;
            Highlight = highlight;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageTemplateCellSource" /> class.
        /// </summary>
        /// <param name="position">The position of the cell.</param>
        /// <param name="targetId">The target identifier.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="imageUrl">The image URL.</param>
        /// <param name="highlight">The highlight.</param>
        /// <param name="firstText">The first text.</param>
        /// <param name="secondText">The second text.</param>
        public PageTemplateCellSource(int position,
                                     string targetId,
                                     CellTargetType targetType,
                                     string imageUrl,
                                     string highlight,
                                     CellText firstText,
                                     CellText secondText)
        {
            Position = position;
            TargetId = targetId;
            TargetType = targetType;
            ImageUrl = imageUrl;
            Highlight = highlight;
            FirstText = firstText;
            SecondText = secondText;
        } 

        #endregion

        #region Accessors

        public int Position { get; set; }

        public string TargetId { get; set; }

        public CellTargetType TargetType { get; set; }

        public CellText FirstText { get; set; } 

        public CellText SecondText { get; set; } 

        public string ImageUrl { get; set; }

        public string Highlight { get; set; } 
        #endregion
    }
}

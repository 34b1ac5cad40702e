namespace Model
{
    /// <summary>
    /// Styled text line for a layout cell; immutable once built, since setters are private.
    /// </summary>
    public class CellText
    {
        /// <summary>
        /// Parameterless constructor leaves Content null and both flags false.
        /// </summary>
        public CellText() { }   

        #region Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="CellText"/> class.
        /// </summary>
        /// <param name="content">Content of the cell text.</param>
        /// <param name="isStriked">Defines if the text is striked or not.</param>
        /// <param name="isBold">Defines if the text is bold or not.</param>
        public CellText(string content, bool isStriked, bool isBold)
        {
            Content = content;
            IsStriked = isStriked;
            IsBold = isBold;
        }
        #endregion

        #region Accessors

        /// <summary>
        /// Gets the content of the cell text.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public string Content { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is striked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is striked; otherwise, <c>false</c>.
        /// </value>
        public bool IsStriked { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is bold.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is bold; otherwise, <c>false</c>.
        /// </value>
        public bool IsBold { get; private set; }

        #endregion
    }
}

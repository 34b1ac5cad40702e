/*
 * Holds a guarantee offer's text, price string and submit button id.
 */
using System;

namespace Model
{
    public class ProductGuarantee
    {
        public String Text { get; set; }
        public String Price { get; set; }
        public string SubmitButtonId { get; set; }
    }
}

/*
 * Delivery address details as strings: name parts, street, a postal code split in two, locale,
 * phones, contributor number, an address label and the country.
 */
namespace Model.ShoppingBasket
{
    public class DorrerelAddress
    {
        /// <summary>
        /// Unlike BasketSendMode and CCVPayInfo, the parameterless constructor leaves every field
        /// null.
        /// </summary>
        public DorrerelAddress()
        {
        }

        /// <summary>
        /// The twelve arguments map one to one, in order, onto the properties of the same name.
        /// </summary>
        public DorrerelAddress(string gender, string name, string surname, string address,
            string postalCodePart1, string postalCodePart2, string locale, string phone,
            string cellPhone, string contributorNumber, string addressName, string countryName)
        {
            this.Gender = gender;
            this.Name = name;
            this.Surname = surname;
            this.Address = address;
            // The postal code arrives and stays as two separate strings.
            this.PostalCodePart1 = postalCodePart1;
            this.PostalCodePart2 = postalCodePart2;
            this.Locale = locale;
            this.Phone = phone;
            this.CellPhone = cellPhone;
            this.ContributorNumber = contributorNumber;
            this.AddressName = addressName;
            this.CountryName = countryName;
        }

        public string Gender { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Address { get; set; }
        public string PostalCodePart1 { get; set; }
        public string PostalCodePart2 { get; set; }
        public string Locale { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string ContributorNumber { get; set; }
        public string AddressName { get; set; }
        public string CountryName { get; set; }
    }
}

/*
 * JSON data class holding the named fields of one structured array item, each typed by the class
 * of the same name. The item types mix several bases, so their values differ in kind. Nothing
 * assigns these properties here, so any field not filled from the data stays null, and callers
 * must check each property before use.
 */
using System;
using Newtonsoft.Json;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class ValueObject
    {
        public Address Address { get; set; }
        public Amount Amount { get; set; }
        public Category Category { get; set; }
        public CountryRegion CountryRegion { get; set; }
        public Date Date { get; set; }
        public DateOfBirth DateOfBirth { get; set; }
        public DateOfExpiration DateOfExpiration { get; set; }
        public Description Description { get; set; }
        public DocumentNumber DocumentNumber { get; set; }
        public EmployerStateIdNumber EmployerStateIdNumber { get; set; }
        public FirstName FirstName { get; set; }
        public IBAN IBAN { get; set; }
        public IdNumber IdNumber { get; set; }
        public LastName LastName { get; set; }
        public LetterCode LetterCode { get; set; }
        public LocalIncomeTax LocalIncomeTax { get; set; }
        public LocalityName LocalityName { get; set; }
        public LocalWagesTipsEtc LocalWagesTipsEtc { get; set; }
        /// <summary>
        /// The property shares its type's name, so inside this class a bare Name means the property
        /// unless the context needs a type.
        /// </summary>
        public Name Name { get; set; }
        public Nationality Nationality { get; set; }
        public Price Price { get; set; }
        public ProductCode ProductCode { get; set; }
        public Quantity Quantity { get; set; }
        public Sex Sex { get; set; }
        public SocialSecurityNumber SocialSecurityNumber { get; set; }
        public State State { get; set; }
        public StateIncomeTax StateIncomeTax { get; set; }
        public StateWagesTipsEtc StateWagesTipsEtc { get; set; }
        /// <summary>
        /// SWIFT, TaxRate and Unit derive from BlockBaseWithValueString. Tax and UnitPrice derive
        /// from BlockBaseWithValueCurrency, and TotalPrice derives from BlockBaseWithValueNumber.
        /// </summary>
        public SWIFT SWIFT { get; set; }
        public Tax Tax { get; set; }
        public TaxRate TaxRate { get; set; }
        public TotalPrice TotalPrice { get; set; }
        public Unit Unit { get; set; }
        public UnitPrice UnitPrice { get; set; }
    }
}

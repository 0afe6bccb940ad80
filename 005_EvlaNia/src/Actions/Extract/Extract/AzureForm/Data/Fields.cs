/*
 * Collects the recognized fields of one analyzed document, giving each field kind its own property
 * typed by its own class. Nothing here assigns the members. The shown field classes are reference
 * types, so any member left unassigned stays null, and readers must check for null before using
 * it. Most members derive from a BlockBase variant that supplies the value and item text. Array
 * wrappers such as Items hold ValueArray lists, and Employee and Employer each hold a nested
 * ValueObject.
 */
using System;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data
{
    [Serializable]
    public class Fields
    {
        public AdditionalInfo AdditionalInfo { get; set; }
        public AllocatedTips AllocatedTips { get; set; }
        public Address Address { get; set; }
        public Addresses Addresses { get; set; }
        public AmountDue AmountDue { get; set; }
        public ArrivalDate ArrivalDate { get; set; }
        public BillingAddress BillingAddress { get; set; }
        public BillingAddressRecipient BillingAddressRecipient { get; set; }
        public Category Category { get; set; }
        public CompanyNames CompanyNames { get; set; }
        public ContactNames ContactNames { get; set; }
        public ControlNumber ControlNumber { get; set; }
        public CountryRegion CountryRegion { get; set; }
        public Currency Currency { get; set; }
        public CustomerAddress CustomerAddress { get; set; }
        public CustomerAddressRecipient CustomerAddressRecipient { get; set; }
        public CustomerId CustomerId { get; set; }
        public CustomerName CustomerName { get; set; }
        public CustomerTaxId CustomerTaxId { get; set; }
        /// <summary>
        /// DateOfBirth, DateOfExpiration, DateOfIssue, DepartureDate, ServiceStartDate and
        /// ServiceEndDate take their value from BlockBaseWithValueDate, whereas DueDate and
        /// InvoiceDate declare valueDate themselves and override the item text.
        /// </summary>
        public DateOfBirth DateOfBirth { get; set; }
        public DateOfExpiration DateOfExpiration { get; set; }
        public DateOfIssue DateOfIssue { get; set; }
        /// <summary>
        /// Departments, Emails, Items, JobTitles, LocalTaxInfos, MerchantAliases, MobilePhones,
        /// PaymentDetails and StateTaxInfos hold List&lt;ValueArray&gt; without spans, so a null
        /// list and an empty list are distinct states.
        /// </summary>
        public Departments Departments { get; set; }
        public DepartureDate DepartureDate { get; set; }
        /// <summary>
        /// DependentCareBenefits, FederalIncomeTaxWithheld, the Medicare and SocialSecurity
        /// amounts, and NonQualifiedPlans get their number from BlockBaseWithValueNumber.
        /// </summary>
        public DependentCareBenefits DependentCareBenefits { get; set; }
        public DocumentDiscriminator DocumentDiscriminator { get; set; }
        public DocumentNumber DocumentNumber { get; set; }
        public DocumentType DocumentType { get; set; }
        public DueDate DueDate { get; set; }
        public Emails Emails { get; set; }
        /// <summary>
        /// Employee and Employer are not BlockBase types and keep all their data in one nested
        /// ValueObject. MachineReadableZone also holds a ValueObject, but it derives from BlockBase
        /// and adds spans.
        /// </summary>
        public Employee Employee { get; set; }
        public Employer Employer { get; set; }
        public Endorsements Endorsements { get; set; }
        public EyeColor EyeColor { get; set; }
        public FederalIncomeTaxWithheld FederalIncomeTaxWithheld { get; set; }
        public FirstName FirstName { get; set; }
        public Height Height { get; set; }
        public InvoiceDate InvoiceDate { get; set; }
        public InvoiceId InvoiceId { get; set; }
        /// <summary>
        /// InvoiceTotal, PreviousUnpaidBalance and Subtotal derive from BlockBaseWithValueCurrency.
        /// Subtotal alone also keeps valueNumber as a fallback for its item text.
        /// </summary>
        public InvoiceTotal InvoiceTotal { get; set; }
        public Items Items { get; set; }
        public PaymentDetails PaymentDetails { get; set; }
        public PaymentTerm PaymentTerm { get; set; }
        public JobTitles JobTitles { get; set; }
        public LastName LastName { get; set; }
        public LocalTaxInfos LocalTaxInfos { get; set; }
        public MachineReadableZone MachineReadableZone { get; set; }
        public MedicareTaxWithheld MedicareTaxWithheld { get; set; }
        public MedicareWagesAndTips MedicareWagesAndTips { get; set; }
        /// <summary>
        /// MerchantAddress, RemittanceAddress, ServiceAddress and ShippingAddress carry a
        /// structured ValueAddress next to their spans. The matching Recipient members hold plain
        /// strings.
        /// </summary>
        public MerchantAddress MerchantAddress { get; set; }
        public MerchantAliases MerchantAliases { get; set; }
        public MerchantName MerchantName { get; set; }
        public MerchantPhoneNumber MerchantPhoneNumber { get; set; }
        public MobilePhones MobilePhones { get; set; }
        public Nationality Nationality { get; set; }
        public NonQualifiedPlans NonQualifiedPlans { get; set; }
        public Other Other { get; set; }
        public PersonalNumber PersonalNumber { get; set; }
        public PlaceOfBirth PlaceOfBirth { get; set; }
        public PlaceOfIssue PlaceOfIssue { get; set; }
        public PreviousUnpaidBalance PreviousUnpaidBalance { get; set; }
        public PurchaseOrder PurchaseOrder { get; set; }
        /// <summary>
        /// Region has no base class and no spans, only a string value and a double confidence,
        /// which is 0.0 if never set.
        /// </summary>
        public Region Region { get; set; }
        public RemittanceAddress RemittanceAddress { get; set; }
        public RemittanceAddressRecipient RemittanceAddressRecipient { get; set; }
        public Restrictions Restrictions { get; set; }
        public ServiceAddress ServiceAddress { get; set; }
        public ServiceAddressRecipient ServiceAddressRecipient { get; set; }
        public ServiceEndDate ServiceEndDate { get; set; }
        public ServiceStartDate ServiceStartDate { get; set; }
        public Sex Sex { get; set; }
        public ShippingAddress ShippingAddress { get; set; }
        public ShippingAddressRecipient ShippingAddressRecipient { get; set; }
        public SocialSecurityTaxWithheld SocialSecurityTaxWithheld { get; set; }
        public SocialSecurityTips SocialSecurityTips { get; set; }
        public SocialSecurityWages SocialSecurityWages { get; set; }
        public StateTaxInfos StateTaxInfos { get; set; }
        public Subtotal Subtotal { get; set; }
        public TaxYear TaxYear { get; set; }
        public Tip Tip { get; set; }
        public Total Total { get; set; }
        public TotalDiscount TotalDiscount { get; set; }
        public TotalTax TotalTax { get; set; }
        public TransactionDate TransactionDate { get; set; }
        public TransactionTime TransactionTime { get; set; }
        public VehicleClassifications VehicleClassifications { get; set; }
        public VendorAddress VendorAddress { get; set; }
        public VendorAddressRecipient VendorAddressRecipient { get; set; }
        public VendorName VendorName { get; set; }
        public VendorTaxId VendorTaxId { get; set; }
        public W2Copy W2Copy { get; set; }
        public W2FormVariant W2FormVariant { get; set; }
        public WagesTipsAndOtherCompensation WagesTipsAndOtherCompensation { get; set; }
        public Websites Websites { get; set; }
        public Weight Weight { get; set; }
        public WorkPhones WorkPhones { get; set; }
    }
}

/*
 * Bridges Azure AI Document Intelligence analyze results into the program's text model, and
 * supplies the model and field catalogs that configuration lists. Catalog methods such as
 * CustomExtractors, CustomClassifiers and CustomExtractionFields share one sequence: a fresh
 * temporary directory, a service request written into it by MakeCustomItemsFile, deserializing
 * from that directory, then deleting it. At extraction time FieldValueFromAnalyze routes a mapped
 * field name to a document type, dominant language, barcode or dynamic-field handler. Each handler
 * returns a TextBlock whose TextSourceInfo carries page, rectangle, orientation and a confidence
 * scaled to whole percent. ReadResultFromAnalyze reshapes one analyzed page into Computer Vision
 * style lines and words, and ConvertToDynamic1 rewrites stored legacy field names through
 * FieldConversion. MasterFormFields runs the extract rule with master processing switched on
 * against a copy of a master file.
 */
using EvlaNia.Actions.Extract.Extract.AzureForm.Data;
using EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support;
using EvlaNia.Actions.Extract.Extract.AzureForm.OtherForm;
using EvlaNia.Actions.Extract.Extract.Azure;
using EvlaNia.Actions.Extract.Extract.Azure.ComputerVision;
using EvlaNia.Activation;
using EvlaNia.AzureLib;
using EvlaNia.Controls;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using RaltaVik;
using RaltaVik.Database;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Line = EvlaNia.Actions.Extract.Extract.Azure.ComputerVision.Line;
using Style = EvlaNia.Actions.Extract.Extract.Azure.ComputerVision.Style;
using Page = EvlaNia.Actions.Extract.Extract.AzureForm.Data.Page;
using TextBlock = EvlaNia.Text.Block;
using TextLine = EvlaNia.Text.Line;
using Word = EvlaNia.Actions.Extract.Extract.Azure.ComputerVision.Word;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    /// <summary>
    /// Support of the Azure AI Document Intelligence form extract.
    /// </summary>
    public class AzureForm
    {
        /// <summary>
        /// Using when asking to add a model to the MS database. First ctor argument.
        /// </summary>
        public const string ModuleLabelAdmin = "Admin";
        /// <summary>
        /// Prefix shared by every FormBarcode member name. FieldValueFromAnalyze sends any mapped
        /// field whose name starts with it to BlockFromBarcodes, so a new barcode member must keep
        /// this prefix or it will never reach the barcode handler.
        /// </summary>
        private const string BarcodesLeadText = "Barcodes";

        /// <summary>
        /// Joined to a field name with one space by KeyLineItem, e.g. KeyLineItem("Amount") gives
        /// "Line Item Amount"; changing it changes every key built that way.
        /// </summary>
        public static string LineItemLiteral = "Line Item";

        /// <summary>
        /// Joined with one space by KeyTaxDetailItem, e.g. "Tax Detail Item Rate" for "Rate".
        /// </summary>
        public static string TaxDetailItemLiteral = "Tax Detail Item";

        /// <summary>
        /// Joined with one space by KeyPaymentItem, e.g. "Payment Item Method" for "Method".
        /// </summary>
        public static string PaymentItemLiteral = "Payment Item";

        /// <summary>
        /// Maps legacy prebuilt field names held in stored field mappings to the names used by
        /// dynamic prebuilt models; ConvertToDynamic1 uses it and passes unlisted names through
        /// unchanged. Monetary fields fan out into three keys that share one target name with a
        /// numeric designator: FieldTotal maps to "$1Total", FieldTotalCurrencyCode to "$2Total"
        /// and FieldTotalCurrencySymbol to "$3Total". Nested items use "Group - Member" targets
        /// such as "Items - Description". Keys are spelled like the enum members, so renaming a
        /// member without its key leaves old mappings unconverted.
        /// </summary>
        private static readonly Dictionary<string, string> FieldConversion = new Dictionary<string, string>()
        {
            { "FieldAddress", "Address" },
            { "FieldAmountDue", "$1AmountDue" },
            { "FieldAmountDueCurrencyCode", "$2AmountDue" },
            { "FieldAmountDueCurrencySymbol", "$3AmountDue" },
            { "FieldArrivalDate", "ArrivalDate" },
            { "FieldCategory", "Category" },
            { "FieldDepartureDate", "DepartureDate" },
            { "FieldBalance", "$1Balance" },
            { "FieldBalanceCurrencyCode", "$2Balance" },
            { "FieldBalanceCurrencySymbol", "$3Balance" },
            { "FieldBillingAddress", "BillingAddress" },
            { "FieldBillingAddressRecipient", "BillingAddressRecipient" },
            { "FieldCountryRegion", "CountryRegion" },
            { "FieldCurrency", "Currency" },
            { "FieldCustomerAddress", "CustomerAddress" },
            { "FieldCustomerAddressRecipient", "CustomerAddressRecipient" },
            { "FieldCustomerId", "CustomerId" },
            { "FieldCustomerName", "CustomerName" },
            { "FieldCustomerTaxId", "CustomerTaxId" },
            { "FieldDateOfBirth", "DateOfBirth" },
            { "FieldDateOfExpiration", "DateOfExpiration" },
            { "FieldDateOfIssue", "DateOfIssue" },
            { "FieldDueDate", "DueDate" },
            { "FieldDocumentNumber", "DocumentNumber" },
            { "FieldDocumentDiscriminator", "DocumentDiscriminator" },
            { "FieldEndorsements", "Endorsements" },
            { "FieldEyeColor", "EyeColor" },
            { "FieldFirstName", "FirstName" },
            { "FieldHairColor", "HairColor" },
            { "FieldHeight", "Height" },
            { "FieldInvoiceDate", "InvoiceDate" },
            { "FieldInvoiceId", "InvoiceId" },
            { "FieldInvoiceTotalAmount", "$1InvoiceTotal" },
            { "FieldInvoiceTotalCurrencyCode", "$2InvoiceTotal" },
            { "FieldInvoiceTotalCurrencySymbol", "$3InvoiceTotal" },
            { "FieldIssuingAuthority", "IssuingAuthority" },
            { "FieldKVKNumber", "KVKNumber" },
            { "FieldLastName", "LastName" },
            { "FieldMachineReadableZone", "MachineReadableZone" },
            { "FieldMachineReadableZoneCountryRegion", "MachineReadableZone - CountryRegion" },
            { "FieldMachineReadableZoneDateOfBirth", "MachineReadableZone - DateOfBirth" },
            { "FieldMachineReadableZoneDateOfExpiration", "MachineReadableZone - DateOfExpiration" },
            { "FieldMachineReadableZoneDocumentNumber", "MachineReadableZone - DocumentNumber" },
            { "FieldMachineReadableZoneFirstName", "MachineReadableZone - FirstName" },
            { "FieldMachineReadableZoneLastName", "MachineReadableZone - LastName" },
            { "FieldMachineReadableZoneNationality", "MachineReadableZone - Nationality" },
            { "FieldMachineReadableZoneSex", "MachineReadableZone - Sex" },
            { "FieldMerchantAddress", "MerchantAddress" },
            { "FieldMerchantName", "MerchantName" },
            { "FieldMerchantPhoneNumber", "MerchantPhoneNumber" },
            { "FieldNationality", "Nationality" },
            { "FieldPassportType", "DocumentType" },
            { "FieldPaymentTerm", "PaymentTerm" },
            { "FieldPersonalNumber", "PersonalNumber" },
            { "FieldPlaceOfBirth", "PlaceOfBirth" },
            { "FieldPlaceOfIssue", "PlaceOfIssue" },
            { "FieldPurchaseOrder", "PurchaseOrder" },
            { "FieldPreviousUnpaidBalance", "$1PreviousUnpaidBalance" },
            { "FieldPreviousUnpaidBalanceCurrencyCode", "$2PreviousUnpaidBalance" },
            { "FieldPreviousUnpaidBalanceCurrencySymbol", "$3PreviousUnpaidBalance" },
            { "FieldReceiptType", "ReceiptType" },
            { "FieldRegion", "Region" },
            { "FieldRemittanceAddress", "RemittanceAddress" },
            { "FieldRemittanceAddressRecipient", "RemittanceAddressRecipient" },
            { "FieldRestrictions", "Restrictions" },
            { "FieldServiceAddress", "ServiceAddress" },
            { "FieldServiceAddressRecipient", "ServiceAddressRecipient" },
            { "FieldServiceEndDate", "ServiceEndDate" },
            { "FieldServiceStartDate", "ServiceStartDate" },
            { "FieldSex", "Sex" },
            { "FieldShippingAddress", "ShippingAddress" },
            { "FieldShippingAddressRecipient", "ShippingAddressRecipient" },
            { "FieldSubtotal", "$1Subtotal" },
            { "FieldSubtotalCurrencyCode", "$2Subtotal" },
            { "FieldSubtotalCurrencySymbol", "$3Subtotal" },
            { "FieldTip", "$1Tip" },
            { "FieldTipCurrencyCode", "$2Tip" },
            { "FieldTipCurrencySymbol", "$3Tip" },
            { "FieldTotal", "$1Total" },
            { "FieldTotalCurrencyCode", "$2Total" },
            { "FieldTotalCurrencySymbol", "$3Total" },
            { "FieldTotalDiscount", "$1TotalDiscount" },
            { "FieldTotalDiscountCurrencyCode", "$2TotalDiscount" },
            { "FieldTotalDiscountCurrencySymbol", "$3TotalDiscount" },
            { "FieldTotalTax", "$1TotalTax" },
            { "FieldTotalTaxCurrencyCode", "$2TotalTax" },
            { "FieldTotalTaxCurrencySymbol", "$3TotalTax" },
            { "FieldTransactionDate", "TransactionDate" },
            { "FieldTransactionTime", "TransactionTime" },
            { "FieldVehicleClassifications", "VehicleClassifications" },
            { "FieldVendorAddress", "VendorAddress" },
            { "FieldVendorAddressRecipient", "VendorAddressRecipient" },
            { "FieldVendorName", "VendorName" },
            { "FieldVendorTaxId", "VendorTaxId" },
            { "FieldWeight", "Weight" },
            // Line Item
            { "LineItemAmount", "$1Items - Amount" },
            { "LineItemCurrencyCode", "$2Items - Amount" },
            { "LineItemCurrencySymbol", "$3Items - Amount" },
            { "LineItemCategory", "Items - Category" },
            { "LineItemDate", "Items - Date" },
            { "LineItemDescription", "Items - Description" },
            { "LineItemPrice", "$1Items - Price" },
            { "LineItemPriceCurrencyCode", "$2Items - Price" },
            { "LineItemPriceCurrencySymbol", "$3Items - Price" },
            { "LineItemProductCode", "Items - ProductCode" },
            { "LineItemQuantity", "Items - Quantity" },
            { "LineItemQuantityUnit", "Items - QuantityUnit" },
            { "LineItemTax", "Items - Tax" },
            { "LineItemTaxRate", "Items - TaxRate" },
            { "LineItemTotalPrice", "$1Items - TotalPrice" },
            { "LineItemTotalPriceCurrencyCode", "$2Items - TotalPrice" },
            { "LineItemTotalPriceCurrencySymbol", "$3Items - TotalPrice" },
            { "LineItemUnit", "Items - Unit" },
            { "LineItemUnitPrice", "$1Items - UnitPrice" },
            { "LineItemUnitPriceCurrencyCode", "$2Items - UnitPrice" },
            { "LineItemUnitPriceCurrencySymbol", "$3Items - UnitPrice" },
    
            { "PaymentDetailIban", "PaymentDetails - IBAN" },
            { "PaymentDetailSwift", "PaymentDetails - SWIFT" },

            { "MerchantAliases", "MerchantAliases" },
            { "Aliases", "Aliases" },

            // Tax Detail Item
            { "TaxDetailItemAmount", "$1TaxDetails - Amount" },
            { "TaxDetailItemAmountCurrencyCode", "$2TaxDetails - Amount" },
            { "TaxDetailItemAmountCurrencySymbol", "$3TaxDetails - Amount" },
            { "TaxDetailItemDescription", "TaxDetails - Description" },
            { "TaxDetailItemNetAmount", "$1TaxDetails - NetAmount" },
            { "TaxDetailItemNetAmountCurrencyCode", "$2TaxDetails - NetAmount" },
            { "TaxDetailItemNetAmountCurrencySymbol", "$3TaxDetails - NetAmount" },
            { "TaxDetailItemRate", "TaxDetails - Rate" },

            // Payment Item
            { "PaymentItemAmount", "$1Payments - Amount" },
            { "PaymentItemAmountCurrencyCode", "$2Payments - Amount" },
            { "PaymentItemAmountCurrencySymbol", "$3Payments - Amount" },
            { "PaymentItemMethod", "Payments - Method" },
        };

        /// <summary>
        /// Return no read result when the analyze result holds no matching page.
        /// </summary>
        private static readonly bool IgnoreUnableToFindMatchingPage = true;

        /// <summary>
        /// Summarize confidences for each language, select the longest.
        /// </summary>
        public class LanguageConfidenceCalculator
        {
            /// <summary>
            /// Per-locale running sum of confidences scaled to whole percent, truncated per entry,
            /// so a confidence of 0.876 adds 87.
            /// </summary>
            private Dictionary<string, int> ConfidenceSums;
            /// <summary>
            /// Number of Add calls per locale; this is the divisor in GetAverageConfidence.
            /// </summary>
            private Dictionary<string, int> ConfidenceCounts;
            /// <summary>
            /// Per-locale sum of span lengths, the only quantity GetLongest compares.
            /// </summary>
            private Dictionary<string, int> TotalLengths;

            /// <summary>
            /// All three dictionaries are keyed by locale and gain keys together in Add, so a key
            /// present in one is present in all.
            /// </summary>
            public LanguageConfidenceCalculator()
            {
                ConfidenceSums = new Dictionary<string, int>();
                ConfidenceCounts = new Dictionary<string, int>();
                TotalLengths = new Dictionary<string, int>();
            }

            /// <summary>
            /// Folds one detected language entry into the tallies, and repeated entries of a locale
            /// accumulate. Example: "en" with confidence 0.9 and spans of 100 and 20, then "en"
            /// with 0.8 and one span of 30, gives sum 170, count 2 and length 150.
            /// </summary>
            public void Add(Data.Language language)
            {
                // The first sighting of a locale seeds all three tallies with zero, so the +=
                // steps below never meet a missing key.
                if (!ConfidenceSums.ContainsKey(language.locale))
                {
                    ConfidenceSums.Add(language.locale, 0);
                    ConfidenceCounts.Add(language.locale, 0);
                    TotalLengths.Add(language.locale, 0);
                }

                // Account for multiple languages
                foreach (var span in language.spans)
                {
                    // Each span of the entry adds its length, so a locale scattered over many
                    // short spans can still outweigh one with a single long span.
                    TotalLengths[language.locale] += span.length;
                }

                // Multiplying by 100 before the int cast keeps two digits of the 0 to 1
                // confidence; the remainder is truncated, not rounded.
                ConfidenceSums[language.locale] += (int)(language.confidence * 100);
                ConfidenceCounts[language.locale]++;
            }

            /// <summary>
            /// Picks the locale with the largest total span length. Only a strictly larger total
            /// replaces the current pick, so on a tie the locale met first in dictionary
            /// enumeration wins. If nothing was added, or every total is zero, string.Empty is
            /// returned.
            /// </summary>
            public string GetLongest()
            {
                string langFound = string.Empty;
                int totalLength = 0;
                foreach (var total in TotalLengths)
                {
                    if (total.Value > totalLength)
                    {
                        langFound = total.Key;
                        totalLength = total.Value;
                    }
                }
                return langFound;
            }

            /// <summary>
            /// Integer average of the scaled confidences for one locale: 170 over 2 entries gives
            /// 85, and 171 over 2 also gives 85 after truncation. The key must have been passed to
            /// Add earlier, or the dictionary lookup throws KeyNotFoundException.
            /// </summary>
            public int GetAverageConfidence(string key)
            {
                // The double cast makes the division fractional before the final int cast
                // truncates it.
                int average = (int)((double)ConfidenceSums[key] / ConfidenceCounts[key]);
                return average;
            }

        }

        /// <summary>
        /// Field enum common to all forms.
        /// </summary>
        public enum FormField
        {
            /// <summary>
            /// Member names double as field identifiers. ModelFormFields and DynamicFormFields
            /// publish them through ToString as AzureName, FieldValueFromAnalyze compares mapped
            /// names against FieldDocumentType and FieldDominantLanguage, and FieldConversion keys
            /// spell them, so renaming a member changes which stored names match.
            /// </summary>
            FieldAddress,
            FieldAmountDue,
            FieldAmountDueCurrencyCode,
            FieldAmountDueCurrencySymbol,
            FieldArrivalDate,
            FieldCategory,
            FieldDepartureDate,
            FieldBalance,
            FieldBalanceCurrencyCode,
            FieldBalanceCurrencySymbol,
            FieldBillingAddress,
            FieldBillingAddressRecipient,
            FieldCountryRegion,
            FieldCurrency,
            FieldCustomerAddress,
            FieldCustomerAddressRecipient,
            FieldCustomerId,
            FieldCustomerName,
            FieldCustomerTaxId,
            FieldDateOfBirth,
            FieldDateOfExpiration,
            FieldDateOfIssue,
            FieldDueDate,
            /// <summary>
            /// The DocumentContent members, FieldDocumentType and FieldDominantLanguage have no
            /// FieldConversion entry, so ConvertToDynamic1 leaves these names as they are.
            /// </summary>
            FieldDocumentContent,
            FieldDocumentContentHandwritten,
            FieldDocumentContentPrinted,
            FieldDocumentContentPrintedAndHandwritten,
            FieldDocumentNumber, // DocumentNumber in Identity
            FieldDocumentDiscriminator,
            FieldDocumentType,
            FieldDominantLanguage,
            FieldEndorsements,
            FieldEyeColor,
            FieldFirstName,
            FieldHairColor,
            FieldHeight,
            FieldInvoiceDate,
            FieldInvoiceId,
            FieldInvoiceTotalAmount,
            FieldInvoiceTotalCurrencySymbol,
            FieldInvoiceTotalCurrencyCode,
            FieldIssuingAuthority,
            FieldKVKNumber,
            FieldLastName,
            FieldMachineReadableZone,
            FieldMachineReadableZoneCountryRegion,
            FieldMachineReadableZoneDateOfBirth,
            FieldMachineReadableZoneDateOfExpiration,
            FieldMachineReadableZoneDocumentNumber,
            FieldMachineReadableZoneFirstName,
            FieldMachineReadableZoneLastName,
            FieldMachineReadableZoneNationality,
            FieldMachineReadableZoneSex,
            FieldMerchantAddress,
            FieldMerchantName,
            FieldMerchantPhoneNumber,
            FieldNationality,
            FieldPassportType, // DocumentType in Identity
            FieldPaymentTerm,
            FieldPersonalNumber,
            FieldPlaceOfBirth,
            FieldPlaceOfIssue,
            FieldPurchaseOrder,
            FieldPreviousUnpaidBalance,
            FieldPreviousUnpaidBalanceCurrencyCode,
            FieldPreviousUnpaidBalanceCurrencySymbol,
            FieldReceiptType,
            FieldRegion,
            FieldRemittanceAddress,
            FieldRemittanceAddressRecipient,
            FieldRestrictions,
            FieldServiceAddress,
            FieldServiceAddressRecipient,
            FieldServiceEndDate,
            FieldServiceStartDate,
            FieldSex,
            FieldShippingAddress,
            FieldShippingAddressRecipient,
            FieldSubtotal,
            FieldSubtotalCurrencyCode,
            FieldSubtotalCurrencySymbol,
            FieldTip,
            FieldTipCurrencyCode,
            FieldTipCurrencySymbol,
            FieldTotal,
            FieldTotalCurrencyCode,
            FieldTotalCurrencySymbol,
            FieldTotalDiscount,
            FieldTotalDiscountCurrencyCode,
            FieldTotalDiscountCurrencySymbol,
            FieldTotalTax,
            FieldTotalTaxCurrencyCode,
            FieldTotalTaxCurrencySymbol,
            FieldTransactionDate,
            FieldTransactionTime,
            FieldVendorAddress,
            FieldVendorAddressRecipient,
            FieldVendorName,
            FieldVendorTaxId,
            FieldVehicleClassifications,
            FieldWeight
        }

        /// <summary>
        /// Member names equal the line-item keys of FieldConversion, e.g. LineItemTotalPrice
        /// converts to "$1Items - TotalPrice".
        /// </summary>
        private enum FormLineItem
        {
            LineItemAmount,
            LineItemCategory,
            LineItemCurrencyCode,
            LineItemCurrencySymbol,
            LineItemDate,
            LineItemDescription,
            LineItemPrice,
            LineItemPriceCurrencyCode,
            LineItemPriceCurrencySymbol,
            LineItemProductCode,
            LineItemQuantity,
            LineItemQuantityUnit,
            LineItemTax,
            LineItemTaxRate,
            LineItemTotalPrice,
            LineItemTotalPriceCurrencyCode,
            LineItemTotalPriceCurrencySymbol,
            LineItemUnit,
            LineItemUnitPrice,
            LineItemUnitPriceCurrencyCode,
            LineItemUnitPriceCurrencySymbol
        }

        /// <summary>
        /// Member names equal the tax-detail keys of FieldConversion, except TaxDetailItemContent,
        /// which has no entry and passes through ConvertToDynamic1 unchanged.
        /// </summary>
        private enum FormTaxDetailItem
        {
            TaxDetailItemAmount,
            TaxDetailItemAmountCurrencyCode,
            TaxDetailItemAmountCurrencySymbol,
            TaxDetailItemContent,
            TaxDetailItemDescription,
            TaxDetailItemNetAmount,
            TaxDetailItemNetAmountCurrencyCode,
            TaxDetailItemNetAmountCurrencySymbol,
            TaxDetailItemRate
        }

        /// <summary>
        /// Member names equal the payment keys of FieldConversion, e.g. PaymentItemMethod converts
        /// to "Payments - Method".
        /// </summary>
        private enum FormPaymentItem
        {
            PaymentItemAmount,
            PaymentItemAmountCurrencyCode,
            PaymentItemAmountCurrencySymbol,
            PaymentItemMethod
        }

        /// <summary>
        /// These names convert to "PaymentDetails - IBAN" and "PaymentDetails - SWIFT" in
        /// FieldConversion.
        /// </summary>
        private enum FormPaymentDetail
        {
            PaymentDetailIban,
            PaymentDetailSwift
        }

        /// <summary>
        /// MerchantAliases, like Aliases below, maps to itself in FieldConversion, so conversion
        /// leaves it untouched.
        /// </summary>
        private enum FormMerchantAlias
        {
            MerchantAliases
        }

        private enum FormAlias
        {
          Aliases
        }

        /// <summary>
        /// Barcode in all forms.
        /// </summary>
        private enum FormBarcode
        {
            /// <summary>
            /// BarcodesAll is the one name that no filter in BlockFromBarcodes tests for, so
            /// requesting it returns barcodes of every kind; each other member keeps only its own
            /// kind.
            /// </summary>
            BarcodesAll,
            BarcodesCodabar,
            BarcodesCode39,
            BarcodesCode93,
            BarcodesDataMatrix,
            BarcodesEan13,
            BarcodesEan8,
            BarcodesQRCode,
            BarcodesCode128,
            /// <summary>
            /// BlockFromBarcodes matches this member against the kind "ITF", not a name derived
            /// from the member.
            /// </summary>
            BarcodesInterleaved2Of5,
            BarcodesUPCA,
            BarcodesUPCE,
            BarcodesPDF417
        }

        /// <summary>
        /// The Azure AI Form service generation and preview.
        /// </summary>
        public enum ApiVersion
        {
            /// <summary>
            /// Each Description holds the service api-version string read by GetEnumDescription;
            /// DIApiVersions offers only General_4_0.
            /// </summary>
            [Description ("2024-11-30")]
            General_4_0,
            [Description ("2023-07-31")]
            General_3_1,
            [Description ("2023-10-31-preview")]
            Preview_4_0,
            [Description ("2024-02-29-preview")]
            Preview_4_0_2402,
            [Description ("2024-07-31-preview")]
            Preview_4_0_2407
        };

        /// <summary>
        /// prebuilt models.
        /// </summary>
        public enum FormModel
        {
            /// <summary>
            /// Each Description holds the service model identifier. settings.ReadModel and
            /// analyzeResult.modelId are compared with it by exact, case-sensitive string equality.
            /// </summary>
            [Description ("prebuilt-invoice")]
            Invoices,
            [Description ("prebuilt-layout")]
            Layout,
            [Description ("prebuilt-document")]
            OtherForm,
            [Description ("prebuilt-read")]
            Read,
            [Description ("prebuilt-receipt")]
            Receipt,
            [Description ("prebuilt-idDocument")]
            IdDocument,
            [Description ("prebuilt-check.us")]
            CheckUs,
            [Description ("prebuilt-contract")]
            Contract,
            [Description ("prebuilt-creditCard")]
            CreditCard
        }

        /// <summary>
        /// Dynamic prebuilt forms in Azure AI Document Intelligence.
        /// However moving these forms from legacy is not reversible.
        /// </summary>
        public const bool DynamicPrebuiltReceipt = true;

        /// <summary>
        /// Dynamic prebuilt forms in Azure AI Document Intelligence.
        /// However moving these forms from legacy is not reversible.
        /// </summary>
        public const bool DynamicPrebuiltInvoice = true;

        /// <summary>
        /// Dynamic prebuilt forms in Azure AI Document Intelligence.
        /// However moving these forms from legacy is not reversible.
        /// </summary>
        public const bool DynamicPrebuiltIdDocument = true;

        /// <summary>
        /// REST names to probe Azure Document Intelligence Service.
        /// </summary>
        public const string GetModels = "AzureAIGetModels";

        /// <summary>
        /// REST names to probe Azure Document Intelligence Service.
        /// </summary>
        public const string GetClasses = "AzureAIGetClasses";

        /// <summary>
        /// REST names to probe Azure Document Intelligence Service.
        /// </summary>
        public const string GetExtractors = "AzureAIGetExtractors";

        /// <summary>
        /// REST names to probe Azure Document Intelligence Service.
        /// </summary>
        public const string GetCustomFields = "AzureAIGetCustomFields";

        /// <summary>
        /// Arbitary, but probably at least once is helpful.
        /// </summary>
        private const int RetryLimit = 1;

        /// <summary>
        /// Description attribute of an enum value.
        /// </summary>
        /// <param name="enumVal"></param>
        /// <returns></returns>
        public static string GetEnumDescription(Enum enumVal)
        {
            // Looks the member up by its name through reflection; a value that is not a named
            // member, such as an undefined number, yields an empty array and memInfo[0] throws.
            System.Reflection.MemberInfo[] memInfo = enumVal.GetType().GetMember(enumVal.ToString());
            DescriptionAttribute attribute = (DescriptionAttribute)System.Reflection.CustomAttributeExtensions.GetCustomAttribute
            (
                memInfo[0],
                typeof(DescriptionAttribute),
                false
            );

            // The member needs a DescriptionAttribute; without one, attribute is null and this
            // dereference throws NullReferenceException. FormModel and ApiVersion members all
            // carry one, while FormField and FormBarcode members do not and are turned into
            // strings with ToString instead.
            string description = attribute.Description;
            return description;
        }

        /// <summary>
        /// Create union of LineItem field name and Azure credit name.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string KeyLineItem(string content)
        {
            // Example: KeyLineItem("Amount") returns "Line Item Amount".
            return LineItemLiteral + " " + content;
        }

        /// <summary>
        /// Create union of TaxDetailItem field name and Azure credit name.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string KeyTaxDetailItem(string content)
        {
            // Example: KeyTaxDetailItem("Rate") returns "Tax Detail Item Rate".
            return TaxDetailItemLiteral + " " + content;
        }

        /// <summary>
        /// Create union of PaymentItem field name and Azure credit name.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string KeyPaymentItem(string content)
        {
            // Example: KeyPaymentItem("Method") returns "Payment Item Method".
            return PaymentItemLiteral + " " + content;
        }

        /// <summary>
        /// Check if legacy form convertible to Dynamic.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool IsDynamicModelConvertible(string model)
        {
        // These are the three models whose legacy field names appear in FieldConversion, and
        // ConvertToDynamic1 rewrites mappings only for them. Each comparison reads the description
        // again through reflection.
        return GetEnumDescription(FormModel.Invoices) == model ||
            GetEnumDescription (FormModel.Receipt) == model ||
            GetEnumDescription (FormModel.IdDocument) == model;
        }

        /// <summary>
        /// Check if Azure Dynamic prebuilt, reached via endpoint document-models//.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool IsDynamicPrebuiltModel(string model)
        {
            // Superset of IsDynamicModelConvertible that adds the check, contract and credit card
            // models, which have no legacy names to convert but are still read through dynamic
            // fields.
            return GetEnumDescription(FormModel.Invoices) == model ||
                   GetEnumDescription(FormModel.Receipt) == model ||
                   GetEnumDescription(FormModel.IdDocument) == model ||
                   GetEnumDescription(FormModel.CheckUs) == model ||
                   GetEnumDescription(FormModel.Contract) == model ||
                   GetEnumDescription(FormModel.CreditCard) == model;
        }

        /// <summary>
        /// Check if Azure Customer Extraction Custom model / form.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool IsDynamicExtractionModel(string model)
        {
            // A model id qualifies either as one of the prebuilt ids above or as an id that
            // Classifier.ExtractorModelsList marks as a custom extractor.
            return IsDynamicPrebuiltModel(model) ||
                   Classifier.ExtractorModelsList.IsMarkedCustomExtractor(model);
        }

        /// <summary>
        /// Access Azure Document Intelligence API versions.
        /// </summary>
        /// <returns></returns>
        public static AzureFormApiVersion[] DIApiVersions()
        {
            // A single entry, so any choice built from it offers one version; AzureName is the
            // api-version string from the enum description.
            return new AzureFormApiVersion[] {
                new AzureFormApiVersion() { AzureName = GetEnumDescription (ApiVersion.General_4_0), DisplayName = "2024-11-30 (4.0 GA)"},
            };
        }

        /// <summary>
        /// Access Azure GA.
        /// </summary>
        /// <returns></returns>
        public static AzureFormApiVersion[] DefaultIApiVersions()
        {
            // One placeholder entry whose AzureName equals its DisplayName, rather than a service
            // api-version string.
            return new AzureFormApiVersion[] {
                new AzureFormApiVersion() { AzureName = "General Available", DisplayName = "General Available"},
            };
        }

        /// <summary>
        /// Access Azure named list of models.
        /// </summary>
        /// <param name="serverSettings"></param>
        /// <returns></returns>
        public static AzureFormModel[] Models(AzureFormServerSettings serverSettings)
        {
            // serverSettings is not consulted, so the list is fixed. Layout is absent and cannot
            // be picked here, although ModelFormFields and FieldValueFromAnalyze handle its model
            // id.
            AzureFormModel otherForm =
                new AzureFormModel()
                {
                    AzureName = GetEnumDescription(FormModel.OtherForm),
                    DisplayName = "Other Form"
                };

            // Entries are in alphabetical DisplayName order, from Check (US) to Receipt.
            return new AzureFormModel[] {
                new AzureFormModel() { AzureName = GetEnumDescription ( FormModel.CheckUs), DisplayName = "Check (US)"},
                new AzureFormModel() { AzureName = GetEnumDescription (FormModel.Contract), DisplayName = "Contract"},
                new AzureFormModel() { AzureName = GetEnumDescription (FormModel.CreditCard), DisplayName = "Credit Card"},
                new AzureFormModel() { AzureName = GetEnumDescription (FormModel.IdDocument), DisplayName = "ID Document"},
                new AzureFormModel() { AzureName = GetEnumDescription (FormModel.Invoices), DisplayName = "Invoice"},
                otherForm,
                new AzureFormModel() { AzureName = GetEnumDescription (FormModel.Read), DisplayName = "Read"},
                new AzureFormModel() { AzureName = GetEnumDescription (FormModel.Receipt), DisplayName = "Receipt"}
            };
        }

        /// <summary>
        /// List of previously defined Azure AI models.
        /// </summary>
        /// <param name="serverSettings">The server on which there is an Azure AI model.</param>
        /// <returns>List of AzureFormModel types.</returns>
        internal static List<AzureFormModel> CustomExtractors(AzureFormServerSettings serverSettings)
        {
            // Every catalog call follows the same order: fresh directory, service result written
            // into it under the given request name, deserialize from that directory, delete it.
            // The directory may be removed only after Deserialize has read it.
            string tempDir = CreateDocumentTempDirectory();
            ExtractRuleExtractAzureForm.MakeCustomItemsFile(serverSettings, tempDir, GetExtractors);
            Classifier.ExtractorModelsList extractorModelsList = Classifier.ExtractorModelsList.Deserialize(tempDir);
            Utilities.DeleteDirectory(tempDir);
            return extractorModelsList.ExtractorModels;
        }

        /// <summary>
        /// List of previously defined Azure AI classifiers.
        /// </summary>
        /// <param name="serverSettings">The server on which there is an Azure AI classifier.</param>
        /// <returns>List of AzureFormModel types.</returns>
        public static List<AzureFormModel> CustomClassifiers(AzureFormServerSettings serverSettings)
        {
            string tempDir = CreateDocumentTempDirectory();
            // Classifier models come from the GetModels request name, not from GetClasses.
            ExtractRuleExtractAzureForm.MakeCustomItemsFile(serverSettings, tempDir, GetModels);
            Classifier.ClassifierModelsList clsModelsList = Classifier.ClassifierModelsList.Deserialize(tempDir);
            Utilities.DeleteDirectory(tempDir);
            return clsModelsList.ClassifierModels;
        }

        /// <summary>
        /// List of previously defined Azure AI document types.
        /// </summary>
        /// <param name="serverSettings">The server on which there are Azure AI document types.</param>
        /// <returns>List of AzureFormModel types.</returns>
        public static List<string>  CustomClasses(AzureFormServerSettings serverSettings)
        {
        string tempDir = CreateDocumentTempDirectory();
        // GetClasses yields the document type names as plain strings.
        ExtractRuleExtractAzureForm.MakeCustomItemsFile(serverSettings, tempDir, GetClasses);
        Classifier.ClassifierClassesList docTypesList = Classifier.ClassifierClassesList.Deserialize(tempDir);
        Utilities.DeleteDirectory(tempDir);
        return docTypesList.Classes;
        }

        /// <summary>
        /// Lists the custom extraction fields of the model in serverSettings. DynamicFormFields
        /// appends its fixed entries to the very list returned here.
        /// </summary>
        public static List<AzureFormField> CustomExtractionFields(AzureFormServerSettings serverSettings)
        {
            string tempDir = CreateDocumentTempDirectory();
            // Same directory, request, deserialize and delete sequence, using the GetCustomFields
            // request name.
            ExtractRuleExtractAzureForm.MakeCustomItemsFile(serverSettings, tempDir, GetCustomFields);
            Classifier.ExtractorFieldsList docTypesList = Classifier.ExtractorFieldsList.Deserialize(tempDir);
            Utilities.DeleteDirectory(tempDir);
            return docTypesList.AzureFormFields;
        }

        /// <summary>
        /// Temporary directory for requests to Azure AI Document Intelligence.
        /// </summary>
        /// <returns>The newly created directory.</returns>
        private static string CreateDocumentTempDirectory()
        {
            // The document is created only for its Id, which names the directory.
            WfDocument doc =
            new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition()
            };

            // The path is the ModuleTempDirectory for "MS_Admin", then "Txt", then the document Id
            // formatted down to fractions of a second with the invariant culture, so the name does
            // not depend on locale settings.
            string tempDirectory =
                Path.Combine(
                    Path.Combine(
                        MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_Admin", string.Empty),
                        "Txt"),
                    doc.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
            // Created before returning so that MakeCustomItemsFile has a directory to write into.
            Utilities.CreateDirectory(tempDirectory);
            return tempDirectory;
        }

        /// <summary>
        /// List of Azure AI Document Intelligence fields in the model.
        /// </summary>
        /// <param name="settings">The server and model.</param>
        /// <returns>Array of AzureFormField.</returns>
        /// <exception cref="Exception"></exception>
        public static AzureFormField[] ModelFormFields(AzureFormServerSettings settings)
        {
            // The catalog is chosen in this order: dynamic extraction models, then classifiers,
            // then the three non-dynamic read models; any other id throws.
            if (IsDynamicExtractionModel (settings.ReadModel))
            {
                AzureFormField[] moreFields = null;
                // The US check model gets two extra fields whose AzureName values are passed on
                // exactly as written.
                if (GetEnumDescription(FormModel.CheckUs) == settings.ReadModel)
                {
                    moreFields = new AzureFormField[]
                     {
                        new AzureFormField(){AzureName = "#1WordAmount", DisplayName = "WordAmount - Content"},
                        new AzureFormField(){AzureName = "#1NumberAmount", DisplayName = "NumberAmount - Content"},
                     };
                }
                // DynamicFormFields queries the server through CustomExtractionFields, so this
                // branch performs a service request.
                return DynamicFormFields(settings, moreFields);
            }
            else if (Classifier.ClassifierModelsList.IsMarkedClassifierId (settings.ReadModel))
            {
                // A classifier offers exactly one field, the document type.
                return new AzureFormField[]
                {
                    new AzureFormField() { AzureName = FormField.FieldDocumentType.ToString(), DisplayName = "Document Type" },
                };
            }
            else 
            {
                // OtherForm, Layout and Read offer barcodes, document content and dominant
                // language, but no document type.
                if (GetEnumDescription(FormModel.OtherForm) == settings.ReadModel ||
                GetEnumDescription (FormModel.Layout) == settings.ReadModel ||
                GetEnumDescription (FormModel.Read) == settings.ReadModel)
                {
                    return new AzureFormField[]
                    {
                        new AzureFormField() { AzureName = FormBarcode.BarcodesAll.ToString(), DisplayName = "Barcodes All" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesCodabar.ToString(), DisplayName = "Barcodes Codabar" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesCode39.ToString(), DisplayName = "Barcodes Code39" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesCode93.ToString(), DisplayName = "Barcodes Code93" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesDataMatrix.ToString(), DisplayName = "Barcodes Datamatrix" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesEan13.ToString(), DisplayName = "Barcodes EAN13" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesEan8.ToString(), DisplayName = "Barcodes EAN8" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesQRCode.ToString(), DisplayName = "Barcodes QRCode" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesCode128.ToString(), DisplayName = "Barcodes Code128" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesInterleaved2Of5.ToString(), DisplayName = "Barcodes Interleaved 2 of 5" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesUPCA.ToString(), DisplayName = "Barcodes UPC-A" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesUPCE.ToString(), DisplayName = "Barcodes UPC-E" },
                        new AzureFormField() { AzureName = FormBarcode.BarcodesPDF417.ToString(), DisplayName = "Barcodes PDF417" },
                        new AzureFormField() { AzureName = FormField.FieldDocumentContent.ToString(), DisplayName = "Document Content" },
                        new AzureFormField() { AzureName = FormField.FieldDocumentContentPrinted.ToString(), DisplayName = "Document Content Printed" },
                        new AzureFormField() { AzureName = FormField.FieldDocumentContentHandwritten.ToString(), DisplayName = "Document Content Handwritten" },
                        new AzureFormField() { AzureName = FormField.FieldDocumentContentPrintedAndHandwritten.ToString(), DisplayName = "Document Content Printed and Handwritten" },
                        new AzureFormField() { AzureName = FormField.FieldDominantLanguage.ToString(), DisplayName = "Dominant Language" },
                    };
                }
            }
            // Reached for any model id that no branch above accepts.
            throw new Exception("Model not found: " + settings.ReadModel);
        }

        /// <summary>
        /// List of Azure AI Document Intelligence fields in the model.
        /// </summary>
        /// <param name="settings">The server and model for the Azure AI Document Intelligence client.</param>
        /// <param name="moreFields">List of AzureFormField.</param>
        /// <returns>Array of AzureFormField.</returns>
        private static AzureFormField[] DynamicFormFields(AzureFormServerSettings settings, AzureFormField[] moreFields)
        {
            // Starts from the server's custom field list so that custom and fixed fields share one
            // catalog.
            List<AzureFormField> fields = CustomExtractionFields(settings);
            // Fixed entries appended to every dynamic model's catalog. Document type, dominant
            // language and the barcode names are answered directly by FieldValueFromAnalyze
            // instead of through DynamicFields.
            fields.AddRange(new AzureFormField[]
            {
                new AzureFormField() { AzureName = FormBarcode.BarcodesAll.ToString(), DisplayName = "Barcodes All" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesCodabar.ToString(), DisplayName = "Barcodes Codabar" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesCode39.ToString(), DisplayName = "Barcodes Code39" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesCode93.ToString(), DisplayName = "Barcodes Code93" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesDataMatrix.ToString(), DisplayName = "Barcodes Datamatrix" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesEan13.ToString(), DisplayName = "Barcodes EAN13" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesEan8.ToString(), DisplayName = "Barcodes EAN8" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesQRCode.ToString(), DisplayName = "Barcodes QRCode" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesCode128.ToString(), DisplayName = "Barcodes Code128" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesInterleaved2Of5.ToString(), DisplayName = "Barcodes Interleaved 2 of 5" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesUPCA.ToString(), DisplayName = "Barcodes UPC-A" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesUPCE.ToString(), DisplayName = "Barcodes UPC-E" },
                new AzureFormField() { AzureName = FormBarcode.BarcodesPDF417.ToString(), DisplayName = "Barcodes PDF417" },
                new AzureFormField() { AzureName = FormField.FieldDocumentContent.ToString(), DisplayName = "Document Content" },
                new AzureFormField() { AzureName = FormField.FieldDocumentContentPrinted.ToString(), DisplayName = "Document Content Printed" },
                new AzureFormField() { AzureName = FormField.FieldDocumentContentHandwritten.ToString(), DisplayName = "Document Content Handwritten" },
                new AzureFormField() { AzureName = FormField.FieldDocumentContentPrintedAndHandwritten.ToString(), DisplayName = "Document Content Printed and Handwritten" },
                new AzureFormField() { AzureName = FormField.FieldDocumentType.ToString(), DisplayName = "Document Type" },
                new AzureFormField() { AzureName = FormField.FieldDominantLanguage.ToString(), DisplayName = "Dominant Language" },
             });

            // moreFields is null except for the US check model.
            if (moreFields != null)
            {
                fields.AddRange(moreFields);
            }

            // Sorted by DisplayName with the default string comparer so the merged list reads
            // alphabetically; an entry present both from the server and in the fixed set appears
            // twice.
            return fields
            .OrderBy(f => f.DisplayName)
            .ToArray();
        }

        /// <summary>
        /// Change field values of legacy prebuilt model to dynamic.
        /// </summary>
        /// <param name="previousFieldMapping"></param>
        /// <param name="modelId"></param>
        /// <returns></returns>
        internal static IDictionary<Guid, string[]> ConvertToDynamic1(IDictionary<Guid, string[]> previousFieldMapping, string modelId)
        {
            // For models outside the three convertible ones, the same dictionary instance comes
            // back, not a copy.
            if (!IsDynamicModelConvertible (modelId))
            {
                return previousFieldMapping;
            }
            else
            {
                // Builds a new dictionary and leaves the input untouched. Example: an entry
                // holding ["FieldTotal", "MyField"] becomes ["$1Total", "MyField"].
                Dictionary<Guid, string[]> mapping = new Dictionary<Guid, string[]>();
                foreach(var map in previousFieldMapping)
                {
                    List<string> mappedValue = new List<string>();
                    foreach(var value in map.Value)
                    {
                        // Each name is looked up on its own, so one mapping can mix converted and
                        // kept names. Running the conversion again changes nothing, since targets
                        // such as "$1Total" are not keys and the alias entries map to themselves.
                        if(FieldConversion.TryGetValue (value, out string mappedName))
                        {
                            mappedValue.Add(mappedName);
                        } else
                        {
                            mappedValue.Add (value);
                        }
                    }
                    mapping.Add (map.Key, mappedValue.ToArray ());
                }
                return mapping;
            }
        }

        /// <summary>
        /// To make sense, utilize Azure.ComputerVision.ReadResults.
        /// </summary>
        /// <param name="analyzeResult"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        /// <exception cref="FatalAzureException"></exception>
        public static ReadResult ReadResultFromAnalyze(AnalyzeResult analyzeResult, int pageIndex)
        {
            // pageIndex is zero-based while pageNumber is one-based, so pageIndex 0 selects
            // pageNumber 1.
            Page analyzePage = analyzeResult.pages.FirstOrDefault(page => pageIndex + 1 == page.pageNumber);
            if(analyzePage == null)
            {
                // IgnoreUnableToFindMatchingPage is true, so a missing page yields null and
                // callers must accept a null ReadResult.
                if (IgnoreUnableToFindMatchingPage)
                {
                    return null;
                }
                else
                {
                    throw new FatalAzureException("AzureForm.ReadResultFromAnalyze unable to find matching Page in analyzeResult");
                }
            }

            // All words of the page are converted once, and lines then take them in order through
            // the shared cursor wordAllIndex.
            List<Word> azureWordsAll = AzureWordsFromAnalyze(analyzePage);
            // The cursor carries over from one line to the next, so lines must be visited in the
            // page's order, which matches the order of its words.
            int wordAllIndex = 0;
            IList<Line> lines = new List<Line>();
            // Stylist is built from the whole analyze result, and each line's style name is looked
            // up from that line's spans.
            Stylist stylist = new Stylist(analyzeResult);

            foreach (Data.Line analyzeLine in analyzePage.lines)
            {
                // Polygon coordinates become nullable doubles to fit the ComputerVision
                // BoundingBox shape.
                List<double?> boundingBox = analyzeLine.polygon.Select(polygonValue => (double?)polygonValue).ToList();
                // The style confidence is fixed at 0.0; only the name comes from Stylist.
                Appearance appearance = 
                    new Appearance()
                    {
                        Style = new Style() { Name = stylist.GetStyle (analyzeLine.spans), Confidence = 0.0}
                    };
                // A false return means the line text could not be rebuilt from the next words, and
                // that aborts the whole page with FatalAzureException.
                if (!AzureWordsFromLine(azureWordsAll, 
                    ref wordAllIndex, 
                    analyzeLine, 
                    out List<Word> azureWords))
                {
                    throw new FatalAzureException ("unable to parse: analyzeLine '" + analyzeLine.content + "' ");
                }

                // Language is left empty on every line, as it is on the result.
                Line line =
                new Line()
                {
                    Language = string.Empty,
                    BoundingBox = boundingBox,
                    Appearance = appearance,
                    Text = analyzeLine.content,
                    Words = azureWords
                };
                lines.Add(line);
            }

            // Barcodes are appended after all text lines. Each becomes a line with exactly one
            // word that carries the barcode's confidence, marked by the style name "barcode" plus
            // its Kind.
            if (analyzePage.barcodes != null)
            {
                foreach (Data.Barcode barcode in analyzePage.barcodes)
                {
                    List<double?> boundingBox = barcode.polygon.Select(polygonValue => (double?)polygonValue).ToList();
                    List<Word> azureWords = new List<Word>()
                    {
                        new Word()
                        {
                            BoundingBox = boundingBox,
                            Confidence = barcode.confidence,
                            Text = barcode.value
                        }
                    };
                    Appearance appearance = 
                        new Appearance() 
                        { 
                            Style = new Style() { Name = "barcode", Kind = barcode.kind}
                        };
                    lines.Add(
                        new Line()
                        {
                            Language = string.Empty,
                            BoundingBox = boundingBox,
                            Appearance = appearance,
                            Text = barcode.value,
                            Words = azureWords
                        }
                    );
                }
            }

            // Page holds the zero-based index passed in, and dimensions are labelled in inches.
            return new ReadResult()
            {
                Page = pageIndex,
                Language = string.Empty,
                Angle = analyzePage.angle,
                Width = analyzePage.width,
                Height = analyzePage.height,
                Unit = TextRecognitionResultDimensionUnit.Inch,
                Lines = lines
            };
        }

        /// <summary>
        /// Retrieve Words that are parts of line, contribute to proper rendering of SourceInfo using Azure ComputerVision types.
        /// </summary>
        /// <param name="azureWordsAll"></param>
        /// <param name="wordAllIndex"></param>
        /// <param name="analyzeLine"></param>
        /// <param name="azureWords"></param>
        /// <returns></returns>
        private static bool AzureWordsFromLine(
            List<Word> azureWordsAll, 
            ref int wordAllIndex,
            Data.Line analyzeLine,
            out List<Word> azureWords)
        {
            // Rebuilds the word list of one line by splitting its content on single spaces and
            // matching the tokens, in order, against the page words from wordAllIndex onward.
            azureWords = new List<Word>();
            string[] lineReview = analyzeLine.content.Split(' ');
            foreach (string itemInContent in lineReview)
            {
                // Common case: the token equals the next word, which is taken and the cursor
                // advanced.
                if (itemInContent == azureWordsAll[wordAllIndex].Text)
                {
                    azureWords.Add(azureWordsAll[wordAllIndex]);
                    wordAllIndex++;
                }
                else
                {
                    // Otherwise the token is assembled from consecutive words whose texts, laid
                    // end to end, spell it character by character. For example the token
                    // "12.50EUR" with the words "12.50" and "EUR" consumes both; any differing
                    // character returns false.
                    char[] charsInContent = itemInContent.ToCharArray();
                    // charIndex advances inside the inner loop, so the outer loop ends once the
                    // consumed words cover the whole token.
                    for (int charIndex = 0; charIndex < charsInContent.Length; )
                    {
                        char[] charsInText = azureWordsAll[wordAllIndex].Text.ToCharArray();
                        foreach (char itemInText in charsInText)
                        {
                            if (itemInText != charsInContent[charIndex++])
                            {
                                return false;
                            }
                        }
                        // Each fully matched word is taken even while the token is not yet
                        // complete.
                        azureWords.Add(azureWordsAll[wordAllIndex]);
                        wordAllIndex++;
                    }
                }
            }
            // true means every token matched, and wordAllIndex now points at the first word of the
            // next line.
            return true;
        }

        /// <summary>
        /// Retrieve Words from analyze page.
        /// </summary>
        /// <param name="formPage"></param>
        /// <returns></returns>
        public static List<Word> AzureWordsFromAnalyze(Page formPage)
        {
            // The conversion keeps text, confidence and polygon, and words stay in the page's
            // order, which AzureWordsFromLine relies on.
            List<Word> words = new List<Word>();
            foreach (var formWord in formPage.words)
            {
                List<double?> boundingBox = formWord.polygon.Select(polygonValue => (double?)polygonValue).ToList();
                Word word = new Word() { BoundingBox = boundingBox, Text = formWord.content, Confidence = formWord.confidence };
                words.Add(word);
            }
            return words;
        }

        /// <summary>
        /// Convert value retrieved with Azure into an MS Block.
        /// </summary>
        /// <param name="isDynamicExtractionModel"></param>
        /// <param name="azureFormRotor"></param>
        /// <param name="runtimeBlockMap"></param>
        /// <param name="mapValue"></param>
        /// <param name="alternateNames"></param>
        /// <returns></returns>
        public static TextBlock FieldValueFromAnalyze(bool isDynamicExtractionModel, AzureFormRotor azureFormRotor, RuntimeBlockMap runtimeBlockMap, string mapValue, string[] alternateNames)
        {
            // Resolution order: the runtime block map for layout and other-form results, then
            // document type, dominant language, barcodes, and finally dynamic fields. A name that
            // matches none of these yields an empty block.
            AnalyzeResult analyzeResult = runtimeBlockMap.AnalyzeResult;
            // For layout and other-form results the block map is searched by name and alternate
            // names first; a miss falls through to the checks below.
            if (GetEnumDescription (FormModel.Layout) == analyzeResult.modelId ||
                GetEnumDescription (FormModel.OtherForm) == analyzeResult.modelId)
            {
                if (runtimeBlockMap.TryGetBlock(mapValue, alternateNames, out TextBlock block))
                {
                    return block;
                }
            }

            if( mapValue.Equals(FormField.FieldDocumentType.ToString ()))
            {
                // Only the first document is used. The part after the first '.' is the type name,
                // so "custom.invoice" gives "invoice", and a docType without '.' is kept whole
                // because IndexOf returns -1. Confidence is scaled to percent and truncated.
                string docType = analyzeResult.documents[0].docType;
                return BlockFromTextWithConfidence(docType.Substring(docType.IndexOf('.') + 1), (int)(analyzeResult.documents[0].confidence * 100));
            }
            else if(mapValue.Equals(FormField.FieldDominantLanguage.ToString ()))
            {
                // Dominant language is computed over all languages detected in the result, not per
                // page.
                return BlockFromDominantLanguage(analyzeResult.languages);
            }
            else if(mapValue.StartsWith(BarcodesLeadText))
            {
                // Barcodes are gathered from every page of the result.
                return BlockFromBarcodes(analyzeResult.pages, mapValue);
            }
            else if(isDynamicExtractionModel)
            {
                if (analyzeResult.modelId == GetEnumDescription(FormModel.CreditCard))
                {
                    // CreditCardFields is built once per runtime block map and cached on it, so
                    // later fields of the same result reuse it.
                    if (runtimeBlockMap.CreditCardFields == null)
                    {
                        runtimeBlockMap.CreditCardFields = new CreditCardFields(analyzeResult);
                    }
                    return runtimeBlockMap.CreditCardFields.GetFieldValue(mapValue);
                }
                else
                {
                    // Other dynamic models are read from the first document only.
                    return DynamicFieldValueFromAnalyzeDocIndex(azureFormRotor,analyzeResult, mapValue, docIndex: 0);
                }
            }
            // A non-dynamic model whose name was not found above ends here with an empty block.
            return new TextBlock();
        }

        /// <summary>
        /// Retrieve value for field at document index.
        /// </summary>
        /// <param name="azureFormRotor"></param>
        /// <param name="analyzeResult"></param>
        /// <param name="mapValue"></param>
        /// <param name="docIndex"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static TextBlock DynamicFieldValueFromAnalyzeDocIndex(AzureFormRotor azureFormRotor, AnalyzeResult analyzeResult, string mapValue, int docIndex)
        {
            // docIndex must address an existing document, and that document must already carry
            // DynamicFields, or the exception below is thrown.
            DynamicFields dynamicFields = analyzeResult.documents[docIndex].DynamicFields;
            if (dynamicFields == null)
            {
                throw new Exception("DynamicFieldValueFromAnalyzeDoc no dynamic field info");
            }

            // The custom dictionary is keyed by the name from RemoveDesignator, while each
            // DynamicField still receives the original mapValue with its designator.
            string normal = DynamicFields.RemoveDesignator(mapValue);
            if (dynamicFields.CustomDictionary.TryGetValue(normal, out string customValue))
            {
                // A custom value wins and ends the search.
                return new DynamicField(customValue, mapValue).ToBlock(azureFormRotor);
            }

            // Next the name is tried as a dynamic array field, and a block with at least one line
            // counts as found.
            TextBlock textBlock = new DynamicField(null, mapValue).ToBlockFromDynamicArray (azureFormRotor);
            if(textBlock.LineCount > 0)
            {
                return textBlock;
            }

            // The fixed table is the last resort, and its result is returned even when empty.
            textBlock = new DynamicField(null, mapValue).ToBlockFromFixedTable(azureFormRotor);
            return textBlock;
        }

        /// <summary>
        /// Masterform fields are normalized to remove punctuation, etc that creates web of MS filename.
        /// </summary>
        /// <param name="analyzeResult">From Azure.</param>
        /// <param name="azureInformation">Master expected final results.</param>
        /// <exception cref="Exception"></exception>
        public static void MasterFieldsIntoAzureInfo(AnalyzeResult analyzeResult, AzureInformation azureInformation)
        {
        // azureInformation must be supplied, and its FormFields are replaced, not appended to.
        if (azureInformation == null)
        {
            throw new Exception("MasterFieldsIntoAzureInfo unexpected null azureInformation");
        }
        // MasterFields collects the fields of the analyze result; names and values are then
        // standardized through OtherFormBase.StandardizeContent, while confidence is copied
        // unchanged.
        AzureMasterFormField[] azureFields = new MasterFields(analyzeResult).Collect();
        List<MasterFormField> formFields = new List<MasterFormField>();
        foreach (var field in azureFields)
        {
            formFields.Add(
                new MasterFormField()
                {
                    Name = OtherFormBase.StandardizeContent (field.Name),
                    Value = OtherFormBase.StandardizeContent (field.Value),
                    Confidence = field.Confidence
                }
            );
        }
        azureInformation.FormFields = formFields.ToArray();
        }

        /// <summary>
        /// Used when retrieving the Master Form name.
        /// </summary>
        /// <param name="azureInformation"></param>
        /// <returns></returns>
        public static AzureMasterFormField[] MasterFieldsFromAzureInfo(AzureInformation azureInformation)
        {
            // Reverse copy of MasterFieldsIntoAzureInfo without standardizing again, so the names
            // and values returned are the standardized forms stored earlier; FormFields must not
            // be null.
            List<AzureMasterFormField> formFields = new List<AzureMasterFormField>();
            foreach (var field in azureInformation.FormFields)
            {
                formFields.Add(
                    new AzureMasterFormField()
                    {
                        Name = field.Name,
                        Value = field.Value,
                        Confidence = field.Confidence
                    }
                );
            }
            return formFields.ToArray();
        }

        /// <summary>
        /// Handle Microsoft Azure Document Intelligence.
        /// </summary>
        /// <param name="languages"></param>
        /// <returns></returns>
        private static TextBlock BlockFromDominantLanguage(List<Data.Language> languages)
        {
            // With no languages, the block is empty and has no source info.
            if (languages == null ||
                languages.Count <= 0)
            {
                return new TextBlock();
            }
            else
            {
                // Every entry is added, so a locale reported several times accumulates span length
                // and confidence.
                AzureForm.LanguageConfidenceCalculator confidenceCalculator = new AzureForm.LanguageConfidenceCalculator();
                foreach (var language in languages)
                {
                    confidenceCalculator.Add(language);
                }
                // The locale covering the most span length wins, and its average confidence
                // becomes the block confidence. For example, "en" totalling 150 against "fr" at 40
                // returns "en" with its own average.
                string fieldText = confidenceCalculator.GetLongest();
                return BlockFromTextWithConfidence(fieldText, confidenceCalculator.GetAverageConfidence(fieldText));
            }
        }

        /// <summary>
        /// Handle Microsoft Azure Document Intelligence.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="confidence"></param>
        /// <returns></returns>
        private static TextBlock BlockFromTextWithConfidence(string text, int confidence)
        {
            TextSourceInfo sourceInfo;
            // Source info is attached only for non-empty text, so empty or null text gives a block
            // whose source info is null.
            if (!string.IsNullOrEmpty(text))
            {
                sourceInfo = new TextSourceInfo();
                // Page 0 and left-to-right printed text are fixed values, because document type
                // and language have no location on the page.
                sourceInfo.PageIndex = 0;
                sourceInfo.Orientation = Orientation.LeftToRight;
                sourceInfo.ReadTextType = TextSourceInfo.TextType.Printed;
                sourceInfo.Confidence = confidence;
            }
            else
            {
                sourceInfo = null;
            }
            return new TextBlock(text, sourceInfo);
        }

        /// <summary>
        /// Barcodes use a mixture of MS Barcode in Document and Azure Document Intelligence.
        /// </summary>
        /// <param name="pages"></param>
        /// <param name="barcodesRequested"></param>
        /// <returns></returns>
        private static TextBlock BlockFromBarcodes(List<Data.Page> pages, string barcodesRequested)
        {
            TextBlock textBlock = new TextBlock();
            // Every page is scanned. For a request naming one kind, the tests below skip barcodes
            // of other kinds, while BarcodesAll matches none of the tests and lets every barcode
            // through.
            for (int pageIndex = 0; pageIndex < pages.Count; ++pageIndex)
            {
                List<Data.Barcode> barcodes = pages[pageIndex].barcodes;
                if (barcodes != null)
                {
                    foreach (var barcode in barcodes)
                    {
                        // Each test applies only when its member was requested. Kind strings are
                        // compared exactly, and Interleaved2Of5 expects "ITF".
                        if (FormBarcode.BarcodesCodabar.ToString () == barcodesRequested && barcode.kind != "Codabar")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesCode39.ToString () == barcodesRequested && barcode.kind != "Code39")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesCode93.ToString () == barcodesRequested && barcode.kind != "Code93")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesDataMatrix.ToString () == barcodesRequested && barcode.kind != "DataMatrix")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesEan13.ToString () == barcodesRequested && barcode.kind != "EAN13")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesEan8.ToString () == barcodesRequested && barcode.kind != "EAN8")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesQRCode.ToString () == barcodesRequested && barcode.kind != "QRCode")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesCode128.ToString () == barcodesRequested && barcode.kind != "Code128")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesInterleaved2Of5.ToString () == barcodesRequested && barcode.kind != "ITF")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesUPCA.ToString () == barcodesRequested && barcode.kind != "UPCA")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesUPCE.ToString () == barcodesRequested && barcode.kind != "UPCE")
                        {
                            continue;
                        }
                        if (FormBarcode.BarcodesPDF417.ToString () == barcodesRequested && barcode.kind != "PDF417")
                        {
                            continue;
                        }
                        // A null value becomes empty text, which BarcodeSourceInfo turns into null
                        // source info; the line is still added.
                        string text = barcode?.value == null ? string.Empty : barcode.value;
                        // Each barcode adds one line holding one word group, and the page index
                        // comes from pageNumber minus one, not from the loop counter.
                        textBlock.AddLine(
                            new TextLine(
                                new WordGroup(text, BarcodeSourceInfo(pages[pageIndex].pageNumber - 1, barcode, text), 0)));
                    }
                }
            }
            return textBlock;
        }

        /// <summary>
        /// Render Azure Document Intelligence Barcode results into result of Document Barcode.
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="barcode"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private static TextSourceInfo BarcodeSourceInfo(
            int pageIndex, 
            Data.Barcode barcode,
            string text)
        {
            // Without text or polygon there is nothing to locate, so null is returned.
            if (string.IsNullOrEmpty(text)||
                barcode?.polygon == null)
            {
                return null;
            }

            List<double?> boundingBox = barcode.polygon.Select(polygonValue => (double?)polygonValue).ToList();
            // A text-less Word wraps the polygon so that the ExtractRuleExtractAzure helpers,
            // which work on words, can measure it.
            Word azureWord = new Word()
                {
                    BoundingBox = boundingBox,
                    Text = string.Empty,
                    Confidence = barcode.confidence
                };


            // The box angle picks the translation, and that translation drives both the rectangle
            // and the reported orientation.
            ExtractRuleExtractAzure.TranslateBoundingBox translate =
                ExtractRuleExtractAzure.TranslateFromAngle(ExtractRuleExtractAzure.AngleOfBox(azureWord.BoundingBox));
            RectangleF rectanglePt;
            int fontSize;
            BarcodeRect(azureWord, translate, out rectanglePt, out fontSize);

            // Confidence is scaled to percent and truncated, and TextTypeInfo keeps the service's
            // kind string.
            return new TextSourceInfo()
            {
                PageIndex = pageIndex,
                RectanglePt = rectanglePt,
                Orientation = ExtractRuleExtractAzure.OrientationFrom(translate),
                ReadTextType = TextSourceInfo.TextType.Barcode,
                TextTypeInfo = barcode.kind,
                Confidence = (int)(barcode.confidence * 100)
            };
        }

        /// <summary>
        /// Rectangle and font size of a barcode, enlarged across the reading direction.
        /// </summary>
        /// <param name="word"></param>
        /// <param name="translate"></param>
        /// <param name="wordRectanglePt"></param>
        /// <param name="wordFontSize"></param>
        public static void BarcodeRect(Word word, ExtractRuleExtractAzure.TranslateBoundingBox translate, out RectangleF wordRectanglePt, out int wordFontSize)
        {
            float wordXPt;
            float wordYPt;
            float wordWidthPt;
            float wordHeightPt;
            // Gets the rectangle in points from the word box under the chosen translation.
            ExtractRuleExtractAzure.RectangleOfWord(word, translate, out wordXPt, out wordYPt, out wordWidthPt, out wordHeightPt);
            // For Right90 and Right270 the enlargement goes to the width, otherwise to the height,
            // always the dimension across the reading direction.
            if (ExtractRuleExtractAzure.TranslateBoundingBox.Right90 == translate ||
                ExtractRuleExtractAzure.TranslateBoundingBox.Right270 == translate)
            {
                // Example: width 10 becomes 11.2, x shifts left by 0.6 so the box stays centred,
                // and the font size is (int)(11.2 / 1.12 + 0.5) = 10, the original width rounded.
                float wordWidth = wordWidthPt * 1.12f;
                wordXPt = wordXPt - 0.5f * (wordWidth - wordWidthPt);
                wordWidthPt = wordWidth;
                wordFontSize = (int)(wordWidthPt / 1.12f + 0.5F);
            }
            else
            {
                // Example: height 20 becomes 22.4, y moves up by 1.2, and the font size works back
                // to 20.
                float wordHeight = wordHeightPt * 1.12f;
                wordYPt = wordYPt - 0.5f * (wordHeight - wordHeightPt);
                wordHeightPt = wordHeight;
                wordFontSize = (int)(wordHeightPt / 1.12f + 0.5F);
            }

            // The rectangle keeps the enlarged dimension, while wordFontSize reflects the size
            // before enlargement.
            wordRectanglePt = new RectangleF(wordXPt, wordYPt, wordWidthPt, wordHeightPt);
        }

        /// <summary>
        /// Create MS reference information from Azure.
        /// Case of prebuilt mode.
        /// </summary>
        /// <param name="boundingRegions"></param>
        /// <param name="recognizedConfidence"></param>
        /// <returns></returns>
        public static TextSourceInfo SourceInfo(
            List<BoundingRegion> boundingRegions,
            double? recognizedConfidence)
        {
            // Only the first region is used. A null list, or a first region without a polygon,
            // returns null.
            BoundingRegion boundingRegion = boundingRegions?[0];
            if (boundingRegion?.polygon == null)
            {
                return null;
            }

            // Wraps the polygon in a text-less Word as BarcodeSourceInfo does, but sizes it with
            // InflatedRect instead of BarcodeRect.
            List<double?> boundingBox = boundingRegion.polygon.Select(polygonValue => (double?)polygonValue).ToList();
            Word azureWord = new Word()
            {
                BoundingBox = boundingBox,
                Text = string.Empty,
                Confidence = recognizedConfidence.GetValueOrDefault ()
            };


            ExtractRuleExtractAzure.TranslateBoundingBox translate =
                ExtractRuleExtractAzure.TranslateFromAngle(ExtractRuleExtractAzure.AngleOfBox(azureWord.BoundingBox));
            RectangleF rectanglePt;
            int fontSize;
            ExtractRuleExtractAzure.InflatedRect(azureWord, translate, out rectanglePt, out fontSize);

            // pageNumber is one-based, hence minus one. A null confidence counts as 0 for both the
            // word and the percent value.
            return new TextSourceInfo()
            {
                PageIndex = boundingRegion.pageNumber - 1,
                RectanglePt = rectanglePt,
                Orientation = ExtractRuleExtractAzure.OrientationFrom (translate),
                ReadTextType = TextSourceInfo.TextType.Printed,
                Confidence = (int)(recognizedConfidence.GetValueOrDefault() * 100)
            };
        }

        /// <summary>
        /// Source info carrying confidence only, with no page or rectangle; 0.876 gives 87.
        /// </summary>
        public static TextSourceInfo SourceInfo(double confidence)
        {
            return new TextSourceInfo()
            {
                Confidence = (int)(confidence*100)
            };
        }

        /// <summary>
        /// Run another extract, record the records in the database.
        /// </summary>
        /// <param name="masterFormName"></param>
        /// <param name="watchedDirectory"></param>
        /// <param name="m_MasterFileName"></param>
        /// <param name="rule"></param>
        /// <param name="jpegQuality"></param>
        /// <param name="m_ServerInfo"></param>
        public static void MasterFormFields(string masterFormName, 
            string watchedDirectory, 
            string m_MasterFileName, 
            ExtractRuleExtractAzureForm rule, 
            int jpegQuality,
            ServerInfo m_ServerInfo)
        {
        // The master file is copied to masterCopy.pdf beside it and the rule runs on that copy.
        // The name is fixed, so each run replaces the copy left by an earlier one.
        string masterCopy = Path.Combine(Path.GetDirectoryName(m_MasterFileName), "masterCopy.pdf");
        // The document carries the requested jpeg quality, and its Id names the temp directory.
        WfDocument doc =
            new WfDocument(DateTime.Now)
            {
                WorkflowDefinition = new WorkflowDefinition(),
                JpegQuality = jpegQuality
            };
        // Same path layout as CreateDocumentTempDirectory: module temp directory, "Txt", then the
        // formatted document Id.
        string tempDirectory =
            Path.Combine(
                Path.Combine(
                    MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleTempDirectory, "MS_Admin", string.Empty),
                    "Txt"),
                doc.Id.ToString("yyyy-MM-dd HH-mm-ss-fffff", CultureInfo.InvariantCulture));
        Utilities.CreateDirectory(tempDirectory);
        // The copy must exist before SetDiskDocument registers it on the document.
        PdfTempFileEx(m_MasterFileName, masterCopy);
        // Registers the copy on the document under the master file's name and the watched
        // directory.
        doc.SetDiskDocument(watchedDirectory, string.Empty, Path.GetFileName(m_MasterFileName), masterCopy);
        try
        {
            // Before Apply, the rule is switched into master processing with Azure information
            // saved and the master form named. These settings stay on the rule object after the
            // call.
            rule.SaveAzureInformation = true;
            rule.BrowseFileName = m_MasterFileName;
            rule.MasterForm.Name = masterFormName;
            rule.MasterProcessing = true;
            // The database manager is opened under the Admin label and disposed when Apply returns
            // or throws.
            using (DbManager dbManager = new DbManager(ModuleLabelAdmin))
            {
                // The directories passed are the copy's folder and the temp directory, with an
                // empty third entry.
                rule.Apply(null, dbManager, m_ServerInfo,
                    (LicenseInfo)null, true, true, new SeparatePageInfo(), 
                    new DocumentDirectories(Path.GetDirectoryName(masterCopy), tempDirectory, string.Empty),
                    doc);
            }
        }
        finally
        {
            // The activity log for the temp directory is closed even when Apply throws.
            ActivityLog.Close(tempDirectory, ActivityLog.Tag.AzureForm, true);
        }
        }

        private static void PdfTempFileEx(string originalFileName, string pdfFileName)
        {
            // Produces the copy at pdfFileName, replacing any earlier file there.
            string pdfFile = PdfFile(originalFileName, pdfFileName, true);
            if (pdfFile != pdfFileName)
            {
                Utilities.CopyFile(pdfFile, pdfFileName, false);
            }
        }

        private static string PdfFile(string originalFileName, string pdfFileName, bool copyPdf)
        {
            // With copyPdf set, the destination is deleted first, then the original is copied to
            // it and the destination name returned.
            if (copyPdf)
            {
                Utilities.DeleteFile(pdfFileName);
            }
            Utilities.CopyFile(originalFileName, pdfFileName, false);
            return pdfFileName;
        }
    }
}

/*
 * Address field whose parts come from a nested valueAddress object. Every address getter is
 * overridden to return an empty string when the object or that part is null, so no Address
 * selection throws here. The currency and content-type getters are not overridden and still throw.
 */
using System;
using System.Collections.Generic;

namespace EvlaNia.Actions.Extract.Extract.AzureForm.Data.Support
{
    [Serializable]
    public class BlockBaseWithValueAddress : BlockBase
    {
        /// <summary>
        /// Carried over from the JSON together with spans; nothing in this class reads either.
        /// </summary>
        public string type { get; set; }
        public List<Span> spans { get; set; }

        /// <summary>
        /// May be null; Address.Content ignores it and uses the inherited content text instead.
        /// </summary>
        public ValueAddress valueAddress { get; set; }

        /// <summary>
        /// Each override reads the valueAddress part of the same name; an empty result gives a
        /// block with no source info and no rotation.
        /// </summary>
        protected override string GetAddressCity()
        {
            return valueAddress?.city ?? string.Empty;
        }

        protected override string GetAddressCityDistrict()
        {
            return valueAddress?.cityDistrict ?? string.Empty;
        }

        protected override string GetAddressCountryRegion()
        {
            return valueAddress?.countryRegion ?? string.Empty;
        }

        protected override string GetAddressHouse()
        {
            return valueAddress?.house ?? string.Empty;
        }

        protected override string GetAddressHouseNumber()
        {
            return valueAddress?.houseNumber ?? string.Empty;
        }

        protected override string GetAddressLevel()
        {
            return valueAddress?.level ?? string.Empty;
        }

        protected override string GetAddressPoBox()
        {
            return valueAddress?.poBox ?? string.Empty;
        }

        protected override string GetAddressPostalCode()
        {
            return valueAddress?.postalCode ?? string.Empty;
        }

        protected override string GetAddressRoad()
        {
            return valueAddress?.road ?? string.Empty;
        }

        protected override string GetAddressState()
        {
            return valueAddress?.state ?? string.Empty;
        }

        protected override string GetAddressStateDistrict()
        {
            return valueAddress?.stateDistrict ?? string.Empty;
        }

        protected override string GetAddressStreetAddress()
        {
            return valueAddress?.streetAddress ?? string.Empty;
        }

        protected override string GetAddressSuburb()
        {
            return valueAddress?.suburb ?? string.Empty;
        }

        protected override string GetAddressUnit()
        {
            return valueAddress?.unit ?? string.Empty;
        }
    }
}

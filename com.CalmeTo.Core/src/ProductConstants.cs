/*
 * Defines a fixed catalogue of wound-care products as public static WoundCarePlanProduct
 * instances. Each one is filled by an object initializer with a display name, a list of
 * description lines, an image file name and a product address. The entries do not refer to each
 * other, and callers pick one by field name. Any of the description list, image or address may be
 * null, so code that shows an entry has to test each value before using it. Description lines end
 * in an asterisk that points to the shared footnote held in AsterikText.
 */
using System.Collections.Generic;
namespace com.CalmeTo.Core
{
    /// <summary>
    /// Holder for constant text associated with Wound Care Plan screen
    /// </summary>
    public static class ProductConstants 
    {
        /// <summary>
        /// Entry with four description lines; List&lt;T&gt; keeps them in the order written, so
        /// that is the order callers get when they enumerate productDescriptions.
        /// </summary>
        public static WoundCarePlanProduct DuoDERM_Extra_Thin = new WoundCarePlanProduct()
            {
                productName = "DuoDERM® Extra Thin",
                productDescriptions = new List<string>()
                {
                    "Translucent backing is designed to prevent needless dressing changes that cause discomfort and disturb healing.*",
                    "Thin design is flexible and conformable.*",
                    "Moisture-resistant for ease of cleaning/showering.*",
                    "Covers and protects susceptible areas—can be used anywhere on the body to gently protect newly formed tissue or skin at risk of breakdown.*"
                },
                productImage = "DuoDERM_Extra_Thin.jpg",
                productUrl = "http://woundcare.example/products/wound/duoderm-granuflex/duoderm-extra-thin-dressing/p-03a1cfcc-6cc1-4d81-993c-771a7572849b/2_0012/"
            };

        /// <summary>
        /// The instance is shared through a static field, so a change one caller makes to its
        /// members is seen by every later reader of this entry.
        /// </summary>
        public static WoundCarePlanProduct DuoDERM_Signal = new WoundCarePlanProduct()
            {
                productName = "DuoDERM Signal®",
                productDescriptions = new List<string>()
                {
                    "For wounds with low-to-moderate exudate.*"
                },
                productImage = "DuoDERM_Signal.jpg",
                productUrl = "http://woundcare.example/products/wound/duoderm-granuflex/duoderm-signal-dressing/p-03a1cfcc-6cc1-4d81-993c-771a7572849b/2_0010/"
            };

        /// <summary>
        /// The image file name here does not follow the field name, so image files cannot be
        /// derived from field names; use the productImage string as written.
        /// </summary>
        public static WoundCarePlanProduct DuoDERM_Hydroactive_Gel = new WoundCarePlanProduct()
            {
                productName = "DuoDERM® Hydroactive® Gel",
                productDescriptions = new List<string>()
                {
                    "Can be used on diabetic ulcers and skin conditions resulting from radiation dermatitis.*"
                },
                productImage = "DuoDERM_Hydroactive.jpg",
                productUrl = "http://woundcare.example/products/wound/duoderm-granuflex/duoderm-hydroactivesterile-gel/p-03a1cfcc-6cc1-4d81-993c-771a7572849b/2_0008/"
            };


        /// <summary>
        /// productImage is null while the descriptions and address are set, so image display has to
        /// be skipped on its own without hiding the rest of the entry.
        /// </summary>
        public static WoundCarePlanProduct SAF_Gel = new WoundCarePlanProduct()
            {
                productName = "SAF-Gel®",
                productDescriptions = new List<string>()
                {
                    "Alginate-containing formulation remains cohesive as it absorbs.*",
                    "Indicated for use on chronic and acute wounds such as dry wounds and pressure ulcers (Stage II-IV).*",
                    "Multiple single-patient use package helps to eliminate waste.*"
                },
                productImage = null,
                productUrl = "http://woundcare.example/products/wound/saf-gel/s%C4%81f-gel-hydrating-dermal-wound-dressing-gel-with-alginate/p-ce93f360-e31b-4fc5-b4e9-76dbb1835f6a/2_0073/"
            };

        /// <summary>
        /// Both productDescriptions and productImage are null, leaving only the name and address.
        /// Its productUrl string is identical to the one on the non-premoistened entry further
        /// down, so both resolve to the same address.
        /// </summary>
        public static WoundCarePlanProduct Premoistened_AQUACEL_Extra = new WoundCarePlanProduct()
            {
                productName = "Premoistened AQUACEL® Extra™",
                productDescriptions = null,
                productImage = null,
                productUrl = "http://woundcare.example/products/wound/aquacel-extra/aquacel-extra-hydrofiber-dressing/p-2f3c686c-483a-4bdd-8d27-40b5140e1d90/2_0054/"
            };

        /// <summary>
        /// Same pattern as the entry above: no descriptions or image, and a productUrl identical to
        /// that of its non-premoistened counterpart below.
        /// </summary>
        public static WoundCarePlanProduct Premoistened_AQUACEL_Ag_Extra = new WoundCarePlanProduct()
            {
                productName = "Premoistened AQUACEL® Ag Extra®",
                productDescriptions = null,
                productImage = null,
                productUrl = "http://woundcare.example/products/wound/aquacel-ag-extra/aquacel-ag-extra/p-59fea28c-d425-4cbb-80bb-dd4cac6982ac/2_0061/"
            };

        /// <summary>
        /// This image name ends in .png while others end in .jpg, so loaders must take the
        /// extension from the string rather than append one.
        /// </summary>
        public static WoundCarePlanProduct AQUACEL_foam = new WoundCarePlanProduct()
            {
                productName = "AQUACEL® foam",
                productDescriptions = new List<string>()
                {
                    "AQUACEL® interface gels on contact with wound exudate to maintain a moist environment.*"
                },
                productImage = "AQFoamAdhesBoxBaresm.png",
                productUrl = "http://woundcare.example/products/wound/aquacel-foam/aquacel-foam-dressing/p-f42144fd-6f34-43a7-ba38-c842458fc9c6/2_0060/"
            };

        /// <summary>
        /// Has an image but no descriptions. A null list is not the same as an empty one, so
        /// callers must test for null before reading Count or enumerating.
        /// </summary>
        public static WoundCarePlanProduct AQUACEL_Extra = new WoundCarePlanProduct()
            {
                productName = "AQUACEL® Extra",
                productDescriptions = null,
                productImage = "AQUACElExtra.png",
                productUrl = "http://woundcare.example/products/wound/aquacel-extra/aquacel-extra-hydrofiber-dressing/p-2f3c686c-483a-4bdd-8d27-40b5140e1d90/2_0054/"
            };

        /// <summary>
        /// Only the name and address are set; the description list and image are both null.
        /// </summary>
        public static WoundCarePlanProduct AQUACEL_Ag_Extra = new WoundCarePlanProduct()
            {
                productName = "AQUACEL® Ag Extra®",
                productDescriptions = null,
                productImage = null,
                productUrl = "http://woundcare.example/products/wound/aquacel-ag-extra/aquacel-ag-extra/p-59fea28c-d425-4cbb-80bb-dd4cac6982ac/2_0061/"
            };

        /// <summary>
        /// Four description lines, each ending with the asterisk that refers to AsterikText.
        /// </summary>
        public static WoundCarePlanProduct SafClens = new WoundCarePlanProduct()
            {
                productName = "SAF-Clens® AF dermal wound cleanser",
                productDescriptions = new List<string>()
                {
                    "Surfactant-containing formula washes away debris that saline may leave behind, without damaging delicate, healing tissue.*",
                    "No-rinse formula saves time.*",
                    "Nozzle adjusts from stream to spray for varying wound cleansing needs.*",
                    "Designed to deliver safe PSI.*"
                },
                productImage = "safcleans.png",
                productUrl = "http://woundcare.example/products/wound/wound-type/leg-ulcers/saf-clens-af-dermal-wound-cleanser/p-b0eb9565-302e-462f-a28c-299b91240b58/2_0068/"
            };

        /// <summary>
        /// The third description has characters after its asterisk, so the marker is not always the
        /// last character of a line. The trailing comma after productUrl is allowed by C#
        /// initializer syntax and adds nothing.
        /// </summary>
        public static WoundCarePlanProduct ShurClens = new WoundCarePlanProduct()
            {
                productName = "Shur-Clens® wound cleanser",
                productDescriptions = new List<string>()
                {
                    "Can be used on acute nonsurgical traumatic wounds.*",
                    "No-rinse formulation is designed to easily clean wounds without irritation or sensitization while minimizing further tissue damage.*",
                    "Least toxic cleanser—as compared to other wound cleansers—on fibroblasts and keratinocytes in in vitro testing.*16",
                    "Also available in a single-unit dose size for convenience.*"
                },
                productImage = "shurclens.png",
                productUrl = "http://woundcare.example/products/wound/shur-clens-wound-cleanser/shur-clens-wound-cleanser/p-75170584-09d9-4e32-903a-31f85c8382d9/2_0069/",
            };

        /// <summary>
        /// Only the name is set; descriptions, image and address are all null, so a screen listing
        /// this entry can show nothing but its name and has no address to open.
        /// </summary>
        public static WoundCarePlanProduct Saline = new WoundCarePlanProduct()
            {
                productName = "Saline",
                productDescriptions = null,
                productImage = null,
                productUrl = null
            };

        /// <summary>
        /// A single footnote string shared by every entry, not attached to any one product; it is
        /// the text the trailing asterisks in the description lines refer to.
        /// </summary>
        public static string AsterikText = "*See package insert for complete Instructions for Use.";
    }
}

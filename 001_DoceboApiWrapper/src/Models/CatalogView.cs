/*
 * Request and response shapes for viewing the items in one catalog. The request holds the catalog
 * id and returns an empty body from GetPostData. The response wraps a list of entries, each with
 * the price, rating, enrollment and visibility values as the API sends them.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class CatalogViewRequest : IRequestModel
    {
        public int CatalogId { get; set; }

        public string GetPostData()
        {
            return string.Empty;
        }
    }

    public class CatalogViewResponse
    {
        public CatalogViewData data { get; set; }
    }

    public class CatalogViewData
    {
        public List<CatalogViewItem> items { get; set; }
    }

    public class CatalogViewItem
    {
        public int item_id { get; set; }
        public string item_type { get; set; }
        public string item_code { get; set; }
        public string item_name { get; set; }
        public string item_slug { get; set; }
        public string item_description { get; set; }
        public int item_category { get; set; }
        public string item_language { get; set; }
        public string item_thumbnail { get; set; }
        /// <summary>
        /// A JSON null here deserializes to null; on a plain int it would make the deserializer
        /// throw.
        /// </summary>
        public int? number_of_courses { get; set; }
        public int item_price { get; set; }
        public string item_rating_option { get; set; }
        public int item_rating { get; set; }
        public bool is_new { get; set; }
        public int is_user_enrolled { get; set; }
        public int item_visibility { get; set; }
        public int item_policy { get; set; }
        public int item_can_enroll { get; set; }
        public int is_opened { get; set; }
        public int access_status { get; set; }
        public int price_status { get; set; }
        public string shopify_product_meaningful_id { get; set; }
    }
}

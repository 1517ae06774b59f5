/*
 * Request and response shapes for listing catalogs. The request sends no body. The response
 * carries paging state (count, cursor, page number and size, totals, whether more data exists)
 * next to the catalog items of the current page.
 */
using System.Collections.Generic;

namespace DoceboApiWrapper.Models
{
    public class CatalogsListIndexRequest : IRequestModel
    {
        public string GetPostData()
        {
            return string.Empty;
        }
    }

    public class CatalogsListIndexResponse
    {
        public CatalogData data { get; set; }
    }

    public class CatalogData
    {
        public int count { get; set; }
        /// <summary>
        /// The paging values are taken as sent; nothing here computes or checks them.
        /// </summary>
        public bool has_more_data { get; set; }
        public string cursor { get; set; }
        public int current_page { get; set; }
        public int current_page_size { get; set; }
        public int total_page_count { get; set; }
        public int total_count { get; set; }
        public List<CatalogItem> items { get; set; }
    }

    public class CatalogItem
    {
        public string catalogue_name { get; set; }
        public string catalogue_description { get; set; }
        public string catalogue_code { get; set; }
        public string catalogue_sort_attr { get; set; }
        public string catalogue_sort_dir { get; set; }
        public int items_count { get; set; }
    }
}

/*
 * Holds a product id, unit and sale prices, and a document count; nothing here derives sale_price
 * from unit_price or DocsNo.
 */
namespace eDAL
{
    public class productdetail
    {
        int _productId;
        double _unitPrice;
        int _docsNo;
        double _salePrice;

        public int product_id { get => _productId; set => _productId = value; }
        public double unit_price { get => _unitPrice; set => _unitPrice = value; }
        public int DocsNo { get => _docsNo; set => _docsNo = value; }
        public double sale_price { get => _salePrice; set => _salePrice = value; }

    }
}

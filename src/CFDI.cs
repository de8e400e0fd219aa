/*
 * Plain holder for one invoice's fields, all kept as strings, including its xml.
 */
namespace MiviTra
{
    public class CFDI
    {
        public string rfcemisor, nombreemisor, rfcreceptor, nombrereceptor, folio, serie, fecha, total, moneda, tipocambio, uuid, tipo, xml;
    }
}

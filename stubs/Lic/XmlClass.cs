// Stand-in for the maker's XML helper (Lic.XmlClass): TeleStat only creates it.
namespace Lic
{
    public class XmlClass
    {
    }
}

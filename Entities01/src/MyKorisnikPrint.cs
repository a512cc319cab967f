/*
 * Plain data record pairing a PrintId and KorisnikId with a Pravo flag.
 */
namespace Entities01
{
    public class MyKorisnikPrint
    {
        public int PrintId { get; set; }
        
        public string PrintNaziv { get; set; }

        public int KorisnikId { get; set; }

        public bool Pravo { get; set; }
    }
}

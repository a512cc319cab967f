/*
 * Lists Mjesto01 rows ordered by Opis as a deferred query on its own context.
 */
using System.Linq;
using Data01;


namespace Service01
{
    public class Mjesto01Service
    {
        WelvetiaDataContext context = new WelvetiaDataContext();
        
        public IQueryable<Mjesto01> GetAllMjesto01()
        {
            return context.Mjesto01s.OrderBy(n => n.Opis);
        }
    }
}

/*
 * Lists MyPrint entries sorted by Naziv, using a context that the constructor creates once for
 * each service instance.
 */
using System.Linq;
using System.Web;
using System.Data.Linq;
using Data01;


namespace Service01
{
    public class PrintService
    {
        private WelvetiaDataContext context;

        public PrintService() {
            context = new WelvetiaDataContext();
        }

        public IQueryable<MyPrint> GetAll()
        {
            return context.MyPrints.OrderBy(n => n.Naziv);
        }
    }
}

// Stand-in for B1SLayer (the SAP Business One Service Layer client): the PostAsync form with the
// unwrapCollection flag that 004's callers pass. The stand-in reads the answer as T either way.
using System.Threading.Tasks;

namespace B1SLayer
{
    public partial class SLRequest
    {
        public Task<T> PostAsync<T>(object data, bool unwrapCollection) => PostAsync<T>(data);
    }
}

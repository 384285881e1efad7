// 008's addition to the SAPbobsCOM stand-in (p004's): the key of the object last added, as the DI API's
// GetNewObjectCode hands it out.
namespace SAPbobsCOM
{
    public partial class Company
    {
        public void GetNewObjectCode(out string code) => code = GetNewObjectKey();
    }
}

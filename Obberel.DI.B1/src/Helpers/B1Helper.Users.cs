using System.Collections.Generic;
using System.Linq;
using Obberel.DI.B1.Users;

namespace Obberel.DI.B1.Helpers
{
    public static partial class B1Helper
    {
        /// <summary>The SAP user of that user code in the company database; null when there is none.</summary>
        public static User GetUser(string userCode, string companyDb) =>
            GetAll<User>(companyDb, new KeyValuePair<string, object>(User.FieldsName.UserCode, userCode)).FirstOrDefault();
    }
}

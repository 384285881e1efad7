/*
 * Maps a row of the bill-of-exchange parameter table, which links a company, computer and user to
 * a payment method code and a date, onto typed properties over TableAdapterField instances. Apart
 * from lookup by key, it answers two questions by loading every row through DbMeldeVel.GetAll and
 * filtering in memory: whether any row exists for a company, and which matching row has the
 * highest ID. Both read the UpdatePaymentFormByUser setting first and, when it is true, also
 * require the user name to match.
 */
using System.Data;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters
{
    /// <summary>
    /// Classe para manipular ParametersBillOfExchange
    /// Criado: 28/07/2014
    /// </summary>
    public class ParameterBillOfExchange : TableAdapter
    {
        /// <summary>
        /// Column names for the field definitions below; each pairs with the same-named Description
        /// entry, which is used as that field's caption.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string Computer = "Computer";
            public static readonly string CompanyID = "CompanyID";
            public static readonly string PayMethodCod = "PayMethodCod";
            public static readonly string Date = "Date";
            public static readonly string UserName = "UserName";
        }

        public struct Description
        {
            public static readonly string ID = "ID";
            public static readonly string Computer = "Computer";
            public static readonly string CompanyID = "CompanyID";
            public static readonly string PayMethodCod = "Meio de Pagamento";
            public static readonly string Date = "Data";
            public static readonly string UserName = "Usuário";
        }

        public struct Definition
        {
            /// <summary>
            /// Built through the same prefix helper as the other parameter table, so both names
            /// follow one naming rule.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ParameterBillOfExchange");
        }

        /// <summary>
        /// Inicialização dos campos da tabela
        /// </summary>
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, Description.ID, DbType.Int32, 100, null, true, true);
        private TableAdapterField m_Computer = new TableAdapterField(FieldsName.Computer, Description.Computer, 100);
        private TableAdapterField m_CompanyID = new TableAdapterField(FieldsName.CompanyID, Description.CompanyID, DbType.Int32);
        private TableAdapterField m_PayMethodCod = new TableAdapterField(FieldsName.PayMethodCod, Description.PayMethodCod, 100);
        private TableAdapterField m_Date = new TableAdapterField(FieldsName.Date, Description.Date, DbType.DateTime);
        private TableAdapterField m_UserName = new TableAdapterField(FieldsName.UserName, Description.UserName, 100);

        /// <summary>
        /// Contrutor
        /// </summary>
        public ParameterBillOfExchange()
            : base(Definition.TableName, false)
        {
            // Only the machine name gets a default here; unlike Parameter, UserName starts unset
            // and must be assigned before saving if the per-user queries below are to find the
            // row.
            Computer = System.Environment.MachineName;
        }

        /// <summary>
        /// Propriedades da classe
        /// </summary>
        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }
        public string Computer
        {
            get { return m_Computer.GetString(); }
            set { m_Computer.Value = value; }
        }
        public int CompanyID
        {
            get { return m_CompanyID.GetInt32(); }
            set { m_CompanyID.Value = value; }
        }
        public string PayMethodCod
        {
            get { return m_PayMethodCod.GetString(); }
            set { m_PayMethodCod.Value = value; }
        }
        public System.DateTime Date
        {
            get { return m_Date.GetDateTime(); }
            set { m_Date.Value = value; }
        }
        public string UserName
        {
            get { return m_UserName.GetString(); }
            set { m_UserName.Value = value; }
        }

        /// <summary>
        /// Obtém uma tabela pelo id
        /// </summary>
        /// <param name="pID">int ID</param>
        /// <returns></returns>
        public bool GetByKey(int pID)
        {
            // Sets the key before the parameterless base lookup, which uses this instance's key
            // field to load the row with that ID into the instance.
            ID = pID;
            return base.GetByKey();
        }


        public bool GetPayMethodCode(int pCompanyId)
        {
            // The setting is fetched on every call, so a change to UpdatePaymentFormByUser takes
            // effect on the next check without reloading this object.
            var setting = Settings.Setting.GetSetting(true);
            var payMethodCodes = DbMeldeVel.GetAll<ParameterBillOfExchange>();
            // In per-user mode only rows whose UserName equals the connected user count; otherwise
            // any row for the company counts. For example, if company 5 has rows only for another
            // user, the result is false in per-user mode and true otherwise. The whole table is
            // loaded before filtering.
            return setting.UpdatePaymentFormByUser == true ? payMethodCodes.Count(x => x.CompanyID == pCompanyId && x.UserName == Connection.Instance.ConnectionParameter.UserName) > 0 : payMethodCodes.Count(x => x.CompanyID == pCompanyId) > 0;
        }
        public ParameterBillOfExchange GetPayMethodCode(int pCompanyId, string userName)
        {
            var setting = Settings.Setting.GetSetting(true);
            // Sorting by ID in descending order makes FirstOrDefault return the matching row with
            // the highest ID; the result is null when nothing matches.
            var payMethodCodes = DbMeldeVel.GetAll<ParameterBillOfExchange>().OrderByDescending(x => x.ID);
            // Unlike the bool overload, this compares against the user name passed in, not the
            // connected user, so callers choose whose row to fetch when per-user mode is on.
            return setting.UpdatePaymentFormByUser == true
                ? payMethodCodes.FirstOrDefault(x => x.CompanyID == pCompanyId && x.UserName == userName)
                : payMethodCodes.FirstOrDefault(x => x.CompanyID == pCompanyId);
        }

    }
}

/*
 * Lookup table of correspondent-bank options. Each option has an Id, a Description and a BankCode,
 * and the rows are a fixed list built in code. The constructor sets InicialValue and subscribes
 * two handlers: after the table is created, the rows are written with SaveLines, and before values
 * load, they are placed in InicialValues. Both handlers go through GetInitialValues, which also
 * resets InicialValues to an empty list, so the load handler must append only after calling it.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;
using System.Data;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// CorrespondingBank
    /// </summary>
    public class CorrespondingBank : TableAdapter
    {
        /// <inheritdoc />
        public struct Definition
        {
            /// <summary>
            /// <see cref="MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common.DataBaseConstants.PrefixoDeTabela"/>
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("CorrespondingBank");
        }

        /// <inheritdoc />
        public struct FieldsName
        {
            /// <summary>
            /// Código
            /// </summary>
            public static readonly string Id = "Id";

            /// <summary>
            /// Descrição
            /// </summary>
            public static readonly string Description = "Description";

            /// <summary>
            /// Código do Banco
            /// </summary>
            public static readonly string BankCode = "BankCode";
        }

        /// <inheritdoc />
        public struct FieldsDescription
        {
            /// <inheritdoc cref="FieldsName.Id"/>
            public static readonly string Id = "Codigo";

            /// <inheritdoc cref="FieldsName.Description"/>
            public static readonly string Description = "Descrição";

            /// <inheritdoc cref="FieldsName.BankCode"/>
            public static readonly string BankCode = "Cod.Banco";
        }

        /// <inheritdoc />
        private readonly TableAdapterField m_Id =
            new TableAdapterField(FieldsName.Id, FieldsDescription.Id,
                                  DbType.Int32, 11, 0, true, false);

        /// <inheritdoc />
        private readonly TableAdapterField m_Description =
            new TableAdapterField(FieldsName.Description, FieldsDescription.Description, 100);

        /// <inheritdoc />
        private readonly TableAdapterField m_BankCode =
            new TableAdapterField(FieldsName.BankCode, FieldsDescription.BankCode, 4);

        /// <inheritdoc />
        public CorrespondingBank() : base(Definition.TableName, false)
        {
            // Set on every instance, including the rows built in GetInitialValues, because they
            // use this constructor too and so also subscribe both handlers.
            InicialValue = true;
            OnAfterCreate += CorrespondingBank_OnAfterCreate;
            OnBeforeLoadValues += CorrespondingBank_OnBeforeLoadValues;
        }

        /// <summary>
        /// Runs after the table is created and saves the 21 code-defined rows; calling
        /// GetInitialValues here also empties InicialValues as a side effect.
        /// </summary>
        private void CorrespondingBank_OnAfterCreate(object sender, TableAdapterEventArgs e)
        {
            List<TableAdapter> values = GetInitialValues();

            SaveLines(values);
        }

        /// <inheritdoc />
        public CorrespondingBank(CorrespondingBank pCorrespondingBank)
            : this()
        {
            // Runs the parameterless constructor first, so the copy has the table name and both
            // handlers before CopyBy receives the source.
            CopyBy(pCorrespondingBank);
        }

        /// <summary>
        /// Load values inicial
        /// </summary>
        private void CorrespondingBank_OnBeforeLoadValues(object sender, TableAdapterEventArgs e)
        {
            // The call resets InicialValues to a new empty list before returning the rows, so the
            // AddRange below leaves one copy of each row even if loading runs more than once.
            List<TableAdapter> values = GetInitialValues();
            InicialValues.AddRange(values);
        }

        private List<TableAdapter> GetInitialValues()
        {
            // Both handlers rely on this side effect: any rows already in InicialValues are
            // discarded here.
            InicialValues = new List<TableAdapter>();
            // 21 rows: Ids 0 to 19, plus 99. Id 99 sits between 9 and 10, so list order is not Id
            // order. Many rows share the same BankCode, so BankCode does not identify a row.
            List<TableAdapter> values = new List<TableAdapter>
            {
                new CorrespondingBank {Id = 0, Description = "Nenhum", BankCode = "0"},
                new CorrespondingBank {Id = 1, Description = "Banco SIFRA como correspondente Bradesco", BankCode = "237"},
                new CorrespondingBank {Id = 2, Description = "Banco FDIC como correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 3, Description = "Banco LS Interbank como correspondente Bradesco", BankCode = "237"},
                new CorrespondingBank {Id = 4, Description = "Banco NA Fomento Mercantil como correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 5, Description = "Banco Ixmevik como Correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 6, Description = "Banco Daycoval como Correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 7, Description = "Banco Obmelor como Correspondente Bradesco", BankCode = "237"},
                new CorrespondingBank {Id = 8, Description = "Banco Pará S.A Correspondente Bradesco", BankCode = "237"},
                new CorrespondingBank {Id = 9, Description = "Banco Paulista Correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 99, Description = "Outros Bancos Correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 10, Description = "Banco Daycoval como Correspondente Itau",  BankCode = "341"},
                new CorrespondingBank {Id = 11, Description = "Banco ABC como Correspondente Itau",  BankCode = "341"},
                new CorrespondingBank {Id = 12, Description = "Banco Pine como Correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 13, Description = "Banco Tokio Mitisubshi como Correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 14, Description = "Uniprime Cooperativa de Credito como Correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 15, Description = "Banco Ixmevik como correspondente Santander",  BankCode = "033"},
                new CorrespondingBank {Id = 16, Description = "Banco RNX FDIC como correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 17, Description = "Banco BBM como correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 18, Description = "Banco Apoio Securitizadora como correspondente Bradesco",  BankCode = "237"},
                new CorrespondingBank {Id = 19, Description = "Banco Quatá investimento como correspondente Bradesco",  BankCode = "237"}
            };
            // Returns a list separate from InicialValues; each caller decides whether to save it
            // or append it.
            return values;
        }

        /// <inheritdoc />
        public int Id
        {
            // Id of the option; Id 0 is the row described as none.
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }

        /// <inheritdoc />
        public string Description
        {
            // Text label of the option, declared with size 100.
            get { return m_Description.GetString(); }
            set { m_Description.Value = value; }
        }

        /// <inheritdoc />
        public string BankCode
        {
            // Bank code as text of size 4; the rows above use three-digit codes, and "0" for the
            // none row.
            get { return m_BankCode.GetString(); }
            set { m_BankCode.Value = value; }
        }
    }
}

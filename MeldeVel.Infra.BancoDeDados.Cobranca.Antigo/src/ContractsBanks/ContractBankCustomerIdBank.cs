/*
 * Maps one table row that links a business partner (CardCode, CardName) under a bank contract to
 * its customer code at the bank and its customer code at the company, along with an inclusion
 * date, an exclusion flag and date, and a UF value. Each public property reads and writes a
 * private TableAdapterField. That field carries the column name from FieldsName, the label from
 * DescriptionName, and the type and size. The base TableAdapter gets the table name from
 * Definition. Id is the only field declared as key.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System;
using System.Data;
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// <para xml:lang="pt">Contrato Bancário com o mesmo cliente, no mesmo banco(Uso de agencias diferentes)</para>
    /// </summary>
    public class ContractBankCustomerIdBank : Obberel.DI.TableAdapter
    {
        /// <summary>
        /// <para xml:lang="pt">Definição da tabela (Nome)</para>
        /// </summary>
        public struct Definition
        {
            /// <summary>
            /// <see cref="TableAdapter.TableName"/>
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankCustomerIdBank");
        }

        /// <summary>
        /// <para xml:lang="pt">Nome dos campos que compões a tabela</para>
        /// </summary>
        public struct FieldsName
        {
            /// <summary>
            /// Código
            /// </summary>
            public static readonly string Id = "Id";

            /// <summary>
            /// Contrato Bancário
            /// </summary>
            public static readonly string ContractBank = "ContractBank";

            /// <summary>
            /// Código do Parceiro de Negócios
            /// </summary>
            public static readonly string CardCode = "CardCode";

            /// <summary>
            /// Nome do Parceiro de Negócios
            /// </summary>
            public static readonly string CardName = "CardName";

            /// <summary>
            /// Código de Cliente no Banco
            /// </summary>
            public static readonly string CustomerIdBank = "CustomerIdBank";

            /// <summary>
            /// Código de Cliente na Empresa
            /// </summary>
            public static readonly string CustomerIdEmp = "CustomerIdEmp";
            
            /// <summary>
            /// Data da Inclusão
            /// </summary>
            public static readonly string DateOfInclusion = "DateOfInclusion";

            /// <summary>
            /// Excluído
            /// </summary>
            public static readonly string Excluded = "Excluded";

            /// <summary>
            /// Data da Exclusão
            /// </summary>
            public static readonly string DateOfExclusion = "DateOfExclusion";

            /// <summary>
            /// UF
            /// </summary>
            public static readonly string Uf = "Uf";

        }

        /// <summary>
        /// <para xml:lang="pt">Descrição dos campos que compões a tabela</para>
        /// </summary>
        public struct DescriptionName
        {
            /// <summary>
            /// Labels for each column. They are paired with FieldsName by member name when the
            /// fields below are built, not by their order, which differs for the two customer
            /// codes.
            /// </summary>
            public static readonly string Id = "Código";

            public static readonly string ContractBank = "Contrato Bancário";

            public static readonly string CardCode = "Código do Parceiro de Negócios";

            public static readonly string CardName = "Nome do Parceiro de Negócios";

            public static readonly string CustomerIdEmp = "Código de Cliente na Empresa";

            public static readonly string CustomerIdBank = "Código de Cliente no Banco";

            public static readonly string DateOfInclusion = "Data da Inclusão";

            public static readonly string Excluded = "Excluído";

            public static readonly string DateOfExclusion = "Data da Exclusão";

            public static readonly string Uf = "UF";

        }

        /// <summary>
        /// Integer column declared with the extra arguments 11 and 0 and marked both required and
        /// key; it is the only field here with isKey set, so each row needs its own Id.
        /// </summary>
        private readonly TableAdapterField m_Id = new TableAdapterField(FieldsName.Id,
                                                                            DescriptionName.Id,
                                                                            DbType.Int32,
                                                                            11,
                                                                            0,
                                                                            isRequired: true,
                                                                          isKey: true);

        /// <summary>
        /// Integer reference to the bank contract the row belongs to; no size or required flag is
        /// given.
        /// </summary>
        private readonly TableAdapterField m_ContractBank = new TableAdapterField(FieldsName.ContractBank,
                                                                            DescriptionName.ContractBank,
                                                                            DbType.Int32);

        /// <summary>
        /// Partner code, declared as text of size 20.
        /// </summary>
        private readonly TableAdapterField m_CardCode = new TableAdapterField(FieldsName.CardCode,
                                                                                DescriptionName.CardCode,
                                                                                20);

        /// <summary>
        /// Partner name, declared as text of size 100 and kept on each row next to the code.
        /// </summary>
        private readonly TableAdapterField m_CardName = new TableAdapterField(FieldsName.CardName,
                                                                                DescriptionName.CardName,
                                                                                100);

        /// <summary>
        /// Company-side customer code, text of size 30, the same size as the bank-side code below.
        /// </summary>
        private readonly TableAdapterField m_CustomerIdEmp = new TableAdapterField(FieldsName.CustomerIdEmp,
                                                                            DescriptionName.CustomerIdEmp,
                                                                            30);

        private readonly TableAdapterField m_CustomerIdBank = new TableAdapterField(FieldsName.CustomerIdBank,
                                                                                DescriptionName.CustomerIdBank,
                                                                                30);

        /// <summary>
        /// Inclusion date, typed as a date column; the property exposes it as a nullable DateTime.
        /// </summary>
        private readonly TableAdapterField m_DateOfInclusion = new TableAdapterField(FieldsName.DateOfInclusion,
                                                                                DescriptionName.DateOfInclusion,
                                                                                DbType.Date);

        /// <summary>
        /// Excluído
        /// </summary>
        private readonly TableAdapterField m_Excluded = new TableAdapterField(FieldsName.Excluded,
                                                                                DescriptionName.Excluded,
                                                                                DbType.Boolean);


        /// <summary>
        /// Exclusion date, independent of m_Excluded: neither field updates the other, so callers
        /// that mark a row excluded must set this date themselves.
        /// </summary>
        private readonly TableAdapterField m_DateOfExclusion = new TableAdapterField(FieldsName.DateOfExclusion,
                                                                                DescriptionName.DateOfExclusion,
                                                                                DbType.Date);


        /// <summary>
        ///  UF
        /// </summary>
        private readonly TableAdapterField m_Uf = new TableAdapterField(FieldsName.Uf,
                                                                                DescriptionName.Uf,
                                                                                4);
        /// <summary>
        /// <see cref="TableAdapter"/>
        /// </summary>
       public ContractBankCustomerIdBank()
            : base(Definition.TableName, false)
        {
        }

        /// <summary>
        ///  <see cref="TableAdapter.TableAdapter(TableAdapter)"/>
        /// </summary>
        public ContractBankCustomerIdBank(ContractBankCustomerIdBank contractBankCustomerIdBank) : this()
        {
            // Runs the parameterless constructor first so the table name and the base flag are
            // set, then hands the source row to CopyBy; the ten field initializers have already
            // run by this point.
            CopyBy(contractBankCustomerIdBank);
        }


        /// <summary>
        /// Key of the row; the getter reads it through GetInt32 on the key field, and the setter
        /// stores the int in Value.
        /// </summary>
        public int Id
        {
            get { return m_Id.GetInt32(); }
            set { m_Id.Value = value; }
        }

        /// <summary>
        /// Contract this row belongs to, stored as an int in the ContractBank column.
        /// </summary>
        public int ContractBank
        {
            get { return m_ContractBank.GetInt32(); }
            set { m_ContractBank.Value = value; }
        }

        /// <summary>
        /// Partner code; the getter converts the stored value with GetString.
        /// </summary>
        public string CardCode
        {
            get { return m_CardCode.GetString(); }
            set { m_CardCode.Value = value; }
        }

        public string CardName
        {
            get { return m_CardName.GetString(); }
            set { m_CardName.Value = value; }
        }

        /// <summary>
        /// Customer code at the company, kept separate from CustomerIdBank so one row can carry
        /// both identifiers.
        /// </summary>
        public string CustomerIdEmp
        {
            get { return m_CustomerIdEmp.GetString(); }
            set { m_CustomerIdEmp.Value = value; }
        }

        /// <summary>
        /// Customer code at the bank, the other identifier on the row.
        /// </summary>
        public string CustomerIdBank
        {
            get { return m_CustomerIdBank.GetString(); }
            set { m_CustomerIdBank.Value = value; }
        }

        /// <summary>
        /// Nullable so a row can exist without an inclusion date; assigning null puts null into the
        /// field's Value.
        /// </summary>
        public DateTime? DateOfInclusion
        {
            get { return m_DateOfInclusion.GetDateTime(); }
            set { m_DateOfInclusion.Value = value; }
        }

        /// <summary>
        /// Exclusion flag; setting it does not change DateOfExclusion.
        /// </summary>
        public bool Excluded
        {
            get { return m_Excluded.GetBoolean(); }
            set { m_Excluded.Value = value; }
        }


        /// <summary>
        /// Nullable exclusion date, changed only through this setter.
        /// </summary>
        public DateTime? DateOfExclusion
        {
            get { return m_DateOfExclusion.GetDateTime(); }
            set { m_DateOfExclusion.Value = value; }
        }



        /// <summary>
        ///  UF
        /// </summary>
        public string Uf
        {
            // Stored as text of size 4.
            get { return m_Uf.GetString(); }
            set { m_Uf.Value = value; }
        }
    }
}

/*
 * Maps one row of the parameter table, scoped to a company, computer and user, onto typed
 * properties backed by TableAdapterField instances, and keeps the row's child ParameterObjectCode
 * lines in step with it. The constructor fills in the current machine name and connected user,
 * then hooks the base adapter's select, add, update and remove events. A select reloads the child
 * list by the row ID. An add or update copies the ID onto every child and saves the children as
 * lines. A remove marks the children removed and saves them. GetByCompany finds a matching row
 * with a query and loads it through GetByKey, so the select hook also runs on that path.
 */
using Obberel.DI;
using System.Collections.Generic;
using System;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Companies;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using System.Data;
using Obberel.Framework;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters
{
    /// <summary>
    /// Classe para manipular parametros
    /// Criado: 09/09/2013
    /// </summary>
    public class Parameter : TableAdapter
    {
        /// <summary>
        /// Column names used by the field definitions below; each entry pairs with the same-named
        /// entry in Description, and the two are passed together to each TableAdapterField.
        /// </summary>
        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string Computer = "Computer";
            public static readonly string CompanyID = "CompanyID";
            public static readonly string UserName = "UserName";
            public static readonly string AutoCreateBOE = "AutoCreateBOE";
            public static readonly string AutoPrintBOE = "AutoPrintBOE";
            public static readonly string NoShowDocPrinted = "ProceNoShowDocPrintedssError";
            public static readonly string NoShowPrinterBox = "NoShowPrinterBox";
            public static readonly string PrinterDocument = "PrinterDocument";
            public static readonly string PrinterBOE = "PrinterBOE";
            public static readonly string ModelID = "ModelID";
            public static readonly string SeriesStr = "SeriesStr";
            public static readonly string PrjCode = "PrjCode";
            public static readonly string PrintDanfe = "PrintDanfe";
            public static readonly string NrPrintBoe = "NrPrintBoe";
            public static readonly string NrPrintDanfe = "NrPrintDanfe";
            public static readonly string NaoExibirParcelaNaoGeradaBoleto = "NaoExibirParcelaNaoGeradaBoleto";
            public static readonly string NaoExigirNomeArquivoExportacaoEmLote = "NaoExigirNomeArquivoExportacaoEmLote";
            public static readonly string ListarSomenteNotasFormaDePagamentoBoleto = "ListarSomenteNotasFormaDePagamentoBoleto";
            public static readonly string ExibirParcelas = "ExibirParcelas";
            public static readonly string EnviarWhatsAppNfeNfse = "EnviarWhatsAppNfeNfse";
        }

        /// <summary>
        /// Display captions, mostly in Portuguese, given as the second constructor argument of each
        /// field; changing one alters only the caption, not the column the field reads or writes.
        /// </summary>
        public struct Description
        {
            public static readonly string ID = "ID";
            public static readonly string Computer = "Computador";
            public static readonly string CompanyID = "CompanyID";
            public static readonly string UserName = "UserName";
            public static readonly string AutoCreateBOE = "Gerar Boletos Automaticamente";
            public static readonly string AutoPrintBOE = "Imprimir boleto com a nota fiscal";
            public static readonly string NoShowDocPrinted = "Não exibir documento impressos";
            public static readonly string NoShowPrinterBox = "Não exibir janela de impressão ";
            public static readonly string PrinterDocument = "Impressora de Documento";
            public static readonly string PrinterBOE = "Impressora de Boleto";
            public static readonly string ModelID = "Modelo";
            public static readonly string SeriesStr = "Serie";
            public static readonly string PrjCode = "Projeto";
            public static readonly string PrintDanfe = "Imprimir Danfe Junto com Boleto";
            public static readonly string NrPrintBoe = "Imprimir Nº Copia(s) do Boleto";
            public static readonly string NrPrintDanfe = "Imprimir Nº Copia(s) do Danfe";
            public static readonly string NaoExibirParcelaNaoGeradaBoleto = "Não exibir parcela que não gera boleto";
            public static readonly string NaoExigirNomeArquivoExportacaoEmLote = "Não exigir nome e local do arquivo para exportação de boletos em lote";
            public static readonly string ListarSomenteNotasFormaDePagamentoBoleto = "Lista somente notas com forma de pagamento boleto";
            public static readonly string ExibirParcelas = "Exibir Parcelas";
            public static readonly string EnviarWhatsAppNfeNfse = "Enviar WhatsApp com NFe / NFSe";
        }

        public struct Definition
        {
            /// <summary>
            /// The table name comes from DataBaseConstants.PrefixoDeTabela rather than the bare
            /// word, so the stored name follows whatever prefix rule that helper applies.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("Parameter");
        }

        /// <summary>
        /// Inicialização dos campos da tabela
        /// </summary>
        private readonly TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, Description.ID, DbType.Int32, 100, null, true, true);
        /// <summary>
        /// Fields built with a number as the third argument back the string properties below, and
        /// those built with a DbType back the int and bool properties; each property must read its
        /// field with the matching getter.
        /// </summary>
        private readonly TableAdapterField m_Computer = new TableAdapterField(FieldsName.Computer, Description.Computer, 100);
        private readonly TableAdapterField m_CompanyID = new TableAdapterField(FieldsName.CompanyID, Description.CompanyID, DbType.Int32);
        private readonly TableAdapterField m_UserName = new TableAdapterField(FieldsName.UserName, Description.UserName, 100);
        private readonly TableAdapterField m_AutoCreateBOE = new TableAdapterField(FieldsName.AutoCreateBOE, Description.AutoCreateBOE, DbType.Boolean);
        private readonly TableAdapterField m_AutoPrintBOE = new TableAdapterField(FieldsName.AutoPrintBOE, Description.AutoPrintBOE, DbType.Boolean);
        private readonly TableAdapterField m_NoShowDocPrinted = new TableAdapterField(FieldsName.NoShowDocPrinted, Description.NoShowDocPrinted, DbType.Boolean);
        private readonly TableAdapterField m_NoShowPrinterBox = new TableAdapterField(FieldsName.NoShowPrinterBox, Description.NoShowPrinterBox, DbType.Boolean);
        private readonly TableAdapterField m_PrinterDocument = new TableAdapterField(FieldsName.PrinterDocument, Description.PrinterDocument, 200);
        private readonly TableAdapterField m_PrinterBOE = new TableAdapterField(FieldsName.PrinterBOE, Description.PrinterBOE, 200);
        private readonly TableAdapterField m_ModelID = new TableAdapterField(FieldsName.ModelID, Description.ModelID, DbType.Int32);
        private readonly TableAdapterField m_SeriesStr = new TableAdapterField(FieldsName.SeriesStr, Description.SeriesStr, 10);
        private readonly TableAdapterField m_PrjCode = new TableAdapterField(FieldsName.PrjCode, Description.PrjCode, 8);
        private readonly TableAdapterField m_PrintDanfe = new TableAdapterField(FieldsName.PrintDanfe, Description.PrintDanfe, DbType.Boolean);
        private readonly TableAdapterField m_NrPrintBoe = new TableAdapterField(FieldsName.NrPrintBoe, Description.NrPrintBoe, DbType.Int32);
        private readonly TableAdapterField m_NrPrintDanfe = new TableAdapterField(FieldsName.NrPrintDanfe, Description.NrPrintDanfe, DbType.Int32);
        private readonly TableAdapterField m_NaoExibirParcelaNaoGeradaBoleto = new TableAdapterField(FieldsName.NaoExibirParcelaNaoGeradaBoleto, Description.NaoExibirParcelaNaoGeradaBoleto, DbType.Boolean);
        private readonly TableAdapterField m_NaoExigirNomeArquivoExportacaoEmLote = new TableAdapterField(FieldsName.NaoExigirNomeArquivoExportacaoEmLote, Description.NaoExigirNomeArquivoExportacaoEmLote, DbType.Boolean);
        private readonly TableAdapterField m_ListarSomenteNotasFormaDePagamentoBoleto = new TableAdapterField(FieldsName.ListarSomenteNotasFormaDePagamentoBoleto, Description.ListarSomenteNotasFormaDePagamentoBoleto, DbType.Boolean);
        private readonly TableAdapterField m_ExibirParcelas = new TableAdapterField(FieldsName.ExibirParcelas, Description.ExibirParcelas, DbType.Boolean);
        private readonly TableAdapterField m_EnviarWhatsAppNfeNfse = new TableAdapterField(FieldsName.EnviarWhatsAppNfeNfse, Description.EnviarWhatsAppNfeNfse, DbType.Boolean);

        /// <summary>s
        /// Contrutor
        /// </summary>
        public Parameter()
            : base(Definition.TableName, false)
        {
            // Defaults a fresh instance to this workstation and the connected login, so a new row
            // saved without further setup belongs to that machine and user.
            Computer = System.Environment.MachineName;
            UserName = Connection.Instance.ConnectionParameter.UserName;

            // Starts with an empty child list, so the save and remove handlers always have a list
            // to walk, even on a new row that was never selected.
            ObjectCodes = new List<ParameterObjectCode>();
            // Add and update share one handler, so both paths push the child lines after the
            // parent row has been written.
            OnAfterAdd += ApplicationParameter_OnAfterSave;
            OnAfterUpdate += ApplicationParameter_OnAfterSave;
            OnAfterRemove += ApplicationParameter_OnAfterRemove;

            // Any select on this instance, including the one GetByKey performs, replaces
            // ObjectCodes with the child rows stored for the loaded ID.
            OnAfterSelect += Parameter_OnAfterSelect;
        }

        private void Parameter_OnAfterSelect(object sender, TableAdapterEventArgs e)
        {
            // Filters the child table on ParameterID against the current ID, so ID must already
            // hold the loaded key when the event fires; the previous list object is dropped, not
            // merged.
            ObjectCodes = DbMeldeVel.GetAll<ParameterObjectCode>(new KeyValuePair<string, object>(ParameterObjectCode.FieldsName.ParameterID, ID));
        }

        private void ApplicationParameter_OnAfterRemove(object sender, TableAdapterEventArgs e)
        {
            // Gives the following line save a fresh, empty log list, so this removal does not
            // reuse log entries already held by the instance.
            this.LogCollection = new List<Log>();
            // Marks every child as removed before SaveLines, so the children are written as
            // removals together with the parent instead of being saved as they stand.
            ObjectCodes.SetState(eState.Removed);
            this.SaveLines(ObjectCodes);
        }

        private void ApplicationParameter_OnAfterSave(object sender, TableAdapterEventArgs e)
        {
            // Runs after the parent row has been added or updated, so each child takes the
            // parent's current ID before the lines are saved; a child created before the parent
            // was stored is linked at this point.
            ObjectCodes.ForEach(c => c.ParemterID = ID);
            this.SaveLines(ObjectCodes);
        }

        /// <summary>
        /// Propriedades da classe
        /// </summary>
        public int ID
        {
            // Each getter converts the stored field value to the property type through the field
            // helper (GetInt32, GetString, GetBool or GetBoolean), and each setter writes the raw
            // value back to the field.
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
        public string UserName
        {
            get { return m_UserName.GetString(); }
            set { m_UserName.Value = value; }
        }
        public bool AutoCreateBOE
        {
            get { return m_AutoCreateBOE.GetBool(); }
            set { m_AutoCreateBOE.Value = value; }
        }
        public bool AutoPrintBOE
        {
            get { return m_AutoPrintBOE.GetBool(); }
            set { m_AutoPrintBOE.Value = value; }
        }
        public bool NoShowDocPrinted
        {
            get { return m_NoShowDocPrinted.GetBool(); }
            set { m_NoShowDocPrinted.Value = value; }
        }
        public bool NoShowPrinterBox
        {
            get { return m_NoShowPrinterBox.GetBool(); }
            set { m_NoShowPrinterBox.Value = value; }
        }
        public string PrinterDocument
        {
            get { return m_PrinterDocument.GetString(); }
            set { m_PrinterDocument.Value = value; }
        }
        public string PrinterBOE
        {
            get { return m_PrinterBOE.GetString(); }
            set { m_PrinterBOE.Value = value; }
        }
        public int ModelID
        {
            get { return m_ModelID.GetInt32(); }
            set { m_ModelID.Value = value.To<int>(); }
        }
        public ParameterModelEnum ParameterModelEnum
        {
            // A plain cast of the stored number, so a ModelID with no matching ParameterModelEnum
            // member still converts, giving an unnamed enum value instead of an error.
            get { return (ParameterModelEnum)ModelID; }
            // Writes through ModelID, so the enum view and the numeric view always share the one
            // ModelID column.
            set { ModelID = value.To<int>(); }
        }
        public string SeriesStr
        {
            get { return m_SeriesStr.GetString(); }
            set { m_SeriesStr.Value = value; }
        }
        public string PrjCode
        {
            get { return m_PrjCode.GetString(); }
            set { m_PrjCode.Value = value; }
        }

        public bool PrintDanfe
        {
            get { return m_PrintDanfe.GetBoolean(); }
            set { m_PrintDanfe.Value = value; }
        }
        public int NrPrintBoe
        {
            // A copy count of zero or below reads back as 1. For example, a stored 0 or an unset
            // column gives 1 copy, while a stored 3 gives 3. The setter stores the raw value, so 0
            // can be saved but is never returned.
            get { return m_NrPrintBoe.GetInt32() > 0 ? m_NrPrintBoe.GetInt32() : decimal.One.To<int>(); }
            set { m_NrPrintBoe.Value = value; }
        }
        public int NrPrintDanfe
        {
            // Same rule as NrPrintBoe: any stored count below 1 reads as one Danfe copy, and the
            // setter keeps the raw value.
            get { return m_NrPrintDanfe.GetInt32() > 0 ? m_NrPrintDanfe.GetInt32() : decimal.One.To<int>(); }
            set { m_NrPrintDanfe.Value = value; }
        }
        public bool NaoExibirParcelaNaoGeradaBoleto
        {
            get { return m_NaoExibirParcelaNaoGeradaBoleto.GetBoolean(); }
            set { m_NaoExibirParcelaNaoGeradaBoleto.Value = value; }
        }
        public bool NaoExigirNomeArquivoExportacaoEmLote
        {
            get { return m_NaoExigirNomeArquivoExportacaoEmLote.GetBoolean(); }
            set { m_NaoExigirNomeArquivoExportacaoEmLote.Value = value; }
        }
        public bool ListarSomenteNotasFormaDePagamentoBoleto
        {
            get { return m_ListarSomenteNotasFormaDePagamentoBoleto.GetBool(); }
            set { m_ListarSomenteNotasFormaDePagamentoBoleto.Value = value; }
        }
        public bool ExibirParcelas
        {
            get { return m_ExibirParcelas.GetBool(); }
            set { m_ExibirParcelas.Value = value; }
        }

        public bool EnviarWhatsAppNfeNfse
        {
            get { return m_EnviarWhatsAppNfeNfse.GetBool(); }
            set { m_EnviarWhatsAppNfeNfse.Value = value; }
        }

        /// <summary>
        /// Child rows linked to this parameter through ParameterID; the select hook fills the list,
        /// and the add, update and remove hooks write it, so callers edit this list and then save
        /// the parent.
        /// </summary>
        public List<ParameterObjectCode> ObjectCodes { get; set; }

        /// <summary>
        /// Obtém uma tabela pelo id
        /// </summary>
        /// <param name="pId">int id</param>
        /// <returns></returns>
        public bool GetByKey(int pId)
        {
            // Sets the key first because the parameterless base GetByKey looks up the row from
            // this instance's key field; on a hit the select hook then reloads ObjectCodes.
            ID = pId;
            return base.GetByKey();
        }

        /// <summary>
        /// Obtém os dados com base na empresa e na máquina
        /// </summary>
        /// <param name="pCompany">int Empresa</param>
        /// <returns></returns>
        public bool GetByCompany(int pCompany, string pUserName)
        {
            // The search runs against a separate instance created through DbMeldeVel, while the
            // filter fields come from this instance with their values given explicitly, so this
            // instance's loaded values are untouched until the final GetByKey.
            Parameter parameter = DbMeldeVel.CreateObject<Parameter>();
            var query = new TableQuery(parameter, true, "T0");

            query.Where.Add(new QueryParam(m_CompanyID, pCompany));
            // Filters on the machine name read from the environment, not on this object's Computer
            // property, so a Computer value set by the caller has no effect on the search.
            query.Where.Add(new QueryParam(m_Computer, System.Environment.MachineName));
            query.Where.Add(new QueryParam(m_UserName, pUserName));

            var sqlGenerator = Obberel.DI.SqlDialects.SqlDialectFactory.Generator;
            var statmentWithParams = sqlGenerator.GetSelectStatment(query);

            var testeSql = Connection.Instance.SqlServerQuery(statmentWithParams.Item1, statmentWithParams.Item2);

            // Only the first returned row's ID is used, so with several matches whichever row the
            // query returns first wins. With no match, the short-circuit returns false without
            // calling GetByKey, and this instance keeps its current values.
            var data = parameter.GetData(query);
            return data.Rows.Count > 0 && GetByKey(data.Rows[0][FieldsName.ID].To<int>());
        }

        public static implicit operator Parameter(CompanyLocal companyLocal)
        {
            return (Parameter)(object)companyLocal;
        }
    }
}

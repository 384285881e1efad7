/*
 * Sets up the SAP Business One user table IB_MOVVENDACARTAO for card sale movements and defines
 * its 21 fields. The single public method creates the table, builds the field descriptions in
 * memory, flags them as user-table fields, and sends them to the injected user field service in
 * one batch. No state is kept between calls apart from the injected dependencies.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    /// <summary>
    /// Creates the user table for card sale movements and its fields through the SAP Business One
    /// user field service.
    /// </summary>
    public class TodosOsCamposDeUsuarioRemessaEExtrato : ITodosOsCamposDeUsuarioRemessaEExtrato
    {
        /// <summary>
        /// This service handles both table creation and field inclusion, so it is the only
        /// collaborator the public method calls.
        /// </summary>
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        private readonly IEmpresaLogada _empresaLogada;

        /// <summary>
        /// The arguments are stored without null checks. A null field service only fails when
        /// CriarTabelaMovimentoVendaEExtrato first dereferences it.
        /// </summary>
        public TodosOsCamposDeUsuarioRemessaEExtrato(ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap, IEmpresaLogada empresaLogada)
        {
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Runs in three steps: create the table, build the field list, then flag the fields and
        /// submit them all at once. Nothing is checked beforehand, so any handling of a table or
        /// field that already exists is left to the service.
        /// </summary>
        public void CriarTabelaMovimentoVendaEExtrato()
        {
            // The table must exist before its fields are added, so this call has to stay ahead of
            // Incluir.
            _todosOsCamposDeUsuariosDoSap.CriarTabelaUsuario("IB_MOVVENDACARTAO", "Movimento do Cartão");
            // Every entry repeats the table name passed to CriarTabelaUsuario, so renaming the
            // table means changing all 21 entries and that call together. Entries without a Type
            // take whatever default CampoDeUsuarioDoSap sets. The two float sum fields and the two
            // date fields carry no EditSize. The last field, OPERACAO, accepts only the keys C, D
            // and N and defaults to N; its EditSize of 1 matches those one-character keys. Adding
            // a key longer than one character would need a larger EditSize.
            var todosOsCampos = new List<CampoDeUsuarioDoSap>
            {
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "BPLID",  Descr = "Filial", Type = TiposDeCamposDoSap.db_Numeric, EditSize = 11},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "Serial",  Descr = "N da Nota", Type = TiposDeCamposDoSap.db_Numeric, EditSize = 11},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "SerieStr",  Descr = "Serie da Nota", Type = TiposDeCamposDoSap.db_Numeric, EditSize = 11},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "ChaveAcesso",  Descr = "Chave da Nota", EditSize = 44},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "ID",  Descr = "ID", Type = TiposDeCamposDoSap.db_Numeric, EditSize = 11},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "DS_TIPO_PAGAMENTO",  Descr = "Tipo Pagamento", EditSize = 60},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "VALOR_RECEBIDO",  Descr = "Valor Recebid0", Type = TiposDeCamposDoSap.db_Float, SubType = SubTiposDeCamposDoSap.st_Sum},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "VALOR_DEDUZIDO",  Descr = "Valor Deduzido", Type = TiposDeCamposDoSap.db_Float, SubType = SubTiposDeCamposDoSap.st_Sum},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "DT_PROCESSAMENTO",  Descr = "Data Processamento", Type = TiposDeCamposDoSap.db_Date},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "DT_VENCIMENTO",  Descr = "Data Vencimento", Type = TiposDeCamposDoSap.db_Date},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NPARCELAS",  Descr = "Parcelas", Type = TiposDeCamposDoSap.db_Numeric, EditSize = 11},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NO_TEF",  Descr = "NO_TEF", EditSize = 60},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NO_AUTORIZADOR",  Descr = "NO Autorizador", EditSize = 60},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NO_CARTAO",  Descr = "NO TEF", EditSize = 60},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NU_OPERACAO",  Descr = "NU Operação", EditSize = 120},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NSU_TEF",  Descr = "NSU_TEF", EditSize = 120},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NSU_AUTORIZADORA",  Descr = "NSU Autorizadora", EditSize = 120},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "NU_AUTORIZACAO",  Descr = "NU Autorização", EditSize = 120},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "BANDEIRA",  Descr = "Bandeira", EditSize = 120},
                new CampoDeUsuarioDoSap {TableID = "IB_MOVVENDACARTAO", AliasID = "OPERADORA",  Descr = "Operadora", EditSize = 120},
                new CampoDeUsuarioDoSap {
                    TableID = "IB_MOVVENDACARTAO",
                    AliasID = "OPERACAO",
                    Descr = "Operação",
                    ValoresValidos = new Dictionary<string, string> { { "C", "Crédito" }, { "D", "Débito" }, {"N", "Não Definido"} },
                    EditSize = 1,
                    ValorPadrao = "N"}
            };
            // Marks each field as belonging to a user table rather than to a standard system
            // table.
            todosOsCampos.ForEach(c => c.TabelaDeUsuario = true);

            // All fields are passed in a single call after the table has been created and every
            // field has been flagged.
            _todosOsCamposDeUsuariosDoSap.Incluir(null, todosOsCampos.ToArray());
        }
    }
}

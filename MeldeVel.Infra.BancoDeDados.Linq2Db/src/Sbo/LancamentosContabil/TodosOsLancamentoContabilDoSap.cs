/*
 * Reads and writes SAP Business One journal entries stored in table OJDT. A single entry is read
 * with raw SQL run through the DI API company object, with the database prefix and lock hint
 * chosen for HANA or SQL Server, and its lines are then loaded from the line repository. Lists of
 * entries go through the Linq2Db base class, against the local company's database or the connected
 * one, and can be enriched with user fields. Add, update and cancel drive the DI API
 * JournalEntries object with XML from the conversion service, and each write calls Complete on its
 * transaction control only on paths that throw no error.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Templates;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil
{
    /// <summary>
    /// Serves journal entries through two channels: Linq2Db queries from the base repository and DI
    /// API calls made through a company object taken from the transaction control.
    /// </summary>
    public class TodosOsLancamentoContabilDoSap : Repositorio<Dominio.Sbo.LancamentosContabil.LancamentoContabil>, ITodosOsLancamentoContabilDoSap, IComCampoDeUsuario
    {

        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ConversaoDeLancamentoContabilEmXml _conversaoDeLancamentoContabilEmXml;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly TodosOsLancamentoContabilLinhaDoSap _todosOsLancamentoContabilLinhaDoSap;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        /// <summary>
        /// Table name passed to the user-field lookup in ObterPorComCampoDeUsuario;
        /// ObterQueryLancamento writes OJDT into its SQL directly.
        /// </summary>
        private const string NomeDaTabela = "OJDT";
        public Dictionary<string, object> CamposDeUsuario { get; set; }

        /// <summary>
        /// The transaction control goes to the base repository and is also kept, so the DI API
        /// methods can open their own controls.
        /// </summary>
        public TodosOsLancamentoContabilDoSap(
            IEmpresaDoSapConectada empresaDoSapConectada,
            IControleDeTransacao controleDeTransacao,
            IUsuarioConectado usuarioConectado,
            ConversaoDeLancamentoContabilEmXml conversaoDeLancamentoContabilEmXml,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados,
            TodosOsLancamentoContabilLinhaDoSap todosOsLancamentoContabilLinhaDoSap,
            ITodasAsTemplateDeString todasAsTemplateDeString) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
            _conversaoDeLancamentoContabilEmXml = conversaoDeLancamentoContabilEmXml;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _todosOsLancamentoContabilLinhaDoSap = todosOsLancamentoContabilLinhaDoSap;
            _todasAsTemplateDeString = todasAsTemplateDeString;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }
        public LancamentoContabil ObterPor(int transacaoId, bool comLinhas = true, EmpresaLocal empresaLocal = null)
        {
            // Opens a transaction control only to reach the DI API company for the connected
            // company and user; this read never calls Complete.
            using (var controle = _controleDeTransacao.Crie())
            {
                var company = controle.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                // For a company database ABC this gives "ABC". on HANA, a schema prefix. SQL
                // Server gets a second dot, "ABC"..OJDT meaning database, default schema, table,
                // and also gets the with(nolock) hint.
                var bancoCompleto = company.CompanyDB.Fmt("\"{0}\".");
                var withNoLock = " ";
                if (!_tiposDeConexaoComBancoDeDados.IsHana())
                {
                    bancoCompleto += ".";
                    withNoLock = " with(nolock) ";
                }

                var sql = ObterQueryLancamento(transacaoId, bancoCompleto, withNoLock);

                // The column aliases in ObterQueryLancamento carry the LancamentoContabil property
                // names, and at most one row is expected for a TransId.
                var dados = company.SqlExecute<LancamentoContabil>(sql);
                var lancamento = dados.FirstOrDefault();

                // An unknown id returns null, not an exception, and a header-only read skips the
                // second query.
                if (!comLinhas ||
                    lancamento is null)
                    return lancamento;

                // Only the lines are read with empresaLocal; the header query above always uses
                // the connected company.
                var linhas = _todosOsLancamentoContabilLinhaDoSap.ObterPor(transacaoId, empresaLocal);

                lancamento.Linhas = linhas;

                return lancamento;
            }
        }
        public List<LancamentoContabil> ObterPor(List<int> transacaoIds, EmpresaLocal empresaLocal = null) =>
            Executar(
                empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
                db =>
                {
                    // Contains on the id list becomes an IN filter on TransId, so rows come back
                    // in the database's order, not the list's.
                    var query = ObterTabela<LancamentoContabil>(db).Where(s => transacaoIds.Contains(s.TransacaoId));
                    var lancamentos = query.ToList();
                    return lancamentos;
                });
        public List<LancamentoContabil> ObterPorComCampoDeUsuario(List<int> transacaoIds, string[] camposDeUsuario, EmpresaLocal empresaLocal = null) =>
            Executar(
                empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
                db =>
                {
                    var query = ObterTabela<LancamentoContabil>(db).Where(s => transacaoIds.Contains(s.TransacaoId));
                    var pedidos = query.ToList();
                    // With no user fields requested, the plain rows are returned without the extra
                    // lookup.
                    if (!camposDeUsuario.Any()) return pedidos;

                    List<LancamentoContabil> listaComCampoDeUsuario = new List<LancamentoContabil>();
                    // Each distinct TransacaoId is enriched separately, matched on the TransId key
                    // column of OJDT, and the results are appended group by group in the order ids
                    // first appear.
                    pedidos
                        .GroupBy(d => d.TransacaoId)
                        .ToList()
                        .ForEach(g =>
                        {
                            var pedidosCompletos = g.ToList()
                             .ComCamposDeUsuarios(db, new[] { "TransId" },
                                 camposDeUsuario, _todasAsTemplateDeString, NomeDaTabela);
                            listaComCampoDeUsuario.AddRange(pedidosCompletos);
                        });

                    return listaComCampoDeUsuario;
                });
        /// <summary>
        /// RefDate feeds both DataLancamento and DataReferencia. Because transacaoId is an int it
        /// is written as plain digits, so 15 gives Where "TransId" = 15.
        /// </summary>
        private static string ObterQueryLancamento(int transacaoId, string companyDbName, string withNoLock)
        {
            var sql = "SELECT \"TransId\" as \"TransacaoId\", \"ObjType\" as \"TipoObjeto\", \"Number\" as \"Numero\", \"RefDate\" as \"DataLancamento\", " +
                                      "\"TaxDate\" as \"DataDocumento\", \"DueDate\" as \"DataVencimento\", \"RefDate\" as \"DataReferencia\", " +
                                      "\"BaseRef\" as \"Referencia\", \"Ref1\" as \"Ref1Lancamento\", \"Memo\" as \"Historico\", " +
                                      "\"TransType\" as \"TipoDocumento\",\"CreatedBy\" as \"DocumentoId\", \"LocTotal\" as \"Total\", \"Project\" as \"Projeto\"," +
                                      "\"OrignCurr\" as \"MoedaCodigo\", \"BtfStatus\" as \"Status\"," +
                                      "\"DataSource\" as \"DataSource\",\"BatchNum\" as \"NumeroLote\"," +
                                      "\"StornoToTr\" as \"TransacaoEstorno\",\"AtcEntry\" as \"AnexoId\"," +
                                      "\"TransCode\" as \"CodigoTransacao\" " +
                                      $"FROM {companyDbName}\"OJDT\" {withNoLock} " +
                                      string.Format(" Where \"TransId\" = {0} ", transacaoId);

            return sql;
        }

        public int Incluir(LancamentoContabil lancamento, EmpresaLocal empresaLocal = null)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                var company = controle.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                // The as cast yields null when the DI API does not return a JournalEntries object,
                // and the check below turns that into an exception.
                SAPbobsCOM.JournalEntries journalEntry = company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oJournalEntries) as SAPbobsCOM.JournalEntries;
                if (journalEntry == null)
                    throw new Exception("Não foi possivel criar o objeto para o lancamento contábil");

                // Insert XML: there is no stored version to compare, and the flag is false, unlike
                // the update path.
                var lancamentoEmXml = _conversaoDeLancamentoContabilEmXml.ObterXml(lancamento, null, false);
                journalEntry.Browser.ReadXml(lancamentoEmXml, 0);

                // Add returns zero on success; any other value is reported with the company's last
                // error code and description.
                if (journalEntry.Add() != 0)
                    throw new Exception("{0} - {1}\n{2}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription(), "Processo: Adição de Lançamento Contábil"));

                // The DI API gives the new key back as a string, and it is converted here to the
                // int TransId that the caller receives.
                var transacaoId = company.GetNewObjectKey().To<int>();
                // Reached only after a successful Add, so a thrown exception leaves the
                // transaction uncompleted.
                controle.Complete();
                return transacaoId;
            }
        }
        public void Atualizar(LancamentoContabil lancamento, LancamentoContabil lancamentoDoBanco, EmpresaLocal empresaLocal = null)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                var company = controle.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                SAPbobsCOM.JournalEntries journalEntry = company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oJournalEntries) as SAPbobsCOM.JournalEntries;
                if (journalEntry == null)
                    throw new Exception("Não foi possivel criar o objeto para o lancamento contábil");

                // Update XML is built from both the edited entry and the stored copy, with the
                // flag set to true.
                var lancamentoEmXml = _conversaoDeLancamentoContabilEmXml.ObterXml(lancamento, lancamentoDoBanco, true);

                // Loads the existing entry into the DI API object; false means no entry with that
                // TransId exists.
                if (!journalEntry.GetByKey(lancamento.TransacaoId))
                {
                    throw new Exception($"Lançamnto contábil [{lancamento.TransacaoId}] não encontrado,Processo: Adição de Lançamento Contábil");
                }



                // Runs after GetByKey, so the XML is applied onto the entry just loaded before
                // Update sends it.
                journalEntry.Browser.ReadXml(lancamentoEmXml, 0);

                if (journalEntry.Update() != 0)
                    throw new Exception("{0} - {1}\n{2}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription(), "Processo: Adição de Lançamento Contábil"));

                controle.Complete();
            }
        }
        public void Cancelar(LancamentoContabil lancamento, EmpresaLocal empresaLocal = null)
        {
            using (var controle = _controleDeTransacao.Crie())
            {
                var company = controle.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                SAPbobsCOM.JournalEntries journalEntry = company.GetBusinessObject(SAPbobsCOM.BoObjectTypes.oJournalEntries) as SAPbobsCOM.JournalEntries;
                if (journalEntry == null) throw new Exception("Não foi possivel criar o objeto para o lancamento contábil");

                // Whether the entry exists is judged by its line count: with zero lines the method
                // completes the transaction and returns without cancelling or raising an error.
                journalEntry.GetByKey(lancamento.TransacaoId);
                if (journalEntry.Lines.Count == 0)
                {
                    controle.Complete();
                    return;
                }

                // Cancel returns zero on success; any other value raises the company's last error
                // code and description.
                if (journalEntry.Cancel() != 0)
                    throw new Exception("{0} - {1}\n{2}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription(), "Processo: Cancelamento de Lançamento Contábil"));

                controle.Complete();
            }
        }

        /// <summary>
        /// True when at least one entry in the connected company's database has StornoToTr
        /// (TransacaoEstorno) equal to the given id, that is, some entry reverses it. There is no
        /// EmpresaLocal parameter, so the connected database is always searched.
        /// </summary>
        public bool LancamentoJaCancelado(int trasacaoId)
        {

            return ExecutarComTabela(_empresaDoSapConectada.CompanyDb, tabela =>
            {
                return tabela
               .Count(c => c.TransacaoEstorno == trasacaoId) > 0;
            });
        }

    }
}

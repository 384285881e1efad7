/*
 * Reads receivable boletos from the logged company's SAP Business One database through linq2db and
 * moves them between statuses through the DI API's BillOfExchangeTransaction object. Query methods
 * need a document-type filter among their filters, AND together the expressions of all filters,
 * and apply the result to a union of per-table queries or to a journal-entry query. Baixar and
 * Cancelar open a transaction scope, take the ICompany from it and post one or two status
 * transitions. The scope is completed only after every Add succeeds; a failed Add throws with
 * SAP's last error code, its description and the partner.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap
{
    public partial class TodosOsBoletoReceberDoSap : Repositorio<BoletoDoSap>, ITodosOsBoletoReceberDoSap
    {
        /// <summary>
        /// Passed to the base repository and also used to open the transaction scopes in Baixar and
        /// Cancelar.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;

        public TodosOsBoletoReceberDoSap(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado) : base(controleDeTransacao)
        {
            this._controleDeTransacao = controleDeTransacao;
            this._empresaLogada = empresaLogada;
            this._empresaDoSapConectada = empresaDoSapConectada;
            this._usuarioConectado = usuarioConectado;
        }

        /// <summary>
        /// Adds no mappings, so the FluentMappingBuilder built before each query registers nothing
        /// from this part of the class.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder){}

        public BoletoDoSap ObterPor(int boletoId)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.BoletoId == boletoId);
        }

        public List<BoletoDoSap> ObterPor(params IFiltroBoletoDoSap[] filtros)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var fluentMappingBuilder = new FluentMappingBuilder(db.MappingSchema);
                DefinirExtrutura(fluentMappingBuilder); fluentMappingBuilder.Build();

                // Matches the exact runtime type, so a subclass of
                // FiltroBoletoDoSapPorDocumentoTipo is not found, and only the first matching
                // filter supplies the document types.
                var filtroDocumentoTipos = 
                    filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroBoletoDoSapPorDocumentoTipo));

                if (filtroDocumentoTipos == null)
                    throw new System.Exception("Tipos de Documentos não informados! Favor usar o filtro Por Tipo de documento");

                var tiposDeDocumentos = ((IFiltroBoletoDoSapPorDocumentoTipo)filtroDocumentoTipos).DocumentoTipos;

                // The document-type filter is folded in here as well, since every filter in the
                // array is asked for its expression.
                var filtrosLinqsPorBoleto = MontaExpressaoDeFiltro(filtros);

                var boletosDoSap =  this.ObterQueryDosBoletosSap(db,tiposDeDocumentos,filtrosLinqsPorBoleto);
                // Null comes back when no SAP table matches the requested types, for example when
                // only journal entries were asked for.
                if (boletosDoSap == null)
                    return new List<BoletoDoSap>();

                boletosDoSap = boletosDoSap.OrderBy(x => x.BoletoId);

                return boletosDoSap.ToList();
            });
        }

        public List<BoletoDoSap> ObterPorLcm(params IFiltroBoletoDoSap[] filtros)
        {
            return this.Executar(this._empresaLogada.CompanyDb, db =>
            {
                var fluentMappingBuilder = new FluentMappingBuilder(db.MappingSchema);
                DefinirExtrutura(fluentMappingBuilder); fluentMappingBuilder.Build();

                var filtroDocumentoTipos = 
                    filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroBoletoDoSapPorDocumentoTipo));

                if (filtroDocumentoTipos == null)
                    throw new System.Exception("Tipos de Documentos não informados! Favor usar o filtro Por Tipo de documento");

                var tiposDeDocumentos = ((IFiltroBoletoDoSapPorDocumentoTipo)filtroDocumentoTipos).DocumentoTipos;

                // On a List<int>, FirstOrDefault yields 0 when the journal-entry code is absent,
                // so the check below returns an empty list unless journal entries were requested.
                var tipoDocumentoExistente = tiposDeDocumentos.FirstOrDefault(x =>
                    x == ObjetoDeDocumentoEnum.oJournalEntry.To<int>());

                if (tipoDocumentoExistente <= 0)
                    return new List<BoletoDoSap>();

                var filtrosLinqsPorBoleto = MontaExpressaoDeFiltro(filtros);

                var boletosDoSap = this.ObterQueryDosBoletosSapOrigemLcm(db);

                // With no filter expression, all journal-entry-origin rows are returned, ordered
                // by BoletoId.
                boletosDoSap = filtrosLinqsPorBoleto == null ? boletosDoSap?.OrderBy(x => x.BoletoId) : boletosDoSap?.Where(filtrosLinqsPorBoleto).OrderBy(x => x.BoletoId);

                // If the origin query is null, the ?. chain makes this method return null rather
                // than an empty list.
                return boletosDoSap?.ToList();
            });
        }

        /// <summary>
        /// Status "G" takes two steps: Generated→Deposit, then StatusId becomes "D" and a second
        /// call posts Deposit→Paid. "D" takes only Deposit→Paid, and any other status is treated
        /// like "G" for a single Generated→Deposit step. The returned key belongs to the last Add.
        /// </summary>
        public int Baixar(BoletoDoSap boletoDoSap)
        {
            int docEntryLc;
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var empresaDoSap = controleDeTransacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                if (boletoDoSap.StatusId == "G")
                {
                    CriarEExecutarTransacaoDeBaixaSap(boletoDoSap, empresaDoSap);
                    // Changes the caller's object, so the second call below reads "D" for both its
                    // origin and destination mapping.
                    boletoDoSap.StatusId = "D";
                }

                CriarEExecutarTransacaoDeBaixaSap(boletoDoSap, empresaDoSap);
                docEntryLc = empresaDoSap.GetNewObjectKey().To<int>();
                // Reached only when each Add succeeded, because a failed Add throws before this
                // line.
                controleDeTransacao.Complete();
            }

            return docEntryLc;
        }

        /// <summary>
        /// Status "D" first posts Deposit→Generated and then, as "G", Generated→Canceled. Any other
        /// status posts a single step to Canceled, with the origin taken from
        /// ObterStatusDeOrigemSap.
        /// </summary>
        public void Cancelar(BoletoDoSap boletoDoSap)
        {
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var empresaDoSap = controleDeTransacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                if (boletoDoSap.StatusId == "D")
                {
                    CriarEExecutarTransacaoDeCancelamentoSap(boletoDoSap, empresaDoSap);
                    boletoDoSap.StatusId = "G";
                }

                CriarEExecutarTransacaoDeCancelamentoSap(boletoDoSap, empresaDoSap);
                controleDeTransacao.Complete();
            }
        }

        private void CriarEExecutarTransacaoDeBaixaSap(BoletoDoSap boletoDoSap, ICompany empresaDoSap)
        {
            var lBillOfExchangeTransaction = (BillOfExchangeTransaction)empresaDoSap.GetBusinessObject(BoObjectTypes.oBillOfExchangeTransaction);
            lBillOfExchangeTransaction.Lines.SetCurrentLine(0);
            lBillOfExchangeTransaction.StatusFrom = ObterStatusDeOrigemSap(boletoDoSap.StatusId);
            lBillOfExchangeTransaction.StatusTo = ObterStatusDeDestinoSap(boletoDoSap.StatusId);
            lBillOfExchangeTransaction.PostingDate = boletoDoSap.DataDePagamento;
            lBillOfExchangeTransaction.TaxDate = boletoDoSap.DataDePagamento;
            lBillOfExchangeTransaction.Lines.BillOfExchangeNo = boletoDoSap.Numero;
            lBillOfExchangeTransaction.Lines.BillOfExchangeType = BoBOETypes.bobt_Incoming;
            // Bank deposit data is filled only for the Deposit destination, which happens when the
            // status is "G" or not recognised.
            if (lBillOfExchangeTransaction.StatusTo == BoBOTToStatus.btts_Deposit)
            {
                lBillOfExchangeTransaction.Deposits.BankBranch = boletoDoSap.Agencia;
                lBillOfExchangeTransaction.Deposits.BankAccount = boletoDoSap.Banco;
                lBillOfExchangeTransaction.Deposits.BankDepositAccount = boletoDoSap.ContaCorrente;
                lBillOfExchangeTransaction.Deposits.BankCountry = boletoDoSap.Pais;
                lBillOfExchangeTransaction.Deposits.PostingType = BoDepositPostingTypes.dpt_Collection;
                lBillOfExchangeTransaction.IsBoeReconciled = BoYesNoEnum.tYES;
            }

            // Add returns 0 on success. Otherwise the company's last error is read right away,
            // before any other DI call can replace it.
            if (lBillOfExchangeTransaction.Add() == 0) return;
            var parceiro = boletoDoSap.ParceiroCodigo + " - " + boletoDoSap.ParceiroNome;
            throw new System.Exception("{0} - {1}, Parceiro de Negocio [{2}]".Fmt(empresaDoSap.GetLastErrorCode(), empresaDoSap.GetLastErrorDescription(), parceiro));

        }

        private void CriarEExecutarTransacaoDeCancelamentoSap(BoletoDoSap boletoDoSap, ICompany empresaDoSap)
        {
            var lBillOfExchangeTransaction = (BillOfExchangeTransaction)empresaDoSap.GetBusinessObject(BoObjectTypes.oBillOfExchangeTransaction);
            lBillOfExchangeTransaction.Lines.SetCurrentLine(0);
            lBillOfExchangeTransaction.StatusFrom = ObterStatusDeOrigemSap(boletoDoSap.StatusId);
            // "D" goes back to Generated; any other status goes to Canceled.
            lBillOfExchangeTransaction.StatusTo = boletoDoSap.StatusId == "D" ? BoBOTToStatus.btts_Generated : BoBOTToStatus.btts_Canceled;
            lBillOfExchangeTransaction.PostingDate = boletoDoSap.DataDePagamento;
            lBillOfExchangeTransaction.TaxDate = boletoDoSap.DataDePagamento;
            lBillOfExchangeTransaction.Lines.BillOfExchangeNo = boletoDoSap.Numero;
            lBillOfExchangeTransaction.Lines.BillOfExchangeType = BoBOETypes.bobt_Incoming;

            if (lBillOfExchangeTransaction.Add() == 0) return;
            var parceiro = boletoDoSap.ParceiroCodigo + " - " + boletoDoSap.ParceiroNome;
            throw new System.Exception("{0} - {1}, Parceiro de Negocio [{2}]".Fmt(empresaDoSap.GetLastErrorCode(), empresaDoSap.GetLastErrorDescription(), parceiro));

        }

        /// <summary>
        /// Destination of a settlement step. An unrecognised status gets the same result as "G".
        /// </summary>
        private BoBOTToStatus ObterStatusDeDestinoSap(string statusId)
        {
            switch (statusId)
            {
                case "G":
                    return BoBOTToStatus.btts_Deposit;
                case "D":
                    return BoBOTToStatus.btts_Paid;
                default:
                    return BoBOTToStatus.btts_Deposit;

            }
        }

        /// <summary>
        /// Origin status sent to SAP. An unrecognised status is treated as "G" (Generated).
        /// </summary>
        private BoBOTFromStatus ObterStatusDeOrigemSap(string statusId)
        {
            switch (statusId)
            {
                case "G":
                    return BoBOTFromStatus.btfs_Generated;
                case "D":
                    return BoBOTFromStatus.btfs_Deposit;
                default:
                    return BoBOTFromStatus.btfs_Generated;

            }
        }

        /// <summary>
        /// Combines expressions left to right with AND and skips filters that yield null. For
        /// filters A, B and C where B yields null, the result is A AND C; it is null when none
        /// yields an expression.
        /// </summary>
        private Expression<System.Func<BoletoDoSap, bool>> MontaExpressaoDeFiltro(IFiltroBoletoDoSap[] filtros)
        {
            Expression<System.Func<BoletoDoSap, bool>> filtro = null;

            foreach (var filtroBoletoDoSap in filtros)
            {
                var filtroParaLinq = filtroBoletoDoSap.ObterExpressaoParaFiltro();

                if (filtroParaLinq != null)
                    filtro = filtro != null ? filtro.CombinarComAClausulaAnd(filtroParaLinq) : filtroParaLinq;
            }

            return filtro;
        }

        public IQueryable<BoletoDoSap> ObterQueryDosBoletosSap(DataConnection db, List<int> tiposDeDocumento,
            Expression<System.Func<BoletoDoSap, bool>> filtros = null)
        {
            // Journal entries are left out here because ObterPorLcm reads them through its own
            // query. The remaining types are mapped to the SAP tables that hold their boletos.
            var tabelas = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(tiposDeDocumento.Where(x => x != ObjetoDeDocumentoEnum.oJournalEntry.To<int>()).ToList());

            if (!tabelas.Any())
                return null;

            IQueryable<BoletoDoSap> queryUnion= null;
            foreach (var tabela in tabelas)
            {
                var query = ObterQueryDosBoletosSap(db,tabela);
                // On the first pass queryUnion is null, so that table's query becomes the seed;
                // each later table is added with Union, which also drops duplicate rows.
                var queryUnion2 = queryUnion != null ? queryUnion.Union(query) : null;
                if (queryUnion2 == null)
                {
                    queryUnion2 = query;
                }
                queryUnion = queryUnion2;
            }
            // The combined filter applies after the union, so it is checked against rows from
            // every table.
            queryUnion = filtros == null ? queryUnion : queryUnion?.Where(filtros);
            return queryUnion;

        }
    }
}

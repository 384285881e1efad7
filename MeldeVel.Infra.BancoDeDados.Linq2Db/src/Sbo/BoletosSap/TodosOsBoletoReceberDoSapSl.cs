/*
 * Reads receivable boletos from the SAP Business One company database through Linq2Db queries, and
 * changes their status by posting bill-of-exchange transactions to the Service Layer. The read
 * methods run inside Executar against the logged company's database, demand a document-type filter
 * and AND every filter's expression together; ObterPor also unions one query per document table.
 * Baixar and Cancelar turn the boleto's StatusId into a StatusFrom/StatusTo pair. When the boleto
 * is two steps from the target, they send two posts and change StatusId in memory between them.
 */
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

using B1SLayer;

using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;

using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.BoletosSap;

public partial class TodosOsBoletoReceberDoSapSl : Repositorio<BoletoDoSap>, ITodosOsBoletoReceberDoSap
{
    /// <summary>
    /// Supplies CompanyDb, which selects the database for every query in this class.
    /// </summary>
    private readonly IEmpresaLogada _empresaLogada;
    /// <summary>
    /// Supplies the Service Layer session used by both transaction posts.
    /// </summary>
    private readonly IServiceLayerApi _serviceLayerApi;

    public TodosOsBoletoReceberDoSapSl(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada,
        IServiceLayerApi serviceLayerApi) : base(controleDeTransacao)
    {
        _empresaLogada = empresaLogada;
        _serviceLayerApi = serviceLayerApi;
    }

    protected override void DefinirExtrutura(
        LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
    {
    }

    public BoletoDoSap? ObterPor(int boletoId)
    {
        return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.BoletoId == boletoId);
    }

    public List<BoletoDoSap> ObterPor(params IFiltroBoletoDoSap[] filtros)
    {
        return Executar(_empresaLogada.CompanyDb, db =>
        {
            var fluent = new FluentMappingBuilder(db.MappingSchema);
            // DefinirExtrutura is empty here, so building this builder on db.MappingSchema adds no
            // mappings of its own.
            DefinirExtrutura(fluent); fluent.Build();

            // Matches the exact runtime type, so a subclass of FiltroBoletoDoSapPorDocumentoTipo
            // does not count and leads to the exception below.
            var filtro = filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroBoletoDoSapPorDocumentoTipo));
            if (filtro is null) throw new Exception(@"Tipos de Documentos não informados! Favor usar o filtro Por Tipo de documento");

            var tiposDeDocumento = ((IFiltroBoletoDoSapPorDocumentoTipo)filtro).DocumentoTipos;

            // Every filter is combined, including the document-type filter itself when it returns
            // an expression.
            var expressaoDeFiltro = MontaExpressaoDeFiltro(filtros);

            var query = ObterQueryDosBoletosSap(db, tiposDeDocumento, expressaoDeFiltro);
            // Null comes back when no table remains after incoming payments are excluded, for
            // example when the only type given is incoming payments.
            if (query is null) return [];

            query = query.OrderBy(x => x.BoletoId);

            return query.ToList();
        });
    }

    public List<BoletoDoSap>? ObterPorLcm(params IFiltroBoletoDoSap[] filtros)
    {
        return Executar(_empresaLogada.CompanyDb, db =>
        {
            var fluent = new FluentMappingBuilder(db.MappingSchema);
            DefinirExtrutura(fluent); fluent.Build();

            var filtro = filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroBoletoDoSapPorDocumentoTipo));
            if (filtro is null) throw new Exception(@"Tipos de Documentos não informados! Favor usar o filtro Por Tipo de documento");

            var tiposDeDocumento = ((IFiltroBoletoDoSapPorDocumentoTipo)filtro).DocumentoTipos;
            // FirstOrDefault yields 0 when the incoming-payments code is absent from the list,
            // which sends the method to the empty result.
            var isReceivePayment = tiposDeDocumento.FirstOrDefault(x => x == ObjetoDeDocumentoEnum.oIncomingPayments.To<int>());
            if (isReceivePayment <= 0)
            {
                return [];
            }

            var expressaoDeFiltro = MontaExpressaoDeFiltro(filtros);
            var query = ObterQueryDosBoletosSapOrigemLcm(db);
            // Without any filter expression, the query is only ordered; a null query stays null
            // and the method returns null.
            query = expressaoDeFiltro is null
                ? query?.OrderBy(x => x.BoletoId)
                : query?.Where(expressaoDeFiltro).OrderBy(x => x.BoletoId);
            return query?.ToList();
        });
    }

    public int Baixar(BoletoDoSap boletoDoSap)
    {
        // From "G", the first post goes Generated to Deposit and sets StatusId to "D". The second
        // post then goes Deposited to Paid. Only the second transaction number is returned.
        if (boletoDoSap.StatusId == "G")
        {
            CriarEExecutarTransacaoDeBaixaSap(boletoDoSap);
            boletoDoSap.StatusId = "D";
        }

        // For "D", this is the only post, Deposited to Paid; any other status posts Generated to
        // Deposit.
        var value = CriarEExecutarTransacaoDeBaixaSap(boletoDoSap);
        return value;
    }

    public void Cancelar(BoletoDoSap boletoDoSap)
    {
        // From "D", the first post goes Deposited back to Generated and sets StatusId to "G". The
        // next post then goes Generated to Canceled.
        if (boletoDoSap.StatusId == "D")
        {
            CriarEExecutarTransacaoDeCancelamentoSap(boletoDoSap);
            boletoDoSap.StatusId = "G";
        }

        CriarEExecutarTransacaoDeCancelamentoSap(boletoDoSap);
    }

    private int CriarEExecutarTransacaoDeBaixaSap(BoletoDoSap boletoDoSap)
    {
        var json = new JsonObject();
        var statusP = ObterStatusDeDestinoSap(boletoDoSap.StatusId);
        json.AddNew("StatusFrom", ObterStatusDeOrigemSap(boletoDoSap.StatusId));
        json.AddNew("StatusTo", statusP);
        json.AddNew("PostingDate", boletoDoSap.DataDePagamento.ToString("yyyy-MM-dd"));
        json.AddNew("TaxDate", boletoDoSap.DataDePagamento.ToString("yyyy-MM-dd"));

        var linesBoleto = new JsonArray();
        var jsonLinesBoleto = new JsonObject();
        jsonLinesBoleto.AddNew("BillOfExchangeNo", boletoDoSap.Numero);
        jsonLinesBoleto.AddNew("BillOfExchangeType", "bobt_Incoming");
        linesBoleto.Add(jsonLinesBoleto);
        json.Add("BillOfExchangeTransactionLines", linesBoleto);

        // Only a move to deposit carries the bank line and marks the boleto reconciled, so the "D"
        // to Paid post sends no bank data.
        if (statusP == "btts_Deposit")
        {
            var linesBaanco = new JsonArray();
            var jsonLinesBanco = new JsonObject();
            jsonLinesBanco.AddNew("BankBranch", boletoDoSap.Agencia);
            jsonLinesBanco.AddNew("BankAccount", boletoDoSap.Banco);
            jsonLinesBanco.AddNew("BankDepositAccount", boletoDoSap.ContaCorrente);
            jsonLinesBanco.AddNew("BankCountry", boletoDoSap.Pais);
            jsonLinesBanco.AddNew("PostingType", "dpt_Collection");
            linesBaanco.Add(jsonLinesBanco);
            json.Add("BillOfExchangeTransDeposits", linesBaanco);
            json.Add("IsBoeReconciled", "tYES");
        }

        var serviceLayer = _serviceLayerApi.ObterServiceLayer();
        var response = serviceLayer.Request("BillOfExchangeTransactions");
        var result = response.PostAsync<TransacaoBaixaBoletoSap>(json, true);
        // Blocks until the Service Layer answers; a failed request surfaces here as an
        // AggregateException and no number is returned.
        result.Wait();

        var res = result.Result;

        return res.TransactionNumber.To<int>();
    }

    private void CriarEExecutarTransacaoDeCancelamentoSap(BoletoDoSap boletoDoSap)
    {
        var json = new JsonObject();
        // "D" steps back to Generated; every other status goes to Canceled, starting from
        // Generated.
        var status = boletoDoSap.StatusId == "D" ? "btts_Generated" : "btts_Canceled";
        json.AddNew("StatusFrom", ObterStatusDeOrigemSap(boletoDoSap.StatusId));
        json.AddNew("StatusTo", status);
        json.AddNew("PostingDate", boletoDoSap.DataDePagamento.ToString("yyyy-MM-dd"));
        json.AddNew("TaxDate", boletoDoSap.DataDePagamento.ToString("yyyy-MM-dd"));

        var linesBoleto = new JsonArray();
        var jsonLinesBoleto = new JsonObject();
        jsonLinesBoleto.AddNew("BillOfExchangeNo", boletoDoSap.Numero);
        jsonLinesBoleto.AddNew("BillOfExchangeType", "bobt_Incoming");
        linesBoleto.Add(jsonLinesBoleto);
        json.Add("BillOfExchangeTransactionLines", linesBoleto);

        var serviceLayer = _serviceLayerApi.ObterServiceLayer();
        var response = serviceLayer.Request("BillOfExchangeTransactions");
        var result = response.PostAsync<TransacaoBaixaBoletoSap>(json, true);
        result.Wait();
    }

    /// <summary>
    /// Any status other than "G" or "D" is treated like "G".
    /// </summary>
    private string ObterStatusDeDestinoSap(string statusId) => statusId switch
    {
        "G" => "btts_Deposit",
        "D" => "btts_Paid",
        _ => "btts_Deposit"
    };

    /// <summary>
    /// Unknown statuses fall back to Generated, matching the destination default above.
    /// </summary>
    private string ObterStatusDeOrigemSap(string statusId) => statusId switch
    {
        "G" => "btfs_Generated",
        "D" => "btfs_Deposited",
        _ => "btfs_Generated"
    };

    private System.Linq.Expressions.Expression<Func<BoletoDoSap, bool>>?
        MontaExpressaoDeFiltro(IFiltroBoletoDoSap[] filtros)
    {
        System.Linq.Expressions.Expression<Func<BoletoDoSap, bool>>? expressaoDeFiltro = null;
        foreach (var filtro in filtros)
        {
            var expressaoDoFiltro = filtro.ObterExpressaoParaFiltro();
            if (expressaoDoFiltro is null) continue;
            // With three filters where the second returns null, the result is the first AND the
            // third. With no usable filter, the result is null.
            expressaoDeFiltro = expressaoDeFiltro is not null
                ? expressaoDeFiltro.CombinarComAClausulaAnd(expressaoDoFiltro)
                : expressaoDoFiltro;
        }

        return expressaoDeFiltro;
    }

    private IQueryable<BoletoDoSap>? ObterQueryDosBoletosSap(DataConnection db, List<int> tiposDeDocumento,
        System.Linq.Expressions.Expression<Func<BoletoDoSap, bool>>? filtros = null)
    {
        // Incoming payments are removed because they are queried separately by ObterPorLcm; the
        // remaining codes are mapped to their tables.
        var tabelas = tiposDeDocumento
            .Where(x => x != ObjetoDeDocumentoEnum.oIncomingPayments.To<int>()).ToList()
            .ObterTabelaParaObjeto();

        IQueryable<BoletoDoSap>? query = null;
        if (!tabelas.Any()) return null;

        foreach (var tabela in tabelas)
        {
            var query2 = ObterQueryDosBoletosSap(db, tabela);
            // The first table's query is taken as is, and each later one is unioned onto it, so
            // rows repeated across tables appear once.
            query = (query is not null ? query.Union(query2) : null) ?? query2;
        }

        // The combined filter is applied once over the union rather than per table.
        query = filtros is null ? query : query?.Where(filtros);
        return query;
    }
}

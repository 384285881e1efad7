/*
 * Reads journal-entry lines from table JDT1 of a company database through the base repository's
 * Executar and ObterTabela helpers. Methods with an optional empresaLocal query its BancoDeDados
 * when one is given and otherwise the connected company's CompanyDb, while the date-based queries
 * always use CompanyDb. Lines can be fetched by one or several transaction ids, by transaction and
 * line id with user fields added, or by account and reference dates joined with the entry headers.
 * Each query runs ToList inside the Executar callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.LancamentosContabil;

public class TodosOsLancamentoContabilLinhaDoSapSl : Repositorio<LancamentoContabilLinha>, ITodosOsLancamentoContabilLinhaDoSap
{
    private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
    private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;

    /// <summary>
    /// Table name applied with TableName to the line table in the id-based queries; the date-based
    /// joins do not call TableName.
    /// </summary>
    private const string NomeDaTabela  = "JDT1";

    public TodosOsLancamentoContabilLinhaDoSapSl(IControleDeTransacao controleDeTransacao,
        IEmpresaDoSapConectada empresaDoSapConectada, ITodasAsTemplateDeString todasAsTemplateDeString) : base(
        controleDeTransacao)
    {
        _empresaDoSapConectada = empresaDoSapConectada;
        _todasAsTemplateDeString = todasAsTemplateDeString;
    }

    protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
    {
    }

    /// <summary>
    /// Returns every line of one transaction; an unknown id gives an empty list.
    /// </summary>
    public List<LancamentoContabilLinha> ObterPor(int transacaoId, EmpresaLocal empresaLocal = null)
    {
            return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
                db =>
                {
                    var lancamentos = ObterTabela<LancamentoContabilLinha>(db, null).TableName(NomeDaTabela)
                        .Where(c => c.TransacaoId == transacaoId);

                    return lancamentos.ToList();
                });
    }

    public List<LancamentoContabilLinha> ObterPor(List<int> transacaoIds, EmpresaLocal empresaLocal = null)
    {
        return Executar(empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb,
            db =>
            {
                // Contains over transacaoIds is translated by LINQ to DB into an SQL IN condition,
                // so all requested transactions come back in one query.
                var lancamentos = ObterTabela<LancamentoContabilLinha>(db, null).TableName(NomeDaTabela)
                    .Where(c => transacaoIds.Contains(c.TransacaoId));

                return lancamentos.ToList();
            });
    }
    
    
    public LancamentoContabilLinha ObterComCampoDeUsuario(IEmpresaLocal empresaLocal, int transacaoId, int linhaId, params string[] camposDeUsuario)
    {
        return Executar(empresaLocal.BancoDeDados, db =>
        {
            var lancamentos = ObterTabela<LancamentoContabilLinha>(db, null).TableName(NomeDaTabela).Where(c =>
                c.TransacaoId == transacaoId && c.LinhaId == linhaId);

            var lancamentosPorContaContabil = lancamentos.ToList();
            // The single matching row is passed to ComCamposDeUsuarios with key columns TransId
            // and Line_ID, the requested field names, the template repository and the table name;
            // FirstOrDefault returns null when nothing matched.
            var lancamentosComDados = lancamentosPorContaContabil.ComCamposDeUsuarios(db, new[] { "TransId", "Line_ID" }, camposDeUsuario, _todasAsTemplateDeString,NomeDaTabela);
            return lancamentosComDados.FirstOrDefault();
        });
    }
    
    
    public List<LancamentoContabilLinha> ObterPor(string contaContabil,List<DateTime> datasReferencia, bool semConciliacao = false)
    {
        return Executar(_empresaDoSapConectada.CompanyDb, db =>
        {
            // On non-HANA databases SET DATEFORMAT YMD is sent on the same connection before the
            // query so date values are read in year-month-day order; HANA skips it.
            if (!EhHana(db))
            {
                db.Execute("SET DATEFORMAT YMD;");
            }
            
            // Headers and lines are joined on TransacaoId, keeping lines of the given account
            // whose header DataReferencia is in the list; with semConciliacao false the last test
            // passes for all rows, with true a line with ExtratoCodigo 5 is dropped while one with
            // 0 is kept.
            var lancamentos =ObterTabela<LancamentoContabil>(db, null).Join(ObterTabela<LancamentoContabilLinha>(db, null),
                    lanc => lanc.TransacaoId, linha => linha.TransacaoId, (lanc, linha) => new { lanc, linha }).Where(h =>
                    datasReferencia.Contains(h.lanc.DataReferencia) &&
                    h.linha.ContaContabil == contaContabil &&
                    ( ( semConciliacao== false) || ((int)h.linha.ExtratoCodigo) <= 0))
                .Select(h => h.linha);
           
            return lancamentos.ToList();
        });
    }

    public List<LancamentoContabilLinha> ObterPor(string contaContabil, List<DateTime> datasReferencia, string[] documentosRef1S, bool semConciliacao=false)
    {
        return Executar(_empresaDoSapConectada.CompanyDb, db =>
        {
            if (!EhHana(db))
            {
                db.Execute("SET DATEFORMAT YMD;");
            }
            
            // Same join and filters as the previous overload, plus the header's Ref1Lancamento
            // must be one of documentosRef1S.
            var lancamentos =ObterTabela<LancamentoContabil>(db, null).Join(ObterTabela<LancamentoContabilLinha>(db, null),
                    lanc => lanc.TransacaoId, linha => linha.TransacaoId, (lanc, linha) => new { lanc, linha }).Where(h =>
                    datasReferencia.Contains(h.lanc.DataReferencia) &&
                    documentosRef1S.Contains(h.lanc.Ref1Lancamento) &&
                    h.linha.ContaContabil == contaContabil &&
                    ( ( semConciliacao== false) || ((int)h.linha.ExtratoCodigo) <= 0))
                .Select(h => h.linha);
           
            return lancamentos.ToList();
        });
    }
}

/*
 * Runs a stored procedure once for each given document, passing its type and entry number, and
 * joins every non-blank message returned into one string. The base repository's Executar runs the
 * query against the logged company's database. ObteParametros builds the two parameters for each
 * call, with names that depend on the connection type. Documents with no message add nothing, so
 * an empty result means no document reported a problem.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Data;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes
{
  public class TodaValidacaoGeracaoPrevisaoPagamento : Repositorio<string>, ITodaValidacaoGeracaoPrevisaoPagamento
  {
    private readonly IEmpresaLogada _empresaLogada;
    private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
    /// <summary>
    /// The name includes its own double quotes and is passed to the procedure call exactly as
    /// written.
    /// </summary>
    private readonly string _nomeDaProcedure = "\"IV_IB_ValidacaoGeracaoPrevisaoPagamento\"";

    public TodaValidacaoGeracaoPrevisaoPagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados)
      : base(controleDeTransacao)
    {
      _empresaLogada = empresaLogada;
      _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
    }

    /// <summary>
    /// No entity mapping is defined because the procedure result is read directly as plain strings.
    /// </summary>
    protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
    {

    }

    public string ObterValidacaoPrevisaopagamento(List<IdDoDocumento> idsDocumento)
    {
      var mensagem = string.Empty;
      // Each id runs its own procedure call in list order, and an empty list returns the empty
      // string.
      idsDocumento.ForEach(id =>
      {
        var parameros = ObteParametros(id);
        // Only the first row returned is kept, and no rows gives null.
        var msguReturn = Executar(_empresaLogada.CompanyDb, db => (from row in db.QueryProc<string>(_nomeDaProcedure, parameros) select row).FirstOrDefault());

        // Null, empty and whitespace-only results are skipped, but kept messages are appended
        // untrimmed, so the results "A", " ", "B" give "A\nB".
        if (!string.IsNullOrEmpty(msguReturn?.Trim()))
        {
          mensagem += string.IsNullOrEmpty(mensagem) ? msguReturn : "\n" + msguReturn;
        }
      });

      return mensagem;
    }

    private DataParameter[] ObteParametros(IdDoDocumento idDocumento)
    {
      var parametros = new List<DataParameter>();
      // The parameter prefix is "@" for non-HANA connections and ":" on HANA, and the procedure
      // receives the same two values either way.
      if (!_tiposDeConexaoComBancoDeDados.IsHana())
      {
        parametros.Add(new DataParameter("@pDocType", idDocumento.TipoDoDocumento));
        parametros.Add(new DataParameter("@pDocEntry", idDocumento.DocumentoId));

        return parametros.ToArray();
      }

      parametros.Add(new DataParameter(":pDocType", idDocumento.TipoDoDocumento));
      parametros.Add(new DataParameter(":pDocEntry", idDocumento.DocumentoId));

      return parametros.ToArray();
    }
  }
}

/*
 * Maps the boleto situation entity to a prefixed table and returns every row from the logged
 * company's database as code and description pairs. DefinirExtrutura supplies the mapping that the
 * base repository's ObterTodos relies on to read the rows.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes
{
  public class TodasAsSituacoesDoBoleto : Repositorio<SituacaoDeBoleto>, ITodasAsSituacoesDoBoleto
  {
    private readonly IEmpresaLogada _empresaLogada;
    /// <summary>
    /// The table name is built once per instance by passing "BoletoSituacao" through
    /// PrefixoDeTabela.
    /// </summary>
    private readonly string _nomeDaTabelaDeSituacaoDeBoleto = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoSituacao");

    public TodasAsSituacoesDoBoleto(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
    {
      _empresaLogada = empresaLogada;
    }

    protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
    {
      // Codigo maps to the identity primary key column "Id", and Descricao maps to a column of the
      // same name.
      fluentMappingBuilder
        .Entity<SituacaoDeBoleto>(null)
          .HasTableName(_nomeDaTabelaDeSituacaoDeBoleto)
          .HasColumn(t => t.Codigo)
          .HasColumn(t => t.Descricao)
          .Property(t => t.Codigo).HasColumnName("Id").IsPrimaryKey().IsIdentity()
          .Property(t => t.Descricao).HasColumnName("Descricao");
    }

    public List<KeyValuePair<int, string>> ObterTodos()
    {
      // The rows go through a dictionary keyed by Codigo before becoming a list, so a repeated
      // Codigo would make ToDictionary throw ArgumentException.
      return ObterTodos(_empresaLogada.CompanyDb).ToDictionary(t => t.Codigo, t => t.Descricao).ToList();
    }
  }
}

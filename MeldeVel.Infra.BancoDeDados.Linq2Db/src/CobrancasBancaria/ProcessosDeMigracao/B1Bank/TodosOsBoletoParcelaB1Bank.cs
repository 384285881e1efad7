/*
 * Reads boleto installment rows from the "@SPBZ_IB_TITULOS1" table of the logged company's
 * database. The mapping binds each BoletoParcelaB1Bank property to its column, with Code as the
 * primary key held in BoletoId. ObterTodosPor loads every row whose BoletoId is in a given list,
 * running inside the base Executar.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank
{
  public class TodosOsBoletoParcelaB1Bank : Repositorio<BoletoParcelaB1Bank>, ITodosOsBoletoParcelaB1Bank
	{
    private readonly IEmpresaLogada _empresaLogada;
    private readonly string _nomeDaTabela = "@SPBZ_IB_TITULOS1";

    public TodosOsBoletoParcelaB1Bank(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
        : base(controleDeTransacao)
    {
      _empresaLogada = empresaLogada;
    }

    protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
    {
      fluentMappingBuilder
          .Entity<BoletoParcelaB1Bank>()
          .HasTableName(_nomeDaTabela)
          .Property(p => p.BoletoId).HasColumnName("Code").IsPrimaryKey()
          .Property(p => p.DocumentoId).HasColumnName("U_DocEntry")
          .Property(p => p.DocumentoTipo).HasColumnName("U_ObjType")
          .Property(p => p.SerialNf).HasColumnName("U_NumNf")
          .Property(p => p.ParcelaId).HasColumnName("U_Parcela")
          .Property(p => p.ValorParcela).HasColumnName("U_Valor")
          .Property(p => p.FilialId).HasColumnName("U_BPLID")
          .Property(p => p.ParceiroCodigo).HasColumnName("U_CardCode")
          .Property(p => p.ParceiroNome).HasColumnName("U_CardName")
          ;
    }

    public List<BoletoParcelaB1Bank> ObterTodosPor(List<int> boletosIds)
    {
      return base.Executar(_empresaLogada.CompanyDb, (db) =>
      {
        // The id list becomes an IN test on the Code column. Ids with no row produce no entry, and
        // this query sets no order on the result.
        var query = ObterTabela<BoletoParcelaB1Bank>(db).Where(x => boletosIds.Contains(x.BoletoId));

        return query.ToList();
      });
    }
  }
}

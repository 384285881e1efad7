using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank
{
  public class TodosOsBoletoB1Bank : Repositorio<BoletoB1Bank>, ITodosOsBoletoB1Bank
	{
    private readonly IEmpresaLogada _empresaLogada;
    /// <summary>
    /// Names the database where the migration table is read in the filtered lookup.
    /// </summary>
    private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
    /// <summary>
    /// Used here only for its mapping, which DefinirExtrutura adds to this repository's builder.
    /// </summary>
    private readonly TodosOsBoletoMigracao _todosOsBoletoMigracao;

    private string _nomeDaTabela = "@SPBZ_IB_TITULOS";

    public TodosOsBoletoB1Bank(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, IBancoDeDadosAddon bancoDeDadosAddon, TodosOsBoletoMigracao todosOsBoletoMigracao)
        : base(controleDeTransacao)
    {
      _empresaLogada = empresaLogada;
      _bancoDeDadosAddon = bancoDeDadosAddon;
      _todosOsBoletoMigracao = todosOsBoletoMigracao;
    }

    protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
    {
      // Ignored properties get no column. Every other listed property is bound by name to its
      // column, and Code is the primary key held in Codigo.
      fluentMappingBuilder
          .Entity<BoletoB1Bank>()
          .HasTableName(_nomeDaTabela)
          .Ignore(p => p.StatusEnum)
          .Ignore(p => p.ParcelasAgrupadas)
					.Ignore(p => p.Contrato)
					.Property(p => p.Codigo).HasColumnName("Code").IsPrimaryKey()
          .Property(p => p.Gerado).HasColumnName("U_Gerado")
          .Property(p => p.Enviado).HasColumnName("U_Enviado")
          .Property(p => p.Confirmado).HasColumnName("U_Confirm")
          .Property(p => p.Liquidado).HasColumnName("U_Liquida")
          .Property(p => p.Rejeitado).HasColumnName("U_Rejeit")
          .Property(p => p.Cancelado).HasColumnName("U_Cancelad")
          .Property(p => p.BaixaManual).HasColumnName("U_BaiManu")
          .Property(p => p.LiquidacaoCartorio).HasColumnName("U_LiqCartor")
          .Property(p => p.Descontado).HasColumnName("U_DescDupl")
          .Property(p => p.NossoNumero).HasColumnName("U_NossoNum")
          .Property(p => p.NumeroControle).HasColumnName("U_IdEmp")
          .Property(p => p.TipoDocumento).HasColumnName("U_ObjType")
          .Property(p => p.DocumentoId).HasColumnName("U_DocEntry")
          .Property(p => p.SerialNf).HasColumnName("U_NumNf")
          .Property(p => p.ParceiroCodigo).HasColumnName("U_CardCode")
          .Property(p => p.ParceiroNome).HasColumnName("U_CardName")
          .Property(p => p.CodCarteira).HasColumnName("U_CodCart")
          .Property(p => p.FilialId).HasColumnName("U_BPLID")
          .Property(p => p.DataVencimento).HasColumnName("U_DtVenc")
          .Property(p => p.DataLancamento).HasColumnName("U_DtLanc")
          .Property(p => p.ParcelaId).HasColumnName("U_Parcela")
          .Property(p => p.ValorParcela).HasColumnName("U_Valor")
          .Property(p => p.ValorDesconto).HasColumnName("U_VlDesc")
          .Property(p => p.ValorDocumento).HasColumnName("U_Valor")
          .Property(p => p.ImpostoRetido).HasColumnName("U_VlImp")
          .Property(p => p.ValorTotal).HasColumnName("U_VlBruto")
          .Property(p => p.LinhaDigitavel).HasColumnName("U_LinhaDig")
          .Property(p => p.Observacao).HasColumnName("U_Demo")
          .Property(p => p.ContaReceberId).HasColumnName("U_CrEntry")
          .Property(p => p.ParcelaAgrupada).HasColumnName("U_Agrup")
          .Property(p => p.DataGeracao).HasColumnName("U_DtGer")
          .Property(p => p.NumeroNfse).HasColumnName("U_NumNf")
          .Property(p => p.EspecieCod).HasColumnName("U_EspecCod")
          .Property(p => p.Especie).HasColumnName("U_Especie")
          .Property(p => p.Agrupado).HasColumnName("U_Agrup")
          ;

          // Registers BoletoMigracao on this same builder, so the migration table queried in
          // ObterPor(filtros) is mapped for this repository.
          _todosOsBoletoMigracao.MapearEstrutura(fluentMappingBuilder);
    }

    public BoletoB1Bank ObterPor(int codigo)
    {
      return base.Executar(_empresaLogada.CompanyDb, (db) =>
      {
        var query = ObterTabela<BoletoB1Bank>(db).Where(x => x.Codigo == codigo);

        // Returns null when no row has that code.
        return query.FirstOrDefault();
      });
    }

    public List<BoletoB1Bank> ObterPor(List<int> codigos)
    {
      return base.Executar(_empresaLogada.CompanyDb, (db) =>
      {
        // Contains on the captured list becomes an IN test in SQL, so all matching rows come back
        // in one query. Codes with no row are simply absent from the result.
        var query = ObterTabela<BoletoB1Bank>(db).Where(x => codigos.Contains(x.Codigo));

        return query.ToList();
      });
    }

    public List<BoletoB1Bank> ObterPor(IFiltroBoletoB1Bank[] filtros)
    {
      // Built before the database call. With no usable filter it stays null, and every row that
      // passes the migration check is returned.
      var expressao = MontaExpressaoDeFiltro(filtros);

      return base.Executar(_empresaLogada.CompanyDb, (db) =>
      {
        // The migration table is read from the addon database rather than from the company
        // database.
        var queryMig = ObterTabela<BoletoMigracao>(db, _bancoDeDadosAddon.BancoDeDados);
        IQueryable<BoletoB1Bank> query = ObterTabela<BoletoB1Bank>(db);

        // Keeps only boletos that have no BoletoMigracao row whose BoletoId equals their Codigo
        // and whose Origem is 2. A boleto with such a row is left out even when it matches every
        // filter.
        query = query
        .Where(bol => queryMig.Where(m => m.BoletoId == bol.Codigo && m.Origem == 2).Count() <= 0);

        return expressao != null
          ? query.Where(expressao).ToList()
          : query.ToList();
      });
    }

    /// <summary>
    /// Folds the filters left to right with AND and skips any whose expression is null. For filters
    /// A, B (null) and C it returns A AND C. For an empty array it returns null, and a null array
    /// fails in the foreach.
    /// </summary>
    private Expression<Func<BoletoB1Bank, bool>> MontaExpressaoDeFiltro(IFiltroBoletoB1Bank[] filtros)
    {
      Expression<Func<BoletoB1Bank, bool>> expressaoFinal = null;
      foreach (var filtro in filtros)
      {
        var expressaoParaFiltro = filtro.ObterExpressaoParaFiltro();
        if (expressaoParaFiltro != null)
          expressaoFinal = expressaoFinal != null
            ? expressaoFinal.CombinarComAClausulaAnd(expressaoParaFiltro)
            : expressaoParaFiltro;
      }

      return expressaoFinal;
    }
  }
}

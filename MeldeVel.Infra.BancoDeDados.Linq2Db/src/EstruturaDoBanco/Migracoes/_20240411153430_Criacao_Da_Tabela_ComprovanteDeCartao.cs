/*
 * Creates the card receipt table that the later migration fills from OCRH, and drops it again on
 * rollback. The table name is built once in a field, so Up and Down always act on the same name.
 * The populating migration writes to "IV_IB_ComprovanteDeCartao" by its literal name, so the
 * prefix helper and that literal must agree.
 */
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes;

[Migration(20240411153430, "Criacao da Tabela [IV_IB_ComprovanteDeCartao]")]
public class _20240411153430_Criacao_Da_Tabela_ComprovanteDeCartao: Migration
{
    /// <summary>
    /// Computed when the migration instance is constructed, before FluentMigrator calls Up or Down.
    /// </summary>
    private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ComprovanteDeCartao");
    
    public override void Up ()
    {
        Create.Table(_nomeDaTabela)
            .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity().NotNullable()
            .WithColumn("ComprovanteId").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).NotNullable()
            
            .WithColumn("MovimentoPagamentoId")       .AsInt32() .Nullable()
            .WithColumn("ConciliadoManual")           .AsInt32() .Nullable()
            .WithColumn("Comprovante")                .AsString(50) .Nullable()
            .WithColumn("Parcela")                    .AsString(2) .Nullable()
            .WithColumn("Banco")                      .AsString(10) .Nullable()
            .WithColumn("Agencia")                    .AsString(20) .Nullable()
            .WithColumn("ContaCorrente")              .AsString(20) .Nullable()
            .WithColumn("DataDeVencimento")           .AsDateTime() .Nullable()
            .WithColumn("MovimentoVendaId")           .AsInt32() .Nullable()
            .WithColumn("DataCancelamento")           .AsDateTime()      .Nullable()
            .WithColumn("MotivoCancelamento")         .AsString(200) .Nullable()
            .WithColumn("OrigemCancelamento")         .AsString(100) .Nullable()
            .WithColumn("NumeroDoProcessoDeChargeBack").AsString(50) .Nullable()
            .WithColumn("DataDoProcesso")             .AsDateTime() .Nullable()
            .WithColumn("DataReconhecimento")         .AsDateTime() .Nullable()
            .WithColumn("Reconhecido")                .AsInt32() .Nullable()
            .WithColumn("NumeroDoDocNsu")             .AsString(50) .Nullable()
            .WithColumn("NumeroDoResumoDeVenda")      .AsString(50) .Nullable()
            .WithColumn("DataDoResumoDeVenda")        .AsDateTime() .Nullable();
    }
    
    public override void Down ()
    {
        Delete.Table(_nomeDaTabela);
    }
}

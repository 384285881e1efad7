/*
 * Adds a nullable int column SequenciaArquivo to ConvenioAdministracaoDeCreditoLayout under
 * version 20240502100001.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20240502100001, "Inclusão dos Campos [SequenciaArquivo] na Tabela ConvenioAdministracaoDeCreditoLayout")]
    public class _20240502100001_Inclusao_De_Campo_Na_Tabela_De_ConvenioAdministracaoDeCreditoLayout : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("ConvenioAdministracaoDeCreditoLayout");

        public override void Up()
        {
            // The column is nullable, so layouts that already exist keep NULL in SequenciaArquivo
            // until a value is stored.
            Alter.Table(_nomeDaTabela)
                    .AddColumn("SequenciaArquivo")
                    .AsInt32()
                    .Nullable();
        }

        public override void Down()
        { 
        }
    }
}

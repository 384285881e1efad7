/*
 * Adds two boolean flags and a text log column to the DDA table, using the same engine-dependent
 * false default as the other settings migrations. Down drops the three columns in a different
 * order from Up. That has no effect, since no column depends on another.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20210224164820, "Criação do Campo [VinculoAutomaticoServico, LogVinculo, ErroVinculoAutomatico] na Tabela de DDA")]
    public class _20210224164820_Criacao_Campo_Tabela_DDA : Migration
    {
        private readonly string _nomeDaTabelaDeDda = PrefixoDeTabela("DDA");

        public override void Up()
        {
            var tipoDeConexaoComBanco = DefaultKernelBaseForDb.Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
            // For HANA the default is the raw keyword false; for other engines it is the object 0.
            var valorBooleanoFalso = tipoDeConexaoComBanco.EhHana ? RawSql.Insert("false") : (object)0;

            Alter.Table(_nomeDaTabelaDeDda).AddColumn("VinculoAutomaticoServico").AsBoolean().WithDefaultValue(valorBooleanoFalso);
            Alter.Table(_nomeDaTabelaDeDda).AddColumn("ErroVinculoAutomatico").AsBoolean().WithDefaultValue(valorBooleanoFalso);
            // AsAnsiString gives a non-Unicode column of up to 4000 characters. It is the only
            // nullable column added here.
            Alter.Table(_nomeDaTabelaDeDda).AddColumn("LogVinculo").AsAnsiString(4000).Nullable();
        }

        public override void Down()
        {
            Delete.Column("VinculoAutomaticoServico").FromTable(_nomeDaTabelaDeDda);
            Delete.Column("LogVinculo").FromTable(_nomeDaTabelaDeDda);
            Delete.Column("ErroVinculoAutomatico").FromTable(_nomeDaTabelaDeDda);
        }
    }
}

/*
 * Up hands all of its work to an ICriarCampoCentrosDeCustoSbo resolved through
 * DefaultKernelBaseForDb and calls its CriarCampoComConusltaCentrosDeCustoSbo method; this class
 * builds no schema expression of its own.
 */
using FluentMigrator;
using MeldeVel.Dominio;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20231124115415, "Criação dos campos de usuário CentroDeCusto1, 2, 3, 4 e 5 na tabela OPCH")]
    public class _20231124115415_Criacao_Campos_Usuario_CentrosDeCustos_Tabela_OPCH : Migration
    {
        private readonly string _nomeDaTabelaParametro = "OPCH";

        public override void Down()
        { }
        public override void Up()
        {
            // The migration instance itself is passed to Resolve, and the field definitions live
            // in the resolved service rather than here.
            var resolver = DefaultKernelBaseForDb.Resolve<ICriarCampoCentrosDeCustoSbo>(this);
            resolver.CriarCampoComConusltaCentrosDeCustoSbo();
        }
    }
}

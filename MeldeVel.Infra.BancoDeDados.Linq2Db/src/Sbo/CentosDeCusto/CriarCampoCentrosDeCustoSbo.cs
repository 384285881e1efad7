using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.Sbo.ConsultasFormatada;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CentosDeCusto
{
    /// <summary>
    /// Creates the user fields IV_IB_CentroDeCusto1 to 5 (read by TodasAsParcelas) on the A/P invoice (OPCH), one per
    /// cost-accounting dimension, each with a formatted search on the invoice form (141) that lists
    /// the active cost centres (OPRC) of its dimension.
    /// </summary>
    public class CriarCampoCentrosDeCustoSbo : ICriarCampoCentrosDeCustoSbo
    {
        private const string TabelaNomeOPch = "OPCH";
        private const int QuantidadeDeDimensoes = 5;
        private readonly List<string> _formsIds = new List<string> { "141" };

        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        private readonly ITodasAsConsultaFormatadaDoSap _todasAsConsultaFormatadaDoSap;

        public CriarCampoCentrosDeCustoSbo(ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap,
            ITodasAsConsultaFormatadaDoSap todasAsConsultaFormatadaDoSap)
        {
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
            _todasAsConsultaFormatadaDoSap = todasAsConsultaFormatadaDoSap;
        }

        public void CriarCampoComConusltaCentrosDeCustoSbo()
        {
            var dimensoes = Enumerable.Range(1, QuantidadeDeDimensoes).ToList();

            // The fields must exist before the formatted searches that point at them.
            _todosOsCamposDeUsuariosDoSap.Incluir(null, dimensoes.Select(dimensao => new CampoDeUsuarioDoSap
            {
                TableID = TabelaNomeOPch,
                AliasID = $"IV_IB_CentroDeCusto{dimensao}",
                Descr = $"Centro de Custo {dimensao}",
                EditSize = 8,
                Type = TiposDeCamposDoSap.db_Alpha,
                SubType = SubTiposDeCamposDoSap.st_None
            }).ToArray());

            foreach (var dimensao in dimensoes)
                _todasAsConsultaFormatadaDoSap.Incluir(new ConsultaFormatadaSap
                {
                    Categoria = "BankPlus",
                    Nome = $"Centros de Custo Dimensão {dimensao}",
                    QuerySql = $@"SELECT T0.""PrcCode"" AS ""Código"", T0.""PrcName"" AS ""Nome"" FROM OPRC T0 WHERE T0.""DimCode"" = {dimensao} AND T0.""Active"" = 'Y'",
                    FormularioIds = _formsIds,
                    NomeDoCampo = $"U_IV_IB_CentroDeCusto{dimensao}"
                });
        }
    }
}

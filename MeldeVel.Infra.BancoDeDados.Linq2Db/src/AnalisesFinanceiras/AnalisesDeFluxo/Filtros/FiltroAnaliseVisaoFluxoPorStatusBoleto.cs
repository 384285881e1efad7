/*
 * Builds a predicate that keeps AnaliseVisaoFluxo rows whose BoletoStatus is in StatusIds; the int
 * for StatusDeBoletoEnum.Pendente is appended first, so rows in that status are kept whatever was
 * selected.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo;
using MeldeVel.Dominio.AnalisesFinanceiras.AnalisesDeFluxo.Filtros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.AnalisesDeFluxo.Filtros
{
    public class FiltroAnaliseVisaoFluxoPorStatusBoleto : IFiltroAnaliseVisaoFluxoPorStatusBoleto
    {
        /// <summary>
        /// The To&lt;int&gt; extension converts the enum once per instance, so the value is
        /// compared as an int against BoletoStatus.
        /// </summary>
        private readonly int _statusBoletoDefault = StatusDeBoletoEnum.Pendente.To<int>();

        public FiltroAnaliseVisaoFluxoPorStatusBoleto()
        {
            StatusIds = new List<int>();
        }
        public Expression<Func<AnaliseVisaoFluxo, bool>> ObterExpressaoParaFiltro()
        {
            StatusIds.Add(_statusBoletoDefault);
            return s => StatusIds.Contains(s.BoletoStatus);
        }
        public List<int> StatusIds { get; set; }
    }
}

/*
 * Supplies a filter matching bank contracts whose RegistrarCyroNorApi flag equals
 * RegistraBoletoPelaApi. Because the property is a plain bool, leaving it unset filters for false.
 */
using System;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros
{
    public class FiltroContratoBancarioPorRegistraBoletoPelaApi : IFiltroContratoBancarioPorRegistraBoletoPelaApi
    {
        public Expression<Func<ContratoBancario, bool>> ObterExpressaoParaFiltro()
        {
            return s => s.RegistrarCyroNorApi == RegistraBoletoPelaApi;
        }

        public bool RegistraBoletoPelaApi { get; set; }
    }
}

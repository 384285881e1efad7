/*
 * Filter that keeps AdministracaoCreditoScore rows whose stored partner document, stripped of
 * punctuation, appears inside the CpfCnpj text.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Scores;
using MeldeVel.Dominio.AdministracoesDeCredito.Scores.Filtros;
using System;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.Scores.Filtros
{
    public class FiltroAdministracaoCreditoScorePorCnpj : IFiltroAdministracaoCreditoScorePorCnpj
    {
        public string CpfCnpj { get; set; }

        public Expression<Func<AdministracaoCreditoScore, bool>> ObterExpressaoParaFiltro()
        {
            // Containment runs from CpfCnpj toward the record. The stored ParceiroDocumento loses
            // '.', '/' and '-' and must then be a substring of CpfCnpj, so CpfCnpj should hold
            // digits only; for example, 12345678000199 matches a stored 12.345.678/0001-99.
            return b => CpfCnpj.Contains(b.ParceiroDocumento.Replace(".", "").Replace("/", "").Replace("-", ""));
        }
    }
}

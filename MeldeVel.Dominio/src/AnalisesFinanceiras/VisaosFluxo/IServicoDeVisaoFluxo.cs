/*
 * Service contract for cash-flow views: read one by id or all of one user's, save, remove,
 * duplicate, and fill flow accounts for balances.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface IServicoDeVisaoFluxo
    {
        /// <summary>
        /// comLinhas defaults to true when reading by id but to false in the per-user overload
        /// below.
        /// </summary>
        VisaoFluxo ObterPor(int id, bool comLinhas = true);
        List<VisaoFluxo> ObterPor(string usuario, bool comLinhas = false);
        void Salvar(VisaoFluxo visaoFluxo);
        void Remover(VisaoFluxo visaoFluxo);
        /// <summary>
        /// Returns the duplicate as a new VisaoFluxo object.
        /// </summary>
        VisaoFluxo Duplicar(VisaoFluxo visaoFluxo);
        void PreecherContaFluxoParaSaldo(VisaoFluxo visaoFluxo);
    }
}

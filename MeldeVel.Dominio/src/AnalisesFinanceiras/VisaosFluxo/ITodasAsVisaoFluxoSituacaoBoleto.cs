/*
 * Repository contract for a view's boleto situations, all read by one view id, with batch insert,
 * update and removal that take entity lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodasAsVisaoFluxoSituacaoBoleto
    {
        List<VisaoFluxoSituacaoBoleto> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoSituacaoBoleto> situacoesBoleto);
        void Atualizar(List<VisaoFluxoSituacaoBoleto> situacoesBoleto);
        void Remover(List<VisaoFluxoSituacaoBoleto> situacoesBoleto);
    }
}

/*
 * Ties TipoDePagamentoManualEnum to the shared BaseParaEnumerador base class.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual
{
    public class TipoDePagamentoManual : BaseParaEnumerador<TipoDePagamentoManualEnum>
    {
    }
}

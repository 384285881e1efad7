/*
 * Enumerator wrapper built on BaseParaEnumerador for the renegotiation occurrence origins.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias
{
    public class RenegociacaoOrigemOcorrencia : BaseParaEnumerador<RenegociacaoOrigemOcorrenciaEnum>
    {

    }
}

/*
 * Specializes BaseParaEnumerador for StatusBoletoImportacaoEnum, adding nothing of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public class StatusBoletoImportacao : BaseParaEnumerador<StatusBoletoImportacaoEnum>
    {
    }
}

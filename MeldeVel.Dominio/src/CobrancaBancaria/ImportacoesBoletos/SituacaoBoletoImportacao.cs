/*
 * Specializes BaseParaEnumerador for SituacaoBoletoImportacaoEnum, adding nothing of its own.
 */
using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    public class SituacaoBoletoImportacao : BaseParaEnumerador<SituacaoBoletoImportacaoEnum>
    {

    }
}

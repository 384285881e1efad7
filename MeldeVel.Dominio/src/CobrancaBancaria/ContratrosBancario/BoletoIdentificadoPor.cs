/*
 * Wraps BoletoIdentificadoPorEnum in the shared BaseParaEnumerador base and adds no members of its
 * own.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    using MeldeVel.Dominio.Comum.Enumeradores;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;

    public class BoletoIdentificadoPor : BaseParaEnumerador<BoletoIdentificadoPorEnum>
    {
    }
}

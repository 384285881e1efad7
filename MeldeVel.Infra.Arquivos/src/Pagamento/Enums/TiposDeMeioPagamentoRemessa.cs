/*
 * Payment channels for outgoing files; NaoConfigurado is 0, the enum default, and the others
 * follow from 1 to 5.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Enums
{
    public enum TiposDeMeioPagamentoRemessa
    {
        NaoConfigurado=0,
        Boleto,
        Transferencia,
        BoletoDeArrecadacao,
        TributoSemCodigoDeBarras,
        TransferenciaEntreContas
    }
}

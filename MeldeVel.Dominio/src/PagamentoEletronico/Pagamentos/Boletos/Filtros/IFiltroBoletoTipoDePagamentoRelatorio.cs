/*
 * Extends the boleto filter with ten independent boolean flags. Their names follow
 * TiposDeMeioPagamento in the same order, from NaoConfigurado (0) to PixQrCode (9), and nothing
 * here stops several being set at once.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;

namespace MeldeVel.Dominio.PagamentoEletronico.Pagamentos.Boletos.Filtros
{
    public interface IFiltroBoletoTipoDePagamentoRelatorio : IFiltroBoleto
    {
        bool NaoConfigurado { get; set; }
        bool Boleto { get; set; }
        bool Trasferencia { get; set; }
        bool BoletoArrecadacao { get; set; }
        bool TributosSemCodigoDeBarras { get; set; }
        bool TrasferenciaEntreContas { get; set; }
        bool OrdemDePagamentoADisposicao { get; set; }
        bool TrasferenciaParaCliente { get; set; }
        bool PixTrasferenciao { get; set; }
        bool PixQRCode { get; set; }
    }
}

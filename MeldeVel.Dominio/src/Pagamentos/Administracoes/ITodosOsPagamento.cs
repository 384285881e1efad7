/*
 * Repository of Pagamento records keyed by long boleto ids. Its bulk updates are split by the
 * fields they touch, and it has existence checks by bar code, by Pix QR code and for open
 * payments.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public interface ITodosOsPagamento
    {
        Pagamento ObterPor(long boletoId);
        List<Pagamento> ObterPor(List<long> boletosIds);
        /// <summary>
        /// ObterPor() with no arguments binds here, with an empty filter array.
        /// </summary>
        List<Pagamento> ObterPor(params IFiltroPagamento[] filtros);
        long Incluir(Pagamento pagamento);
        void Atualizar(List<Pagamento> boletosComplemento);
        void Remover(List<Pagamento> boletosComplemento);
        void AtualizarSituacao(List<Pagamento> boletosComplemento);
        void AtualizarSituacaoEAssinaturas(List<Pagamento> boletosComplemento);
        Boolean ExisteParaOCodigoDeBarras(String codigoBarras);
        void AtualizacaoSituacaoEAutorizacaoPagamento(List<Pagamento> boletosComplemento);
        Boolean ExisteParaOQrCodePix(String qrCodePix);
        /// <summary>
        /// The one-string overload checks a QR code text; this one takes a link URL and a txId
        /// together.
        /// </summary>
        Boolean ExisteParaOQrCodePix(String linkUrlPix, String txId);
        Boolean ExistePagamentoEmAberto();
    }
}

/*
 * Builds a catalogue that maps each supported payment-method kind to its label, a 16x16 icon, the
 * UserControl type that edits it and the payment type it produces. The constructor fills the
 * dictionary at once, so the entries are ready as soon as the factory exists.
 */
namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento
{
    using MeldeVel.Dominio.Pagamentos.Administracoes;
    using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
    using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
    using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Boletos;
    using MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia;
    using MeldeVel.UI.Properties;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Types are stored rather than instances, and the dictionary holds two kinds: documents with a
    /// barcode and transfers.
    /// </summary>
    internal class FabricaDeControlesDeMeiosDePagto
    {
        public FabricaDeControlesDeMeiosDePagto()
        {
            TiposDeMeioDePagamentos = new Dictionary<TiposDeMeioPagamento, ItemDeTipoDePagamento>();
            MontarLista();
        }

        /// <summary>
        /// The setter is public, so a caller can replace the catalogue after it has been built.
        /// </summary>
        public Dictionary<TiposDeMeioPagamento, ItemDeTipoDePagamento> TiposDeMeioDePagamentos { get; set; }

        /// <summary>
        /// Dictionary.Add throws if the same kind is added twice, so each kind may appear only
        /// once.
        /// </summary>
        private void MontarLista()
        {
            TiposDeMeioDePagamentos.Add(TiposDeMeioPagamento.DocumentoComCodigoDeBarras, new ItemDeTipoDePagamento
            {
                Descricao = "Documento com Código de Barras",
                Imagem = Resources.pagar_com_boleto_16x16,
                TipoDeControle = typeof(DadosDoBoletoUserControl),
                TipoDeMeioDePagamento = typeof(MeioDePagamentoBoleto)
            });
            TiposDeMeioDePagamentos.Add(TiposDeMeioPagamento.Transferencia, new ItemDeTipoDePagamento
            {
                Descricao = "Transferência",
                Imagem = Resources.pagar_com_credito_em_conta_16x16,
                TipoDeControle = typeof(DadosDoContaCorrentUserControl),
                TipoDeMeioDePagamento = typeof(MeioDePagamentoTransferencia)
            });
        }
    }

    /// <summary>
    /// Holds one catalogue entry: a display text, an icon, and the control and payment types linked
    /// to one kind.
    /// </summary>
    internal class ItemDeTipoDePagamento
    {
        public string Descricao { get; set; }
        public Bitmap Imagem { get; set; }
        public Type TipoDeControle { get; set; }
        public Type TipoDeMeioDePagamento { get; set; }
    }
}

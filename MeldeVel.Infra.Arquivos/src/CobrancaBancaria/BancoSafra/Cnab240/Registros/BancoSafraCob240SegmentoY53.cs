using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros
{
    /// <summary>
    /// Fixed-width 240-column record of payment limits; widths sum to 240
    /// (…+2+2+1+15+1+15+185+1), so resizing one field requires shrinking a filler to keep
    /// later columns in place.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSafraCob240SegmentoY53
    {
        // Posiçăo 1 a 3 (3)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Posiçăo 4 a 7 (4)
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // Posiçăo 240 a 240 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // Posiçăo 9 a 13 (5)
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // Posiçăo 8 a 8 (1) Segmento Y
        [FieldFixedLength(1)]
        public string Segmento = "Y";

        // Posiçăo 14 a 14 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Posiçăo 15 a 16 (2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        // Posiçăo 17 a 18 (2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional;

        // Posiçăo 19 a 20 (2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDePagamento;

        // Posiçăo 21 a 22 (2)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadePagamento;

        // Posiçăo 23 a 23 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValor;

        // Posiçăo 24 a 38 (15)
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMaximo;

        // Posiçăo 39 a 39 (1)
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeValorMinimo;

        // Posiçăo 40 a 54 (15)
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMinimo;

        // Posiçăo 55 a 239 (185)
        [FieldFixedLength(185)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

/*
 * Maps segment R of a Santander CNAB 240 return lot: the second and third discounts, a fine, two
 * free-text message lines and payer occurrence data. The slices are read in declaration order.
 * Each discount or fine is a group of a one-character code, an 8-character date and a 15-character
 * decimal value handled by TwoDecimalsConverter. Unlike Segmento, TipoDeRegistro has no preset
 * value.
 */
using FileHelpers;
using MeldeVel.Infra;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoR
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "R";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRetorno;

        /// <summary>
        /// The three code/date/value groups each take 1 + 8 + 15 = 24 characters, running from
        /// position 18 to 89. This first code has no pad character, whereas CodigoDesconto3 and
        /// CodigoMulta pad with '0'.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right)]
        public String CodigoDesconto2;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataDesconto2;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoDesconto2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoDesconto3;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataDesconto3;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoDesconto3;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMulta;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataMulta;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorMulta;

        /// <summary>
        /// Two 40-character message lines, left-aligned and space-padded, at positions 90 to 169.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem3;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Mensagem4;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;

        /// <summary>
        /// Eight zero-padded characters kept as text, following the 20 characters of filler at
        /// positions 170 to 189.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String OcorrenciasSacado;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoLancamento;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
    }
}

/*
 * Maps segment Q of a Santander CNAB 240 return lot, which holds the payer's identification and
 * address. Every field is a string laid out in declaration order at the widths shown. The
 * inscription number is the one field routed through a custom converter, OriginalStringConverter.
 */
using FileHelpers;
using MeldeVel.Infra;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoQ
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
        public String Segmento = "Q";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRetorno;

        /// <summary>
        /// Fifteen characters, right-aligned with zeros, so a shorter document number gains leading
        /// zeros when written. Conversion of the slice is left to OriginalStringConverter.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(OriginalStringConverter))]
        public String NumeroInscricaoPagador;

        /// <summary>
        /// Name and address are 40 characters each, left-aligned and space-padded.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String NomePagador;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String Endereco;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public String Bairro;

        /// <summary>
        /// The postal code is kept as 8 zero-padded characters, so leading zeros survive as text.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String Cep;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public String Cidade;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public String Uf;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public String Avalista;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public String Contrato;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;
    }
}

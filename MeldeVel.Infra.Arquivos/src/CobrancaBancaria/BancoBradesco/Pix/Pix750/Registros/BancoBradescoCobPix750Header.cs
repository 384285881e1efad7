/*
 * Maps the 750-character type "0" header that opens an outgoing file, with company, account, Pix
 * key, generation date and layout version. The widths sum to 750
 * (1+1+7+2+15+8+2+14+4+20+4+77+8+30+60+488+3+6), and ExactLength requires exactly that length when
 * reading. Any width change must therefore be balanced in the filler Brancos3. Literal text fields
 * are left-aligned with spaces and numeric codes right-aligned with zeros; for example,
 * TipoDeServico "1" is written as "01".
 */
using MeldeVel.Infra.Arquivos.Conversores;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750Header
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string IspbRecebedor;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Conta;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeConta;

        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        /// <summary>
        /// Day, month and four-digit year with no separators, in 8 characters. On read, text that
        /// does not parse in this format raises a conversion error.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoPsp;

        /// <summary>
        /// The largest filler, at positions 254-741. It absorbs width changes so the total stays at
        /// 750.
        /// </summary>
        [FieldFixedLength(488), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Three characters, left-aligned, so a shorter value gets trailing spaces.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoLayout;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}

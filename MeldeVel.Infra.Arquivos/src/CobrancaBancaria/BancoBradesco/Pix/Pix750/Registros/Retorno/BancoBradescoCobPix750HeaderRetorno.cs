/*
 * Maps the type "0" header of a return file. Its columns match the outgoing header up to
 * ExclusivoPsp (positions 1-253). It then inserts a 30-character CodigoErro and shrinks the filler
 * from 488 to 458 characters, so VersaoLayout stays at 742-744 and SequencialArquivo at 745-750.
 * The widths still sum to 750, and ExactLength rejects lines of any other length.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros.Retorno
{
    [FixedLengthRecordAttribute(FixedMode.ExactLength)]
    public class BancoBradescoCobPix750HeaderRetorno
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
        /// Parsed as day, month and four-digit year. Text that does not match raises a conversion
        /// error.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoPsp;

        /// <summary>
        /// Positions 254-283, which are filler in the outgoing header.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoErro;

        /// <summary>
        /// 458 = 488 - 30, so the columns that follow keep the same positions as in the outgoing
        /// header.
        /// </summary>
        [FieldFixedLength(458), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoLayout;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}

/*
 * Describes the file header line of a BNP Paribas CNAB 240 payment file as a FileHelpers
 * fixed-length record whose fields, written and read in declaration order, add up to exactly 240
 * characters. FixedMode.ExactLength makes reading reject any line of another length. Initialisers
 * supply the constant columns, the caller sets the rest before writing, and FieldAlign decides how
 * a shorter value is padded.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Bnp240HeaderArquivo
    {
        [FieldFixedLength(3)] public string CodigoDoBanco = "752";

        /// <summary>
        /// Right-aligned with zeros, so batch "1" is written as "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)] public string TipoDeRegistro = "0";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler1;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDeIdentificacaoDoCliente;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaIdentificacaoDoCliente;
        
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContratoBnpp;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler3;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler5;

        /// <summary>
        /// No FieldAlign here, so FileHelpers' default left alignment with spaces applies; the same
        /// holds for NomeDoBanco, where the 17-character default is followed by 13 spaces.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoCliente;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeArquivo;

        /// <summary>
        /// Creation date and time are two separate DateTime fields: this one writes only day, month
        /// and year, the next one only hours, minutes and seconds.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date,"ddMMyyyy")]
        public DateTime DataDeCriacaoDoArquivo;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDeCriacaoDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDoArquivo;
        
        [FieldFixedLength(63)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler7;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler8;

        [FieldFixedLength(30)]
        public string NomeDoBanco="BANCO BNP PARIBAS";

        /// <summary>
        /// Left alignment with '0' appends the zeros, so the default "082" is written as
        /// "08200000".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoDoLayout = "082";
    }
}

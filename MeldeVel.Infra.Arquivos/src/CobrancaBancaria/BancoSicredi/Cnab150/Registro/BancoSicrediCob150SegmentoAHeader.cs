/*
 * Maps the Sicredi CNAB 150 header line, record type A, onto fields that FileHelpers reads and
 * writes by position. The widths add up to 150 characters (1+1+20+20+3+20+8+6+2+17+52), and
 * ExactLength makes a line of any other length fail to parse.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150.Registro
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSicrediCob150SegmentoAHeader
    {
        /// <summary>
        /// Record type letter, always the first character of the line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "A";

        /// <summary>
        /// One digit, zero-padded on the left, so only values 0 to 9 fit in this single character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        
        /// <summary>
        /// Written and parsed as eight digits in yyyyMMdd order; text that does not match that
        /// pattern fails conversion.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoServico;
        
        [FieldFixedLength(52)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
    }
}

/*
 * Reads the return file's header line with FileHelpers as a 400-character fixed-length record in
 * declaration order. Operacao and TipoDeServico are parsed as integers and DataGravacao as a
 * ddMMyy date, so non-numeric or invalid text in those positions fails the read; the other fields
 * stay as text. Compared with the remittance header, the company name here is 40 characters, and a
 * 40-character NomeFactoring field takes part of the trailing filler.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI.Registros.Retorno
{
    // Layout 0 - Header - Retorno
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoRubi
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// An int here, so "01" is read as 1 and loses its leading zero, unlike the string field in
        /// the remittance header.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoInterno;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Uses the plain date converter with no tolerance for zeros, so a blank or zero-filled
        /// recording date fails the read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataGravacao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFactoring;

        [FieldFixedLength(253)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}

/*
 * Maps the header line of the same 400-character CNAB return format for FileHelpers, with fields
 * in file order and widths summing to 400. TipoDeRegistro starts as "0"; Operacao is read as a
 * one-digit int and DataGeracao is parsed from ddMMyy, so non-numeric or invalid content there
 * fails the read.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros.Retorno
{
    /// <summary>
    /// Brancos4 covers the 289 characters 101-389, so a field added inside that span must shrink it
    /// by the same width to keep SequencialArquivo at 395-400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoIndusval
    {
        /*001-001*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /*002-002*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /*003-009*/
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        /*010-011*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /*012-026*/
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /*027-046*/
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /*047-076*/
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /*077-079*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /*080-094*/
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /*095-100*/
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /*101-389*/
        [FieldFixedLength(289)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /*390-394*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NaoUtilizado;

        /*395-x*/
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}

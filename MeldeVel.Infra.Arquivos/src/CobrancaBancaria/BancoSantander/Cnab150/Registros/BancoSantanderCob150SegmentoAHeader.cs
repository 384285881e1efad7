/*
 * Maps the 150-character "A" header line of a Santander CNAB 150 file to fields; the return reader
 * takes the file date and bank code from it.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150.Registros
{
    /// <summary>
    /// ExactLength requires each line to be exactly 150 characters, the sum of the widths below
    /// (1+1+20+20+3+20+8+6+2+17+52), so widening one field means narrowing another.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSantanderCob150SegmentoAHeader
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "A";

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
        /// Read and written as eight digits, year then month then day, with no separators.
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
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}

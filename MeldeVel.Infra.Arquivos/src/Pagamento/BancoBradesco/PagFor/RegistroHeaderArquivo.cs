/*
 * Maps the 500-character header line of a fixed-width payment file for FileHelpers, which lays
 * public fields out in declaration order, so these widths must keep summing to 500 and moving or
 * resizing one shifts every later column. Fields marked right-aligned with '0' are left-padded
 * with zeros when written; unmarked fields take the library's default left alignment with spaces.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.PagFor
{
    [FixedLengthRecord()]
    public class RegistroHeaderArquivo
    {
        [FieldFixedLength(length: 1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoRegistro;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeComunicacao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricao;

        /// <summary>
        /// Fifteen zero-padded columns, so a 14-digit CNPJ gets one leading zero and an 11-digit
        /// CPF gets four.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCnpjCpf;

        [FieldFixedLength(40)]
        public string NomeDaEmpresaPagadora;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '1')]
        public int CodigoDeOrigem;

        /// <summary>
        /// Written as five digits, so 42 becomes '00042'.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroDaRemessa;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRetorno;

        [FieldFixedLength(length: 8), FieldConverter(FileHelpers.ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaGravacaoDoArquivo;

        /// <summary>
        /// Only the time of day is written here; the date part of this DateTime is dropped.
        /// </summary>
        [FieldFixedLength(length: 6), FieldConverter(FileHelpers.ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGravacaoDoArquivo;

        [FieldFixedLength(5)]
        public string DensidadeDeGravacaoDoArquivo;

        [FieldFixedLength(3)]
        public string UnidadeDeDensidadeDaGravacaoDoArquivo;

        [FieldFixedLength(5)]
        public string IdentificacaoModuloMicro;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeProcessamento;

        [FieldFixedLength(74)]
        public string ReservadoEmpresa;

        [FieldFixedLength(80), FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(217), FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco2;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDaListaDeDebito;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco3;

        /// <summary>
        /// Six zero-padded digits, so record 1 is written '000001'.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
    }
}
